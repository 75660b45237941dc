/*
 * Holds an update with four optional int32 fields, CharId, CharType, CurMp and CurHp, numbered 1
 * to 4 in the protocol buffers wire format. Each setter raises a presence flag. SerializedSize and
 * WriteTo handle only flagged fields, in field-number order, so a receiver can tell which values
 * were actually sent. MergeFrom assigns values through the same setters until the stream yields
 * tag 0. The size is computed once and cached.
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
  public class GCBaseAttrUpdate : PacketDistributed {
    #region Construction
    public GCBaseAttrUpdate() {}
    #endregion
    #region Fields
    private int charId_ = 0;
    private int charType_ = 0;
    private int curMp_ = 0;
    private int curHp_ = 0;
    #endregion
    #region Standard message methods
    /// <summary>
    /// -1 marks the size as not yet computed; once set, later calls skip the field checks entirely.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // Example: only CharId 7 and CurHp 100 set gives (1+1) + (1+1) = 4 bytes.
      if (HasCharId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, CharId);
      }
      if (HasCharType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, CharType);
      }
      if (HasCurMp) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, CurMp);
      }
      // A negative CurHp such as -1 is sign-extended to 64 bits and costs 1 tag byte plus 10 value
      // bytes, 11 in all.
      if (HasCurHp) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, CurHp);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();

      if (HasCharId) {
        output.WriteInt32(1, CharId);
      }
      if (HasCharType) {
        output.WriteInt32(2, CharType);
      }
      if (HasCurMp) {
        output.WriteInt32(3, CurMp);
      }
      if (HasCurHp) {
        output.WriteInt32(4, CurHp);
      }
    }
    
    #endregion
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCBaseAttrUpdate self=(GCBaseAttrUpdate)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags 8, 16, 24 and 32 are fields 1 to 4, all varint-encoded.
        switch (tag) {
          case 0: {
            return self;
          }
          default: {
            break;
          }
          case 8: {
            self.CharId = input.ReadInt32();
            break;
          }
          case 16: {
            self.CharType = input.ReadInt32();
            break;
          }
          case 24: {
            self.CurMp = input.ReadInt32();
            break;
          }
          case 32: {
            self.CurHp = input.ReadInt32();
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
    public const int charIdFieldNumber = 1;
    private bool hasCharId;
    public bool HasCharId {
      get { return hasCharId; }
    }
    public int CharId {
      get { return charId_; }
      set { SetCharId(value); }
    }
    /// <summary>
    /// Raising the flag here is what lets a value of 0 be sent; without it the field would be
    /// skipped on write.
    /// </summary>
    public void SetCharId(int value) {
      hasCharId = true;
      charId_ = value;
    }
    public const int charTypeFieldNumber = 2;
    private bool hasCharType;
    public bool HasCharType {
      get { return hasCharType; }
    }
    public int CharType {
      get { return charType_; }
      set { SetCharType(value); }
    }
    public void SetCharType(int value) {
      hasCharType = true;
      charType_ = value;
    }
    public const int curMpFieldNumber = 3;
    private bool hasCurMp;
    public bool HasCurMp {
      get { return hasCurMp; }
    }
    public int CurMp {
      get { return curMp_; }
      set { SetCurMp(value); }
    }
    public void SetCurMp(int value) {
      hasCurMp = true;
      curMp_ = value;
    }
    public const int curHpFieldNumber = 4;
    private bool hasCurHp;
    public bool HasCurHp {
      get { return hasCurHp; }
    }
    public int CurHp {
      get { return curHp_; }
      set { SetCurHp(value); }
    }
    public void SetCurHp(int value) {
      hasCurHp = true;
      curHp_ = value;
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
