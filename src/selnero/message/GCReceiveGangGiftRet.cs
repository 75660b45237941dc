/*
 * Holds a reply made of three optional int32 values, fields 1 to 3, and moves it to and from the
 * protocol buffers wire format. Each setter records that its field is present. SerializedSize adds
 * up the bytes of the present fields and caches the total. WriteTo emits those same fields in
 * field-number order, and MergeFrom reads tags until the input ends and routes each known tag to
 * the matching setter.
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
  public class GCReceiveGangGiftRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Marks the field present even when the value is 0, so a zero set here is still written: value
    /// 0 under field 1 costs 2 bytes, one tag byte and one varint byte.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int gangGiftCountFieldNumber = 2;
    private bool hasGangGiftCount;
    private int gangGiftCount_ = 0;
    public bool HasGangGiftCount {
      get { return hasGangGiftCount; }
    }
    public int GangGiftCount {
      get { return gangGiftCount_; }
      set { SetGangGiftCount(value); }
    }
    public void SetGangGiftCount(int value) {
      hasGangGiftCount = true;
      gangGiftCount_ = value;
    }
    
    public const int commonGiftCountFieldNumber = 3;
    private bool hasCommonGiftCount;
    private int commonGiftCount_ = 0;
    public bool HasCommonGiftCount {
      get { return hasCommonGiftCount; }
    }
    public int CommonGiftCount {
      get { return commonGiftCount_; }
      set { SetCommonGiftCount(value); }
    }
    public void SetCommonGiftCount(int value) {
      hasCommonGiftCount = true;
      commonGiftCount_ = value;
    }
    #endregion
    #region Methods
    #region Serialize
    /// <summary>
    /// A value of -1 means no size has been computed yet; the first SerializedSize call stores its
    /// total here, and later calls return it unchanged.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (HasRetCode) {
        // Each present int32 costs one tag byte plus its varint, so 300 takes 3 bytes in all,
        // while a negative value is sign-extended to a 10-byte varint, 11 bytes in all.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasGangGiftCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, GangGiftCount);
      }
      if (HasCommonGiftCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, CommonGiftCount);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      // Same order and same presence checks as SerializedSize, so the count there matches the
      // bytes emitted here.
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasGangGiftCount) {
        output.WriteInt32(2, GangGiftCount);
      }
      if (HasCommonGiftCount) {
        output.WriteInt32(3, CommonGiftCount);
      }
    }
    #endregion
    #region MergeDeserializations
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        // The fields are filled into _base cast to this type, so passing a packet of any other
        // type makes the cast throw.
        GCReceiveGangGiftRet _this = (GCReceiveGangGiftRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag gives 0 once the input is exhausted, and this case is the only exit from the
          // loop.
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // A tag is the field number times 8 plus the wire type, and type 0 is varint, so 8, 16
          // and 24 are fields 1, 2 and 3; a field read twice keeps its last value.
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this.GangGiftCount = input.ReadInt32();
            break;
          }
          case 24: {
            _this.CommonGiftCount = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// No field is required, so every state counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
