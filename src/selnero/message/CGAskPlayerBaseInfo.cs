/*
 * Holds a request with an optional 64-bit PlayerGuid and an optional 32-bit IsReqTotal, encoded in
 * the protocol buffers wire format as fields 1 and 2. Assigning either property goes through its
 * Set method, which also raises the matching Has flag. SerializedSize and WriteTo only count and
 * emit fields whose flag is raised. MergeFrom reads tags until the stream yields tag 0 and stores
 * values through the same setters, so decoded fields count as present. The first computed size is
 * cached in memoizedSerializedSize.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class CGAskPlayerBaseInfo : PacketDistributed {
    #region Construction
    public CGAskPlayerBaseInfo() {}
    #endregion
    #region Fields
    private long playerGuid_ = 0L;
    private int isReqTotal_ = 0;
    #endregion
    #region Standard message methods
    /// <summary>
    /// -1 means no size has been computed yet; any other value is returned directly by
    /// SerializedSize without looking at the fields again.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasPlayerGuid) {
        // Example: PlayerGuid 300 costs one tag byte plus a two-byte varint, 3 bytes in all; a
        // negative value takes ten varint bytes.
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
      }
      if (HasIsReqTotal) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, IsReqTotal);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();

      if (HasPlayerGuid) {
        output.WriteInt64(1, PlayerGuid);
      }
      if (HasIsReqTotal) {
        output.WriteInt32(2, IsReqTotal);
      }
    }
    
    #endregion
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAskPlayerBaseInfo self=(CGAskPlayerBaseInfo)_base;
      while (true) {
        // A tag is the field number shifted left three bits combined with the wire type, so 8 is
        // field 1 as a varint and 16 is field 2 as a varint.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return self;
          }
          default: {
            break;
          }
          case 8: {
            self.PlayerGuid = input.ReadInt64();
            break;
          }
          case 16: {
            self.IsReqTotal = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }

    #region Extensions
    #endregion
    public const int playerGuidFieldNumber = 1;
    private bool hasPlayerGuid;
    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    /// <summary>
    /// Any value, 0 included, marks the field present, so it is written even when it equals the
    /// default.
    /// </summary>
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }
    public const int isReqTotalFieldNumber = 2;
    private bool hasIsReqTotal;
    public bool HasIsReqTotal {
      get { return hasIsReqTotal; }
    }
    public int IsReqTotal {
      get { return isReqTotal_; }
      set { SetIsReqTotal(value); }
    }
    public void SetIsReqTotal(int value) {
      hasIsReqTotal = true;
      isReqTotal_ = value;
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
