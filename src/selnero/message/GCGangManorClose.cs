/*
 * Wraps one optional 32-bit field, ActivityType, as a PacketDistributed protocol buffer message.
 * Setting the field marks it present. SerializedSize computes and caches its encoded length,
 * WriteTo emits it only when present, and MergeFrom reads it back from tag 8.
 */
namespace selnero.message {

      [System.Serializable]
      public class GCGangManorClose : PacketDistributed {

            public const int activityTypeFieldNumber  = 1;
            private bool hasActivityType;
            public bool HasActivityType {
                  get { return hasActivityType; }
            }
            public int ActivityType {
                  get { return activityType_; }
                  set { SetActivityType(value); }
            }
            public void SetActivityType(int value) {
                  hasActivityType = true;
                  activityType_ = value;
            }
            /// <summary>
            /// With ActivityType unset, the size is 0 and the packet body is empty. With
            /// ActivityType 5, it is 2 bytes: one for the tag and one for the value.
            /// </summary>
            public override int SerializedSize() {
                  int size = memoizedSerializedSize;
                  if (size != -1) return size;

                  size = 0;
                  if (HasActivityType) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, ActivityType);
                  }
                  memoizedSerializedSize = size;
                  return size;
            }
            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                  int size = SerializedSize();
                  if (HasActivityType) {
                        output.WriteInt32(1, ActivityType);
                  }
            }
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                  GCGangManorClose _it = (GCGangManorClose)_base;
                  while (true) {
                        uint tag = input.ReadTag();
                        // Tag 8 is field 1 with the varint wire type. Tag 0 marks the end of the
                        // stream and returns the instance passed in as _base.
                        switch (tag) {
                        case 0: {
                              return _it;
                        }
                        case 8: {
                              _it.ActivityType = input.ReadInt32();
                              break;
                        }
                        }
                  }
            }
            public override bool IsInitialized() {
                  return true;
            }

            private int activityType_ = 0;
            /// <summary>
            /// -1 means the size has not been computed yet.
            /// </summary>
            private int memoizedSerializedSize = -1;

            public GCGangManorClose() {
            }
      }
}
