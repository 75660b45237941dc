/*
 * Holds two optional 32-bit integers, CurRound and FightStatus, and converts them to and from the
 * protocol buffer wire format for PacketDistributed. Each setter records the field as present in a
 * has-flag. SerializedSize and WriteTo include a field only when that flag is set, so a field
 * explicitly set to 0 is still sent, while a field never set is left out. MergeFrom fills an
 * existing instance from a stream, one field at a time, until the stream yields tag 0.
 */
namespace selnero.message {

      [System.Serializable]
      public class GCGangFightStatusNotify : PacketDistributed {

            public const int curRoundFieldNumber  = 1;
            private bool hasCurRound;
            public bool HasCurRound {
                  get { return hasCurRound; }
            }
            public int CurRound {
                  get { return curRound_; }
                  set { SetCurRound(value); }
            }
            /// <summary>
            /// Marks the field as present even when the value is 0, so WriteTo will write it.
            /// </summary>
            public void SetCurRound(int value) {
                  hasCurRound = true;
                  curRound_ = value;
            }
            public const int fightStatusFieldNumber  = 2;
            private bool hasFightStatus;
            public bool HasFightStatus {
                  get { return hasFightStatus; }
            }
            public int FightStatus {
                  get { return fightStatus_; }
                  set { SetFightStatus(value); }
            }
            public void SetFightStatus(int value) {
                  hasFightStatus = true;
                  fightStatus_ = value;
            }
            /// <summary>
            /// Adds the tag bytes and varint bytes of each present field. For example, CurRound 3
            /// alone costs 1 tag byte plus 1 value byte, 2 in all, while a negative int32 needs 10
            /// value bytes. The total is stored on the first call and returned unchanged after
            /// that.
            /// </summary>
            public override int SerializedSize() {
                  int size = memoizedSerializedSize;
                  if (size != -1) return size;

                  size = 0;
                  if (HasCurRound) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CurRound);
                  }
                  if (HasFightStatus) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, FightStatus);
                  }
                  memoizedSerializedSize = size;
                  return size;
            }
            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                  int size = SerializedSize();
                  if (HasCurRound) {
                        output.WriteInt32(1, CurRound);
                  }
                  if (HasFightStatus) {
                        output.WriteInt32(2, FightStatus);
                  }
            }
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                  GCGangFightStatusNotify _it = (GCGangFightStatusNotify)_base;
                  while (true) {
                        uint tag = input.ReadTag();
                        // A tag is the field number shifted left three bits, combined with wire
                        // type 0 for varints, so field 1 gives 8 and field 2 gives 16. Tag 0 means
                        // the input is exhausted.
                        switch (tag) {
                        case 0: {
                              return _it;
                        }
                        case 8: {
                              _it.CurRound = input.ReadInt32();
                              break;
                        }
                        case 16: {
                              _it.FightStatus = input.ReadInt32();
                              break;
                        }
                        }
                  }
            }
            public override bool IsInitialized() {
                  return true;
            }

            private int curRound_ = 0;
            private int fightStatus_ = 0;
            /// <summary>
            /// -1 means the size has not been computed yet, since any real size is 0 or more.
            /// </summary>
            private int memoizedSerializedSize = -1;

            public GCGangFightStatusNotify() {
            }
      }
}
