/*
 * Returns one optional 32-bit OptFlg value as a PacketDistributed protocol buffer message.
 * SetOptFlg marks the field present, and only then do SerializedSize and WriteTo include it.
 * SerializedSize caches its result in memoizedSerializedSize. MergeFrom reads tag 8 into OptFlg on
 * the instance passed as _base and returns that instance when the stream yields tag 0.
 */
namespace selnero.message {

      /// <summary>
      ///   服务器发送下行
      /// </summary>
      [System.Serializable]
      public class GCGangSendMailRet : PacketDistributed {

            public const int optFlgFieldNumber  = 1;
            private bool hasOptFlg;
            public bool HasOptFlg {
                  get { return hasOptFlg; }
            }
            public int OptFlg {
                  get { return optFlg_; }
                  set { SetOptFlg(value); }
            }
            public void SetOptFlg(int value) {
                  hasOptFlg = true;
                  optFlg_ = value;
            }
            /// <summary>
            /// OptFlg 1 encodes as 2 bytes, a 1-byte tag plus a 1-byte varint. An unset field gives
            /// 0. The first result is kept and returned on every later call.
            /// </summary>
            public override int SerializedSize() {
                  int size = memoizedSerializedSize;
                  if (size != -1) return size;

                  size = 0;
                  if (HasOptFlg) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, OptFlg);
                  }
                  memoizedSerializedSize = size;
                  return size;
            }
            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                  int size = SerializedSize();
                  if (HasOptFlg) {
                        output.WriteInt32(1, OptFlg);
                  }
            }
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                  GCGangSendMailRet _it = (GCGangSendMailRet)_base;
                  while (true) {
                        uint tag = input.ReadTag();
                        // Tag 8 is field 1 with the varint wire type.
                        switch (tag) {
                        case 0: {
                              return _it;
                        }
                        case 8: {
                              _it.OptFlg = input.ReadInt32();
                              break;
                        }
                        }
                  }
            }
            public override bool IsInitialized() {
                  return true;
            }

            private int optFlg_ = 0;
            /// <summary>
            /// -1 means the size has not been computed yet.
            /// </summary>
            private int memoizedSerializedSize = -1;

            public GCGangSendMailRet() {
            }
      }
}
