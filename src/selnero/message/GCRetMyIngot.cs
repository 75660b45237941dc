/*
 * Encodes a single optional int32 in field 1 in the protobuf wire format; if SetRetCode never ran,
 * nothing is written and the encoded size is 0.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCRetMyIngot : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    private int retCode_ = 0;
    /// <summary>
    /// -1 means not yet computed; the first total is cached for later calls.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // RetCode 1 takes 1 tag byte + 1 value byte = 2.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetMyIngot _pb_base = (GCRetMyIngot)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _pb_base;
          }
          // 8 is field 1 as a varint (1 << 3 | 0); setting through the property also raises
          // HasRetCode.
          case 8: {
            _pb_base.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// There are no nested messages to check, so this is always true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
}}
