/*
 * Holds two optional int32 values, GangWealth and MaxGangWealth, and moves them to and from the
 * protobuf wire format as a PacketDistributed. Each setter stores its value and raises a has-flag.
 * SerializedSize and WriteTo emit only the fields whose flag is set, so a field that was never set
 * is left out rather than written as zero. MergeFrom reads tagged values back into an existing
 * instance through the same setters.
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
  public class GCRefreshGangWealth : PacketDistributed {
    #region Isolated symbols

    #endregion

    #region Fields

    public const int gangWealthFieldNumber = 1;
    /// <summary>
    /// Raised only by SetGangWealth. An explicitly set 0 is still written, while a value that was
    /// never set is not.
    /// </summary>
    private bool hasGangWealth;
    private int gangWealth_ = 0;

    public const int maxGangWealthFieldNumber = 2;
    private bool hasMaxGangWealth;
    private int maxGangWealth_ = 0;

    #endregion

    #region Properties

    public bool HasGangWealth {
      get { return hasGangWealth; }
    }
    public int GangWealth {
      get { return gangWealth_; }
      set { SetGangWealth(value); }
    }

    public bool HasMaxGangWealth {
      get { return hasMaxGangWealth; }
    }
    public int MaxGangWealth {
      get { return maxGangWealth_; }
      set { SetMaxGangWealth(value); }
    }

    #endregion

    #region Methods

    #region Properties

    public void SetGangWealth(int value) {
      hasGangWealth = true;
      gangWealth_ = value;
    }

    public void SetMaxGangWealth(int value) {
      hasMaxGangWealth = true;
      maxGangWealth_ = value;
    }

    #endregion

    /// <summary>
    /// The result is cached in memoizedSerializedSize, and neither setter clears that cache, so set
    /// both fields before the first call. Example: GangWealth 150 alone costs 1 tag byte plus a
    /// 2-byte varint, 3 bytes in all. A negative int32 takes 10 varint bytes.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasGangWealth) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, GangWealth);
        }
        if (HasMaxGangWealth) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, MaxGangWealth);
        }

        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGangWealth) {
        output.WriteInt32(1, GangWealth);
      }
      if (HasMaxGangWealth) {
        output.WriteInt32(2, MaxGangWealth);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCRefreshGangWealth _mergeTo_ = (GCRefreshGangWealth) _base; 
      
      uint tag;
      // Tag 8 is field 1 with varint wire type and tag 16 is field 2. Reading stops when ReadTag
      // returns 0 at the end of input, and a repeated tag overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              case 8: {
                _mergeTo_.GangWealth = input.ReadInt32();
                break;
                }
              case 16: {
                _mergeTo_.MaxGangWealth = input.ReadInt32();
                break;
                }
          }
        }
        
      
      return _mergeTo_;
    }

    public override bool IsInitialized() {
        return true;
    }
    /// <summary>
    /// -1 means no size has been computed yet. Any real size is 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;

    #endregion

  }

  #endregion
}
#pragma warning restore 1591, 0612
#endregion
