/*
 * Protocol buffer message with two optional int32 fields: a goods ID as field 1 and a return code
 * as field 2. Each has a presence flag that decides whether it is counted and written, and the
 * size is cached on the first SerializedSize call.
 */
namespace selnero.message {

  [System.Serializable]
  public class GCGoodsCanBuyRet : PacketDistributed {
        public GCGoodsCanBuyRet() { }

        public const int goodsIdFieldNumber = 1;
        private bool hasGoodsId;
        private int goodsId_ = 0;

        public const int retCodeFieldNumber = 2;
        /// <summary>
        /// SetRetCode sets this flag even for a value of 0, so an explicit 0 return code is still
        /// sent, while an unset one is left out.
        /// </summary>
        private bool hasRetCode;
        private int retCode_ = 0;

        public bool HasGoodsId {
          get { return hasGoodsId; }
        }
        public int GoodsId {
          get { return goodsId_; }
          set { SetGoodsId(value); }
        }
        public void SetGoodsId(int value) {
          hasGoodsId = true;
          goodsId_ = value;
        }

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

        private int memoizedSerializedSize = -1;

        /// <summary>
        /// Each present field costs a tag byte plus its varint value. GoodsId 1001 and RetCode 0
        /// give (1 + 2) + (1 + 1) = 5, and the result is cached after the first call.
        /// </summary>
        public override int SerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (HasGoodsId) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, GoodsId);
          }
          if (HasRetCode) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, RetCode);
          }
          memoizedSerializedSize = size;
          return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
          int size = SerializedSize();
          if (HasGoodsId) {
            output.WriteInt32(1, GoodsId);
          }
          if (HasRetCode) {
            output.WriteInt32(2, RetCode);
          }
        }

        /// <summary>
        /// Tags 8 and 16 map to fields 1 and 2. Values overwrite earlier ones, and the same _base
        /// object is returned.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
          var builder = (global::selnero.message.GCGoodsCanBuyRet)_base;
          while (true) {
            uint tag = input.ReadTag();
            switch (tag) {
              case 0: {
return builder;
              }
              case 8: {
                builder.GoodsId = input.ReadInt32();
                break;
              }
              case 16: {
                builder.RetCode = input.ReadInt32();
                break;
              }
            }
          }

        }

        /// <summary>
        /// This message has no required fields.
        /// </summary>
        public override bool IsInitialized() {
            return true;
        }

  }

}
