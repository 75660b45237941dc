/*
 * Encodes optional int32 fields 1 and 2 in the protobuf wire format, each guarded by a has-flag
 * that only its setter raises. SerializedSize sums and caches the encoded length. WriteTo emits
 * the present fields in number order, and MergeFrom reads varint tags into the passed instance
 * until tag 0.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCRetExchangeItem : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// The RetCode property setter calls this too, so both routes mark the field as present.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public const int expValueFieldNumber = 2;
    private bool hasExpValue;
    public bool HasExpValue {
      get { return hasExpValue; }
    }
    public int ExpValue {
      get { return expValue_; }
      set { SetExpValue(value); }
    }
    public void SetExpValue(int value) {
      hasExpValue = true;
      expValue_ = value;
    }

    private int retCode_ = 0;
    private int expValue_ = 0;
    /// <summary>
    /// Cached encoded length; -1 until SerializedSize first runs, after which the stored value is
    /// reused.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasExpValue) {
        // Field 2 holding 200 takes 1 tag byte + 2 varint bytes = 3, since values above 127 need a
        // second byte.
        size += pb::CodedOutputStream.ComputeInt32Size(2, ExpValue);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasExpValue) {
        output.WriteInt32(2, ExpValue);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // _base must be a GCRetExchangeItem or the cast throws; it is filled and returned.
      GCRetExchangeItem _pb_base = (GCRetExchangeItem)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _pb_base;
          }
          case 8: {
            _pb_base.RetCode = input.ReadInt32();
            break;
          }
          // 16 is field 2 with wire type 0 (2 << 3 | 0); a repeated occurrence replaces the
          // earlier value.
          case 16: {
            _pb_base.ExpValue = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
}}
