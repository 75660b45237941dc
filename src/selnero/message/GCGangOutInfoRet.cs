/*
 * Carries two optional 32-bit values, LastOutGangTime and OutGangTimes, in the protocol buffer
 * format used by PacketDistributed. A field is sent only after its setter has run and set its
 * has-flag. SerializedSize computes the total once and keeps it in memoizedSerializedSize. WriteTo
 * calls SerializedSize before writing fields 1 and 2 in order. MergeFrom decodes tags 8 and 16
 * into the given instance until it reads tag 0.
 */
namespace selnero.message {

      [System.Serializable]
      public class GCGangOutInfoRet : PacketDistributed {

            public const int lastOutGangTimeFieldNumber  = 1;
            private bool hasLastOutGangTime;
            public bool HasLastOutGangTime {
                  get { return hasLastOutGangTime; }
            }
            public int LastOutGangTime {
                  get { return lastOutGangTime_; }
                  set { SetLastOutGangTime(value); }
            }
            public void SetLastOutGangTime(int value) {
                  hasLastOutGangTime = true;
                  lastOutGangTime_ = value;
            }
            public const int outGangTimesFieldNumber  = 2;
            private bool hasOutGangTimes;
            public bool HasOutGangTimes {
                  get { return hasOutGangTimes; }
            }
            public int OutGangTimes {
                  get { return outGangTimes_; }
                  set { SetOutGangTimes(value); }
            }
            public void SetOutGangTimes(int value) {
                  hasOutGangTimes = true;
                  outGangTimes_ = value;
            }
            /// <summary>
            /// Each present field costs one tag byte plus its varint. A LastOutGangTime near
            /// 1,000,000,000 needs 5 varint bytes, 6 in total, while a negative value needs 10.
            /// </summary>
            public override int SerializedSize() {
                  int size = memoizedSerializedSize;
                  if (size != -1) return size;

                  size = 0;
                  if (HasLastOutGangTime) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, LastOutGangTime);
                  }
                  if (HasOutGangTimes) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, OutGangTimes);
                  }
                  memoizedSerializedSize = size;
                  return size;
            }
            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                  int size = SerializedSize();
                  if (HasLastOutGangTime) {
                        output.WriteInt32(1, LastOutGangTime);
                  }
                  if (HasOutGangTimes) {
                        output.WriteInt32(2, OutGangTimes);
                  }
            }
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                  GCGangOutInfoRet _it = (GCGangOutInfoRet)_base;
                  while (true) {
                        uint tag = input.ReadTag();
                        // Field 1 maps to tag 8 and field 2 to tag 16 (field number times 8, wire
                        // type 0). Tag 0 means there is no more input.
                        switch (tag) {
                        case 0: {
                              return _it;
                        }
                        case 8: {
                              _it.LastOutGangTime = input.ReadInt32();
                              break;
                        }
                        case 16: {
                              _it.OutGangTimes = input.ReadInt32();
                              break;
                        }
                        }
                  }
            }
            public override bool IsInitialized() {
                  return true;
            }

            private int lastOutGangTime_ = 0;
            private int outGangTimes_ = 0;
            /// <summary>
            /// -1 stands for a size not yet computed, because a real size can be 0.
            /// </summary>
            private int memoizedSerializedSize = -1;

            public GCGangOutInfoRet() {
            }
      }
}
