/*
 * Carries four optional values as a PacketDistributed protocol buffer message: a 64-bit UserId and
 * the 32-bit OptFlg, GangLv and NextTime. Setters mark each field present. SerializedSize sums the
 * encoded sizes of the present fields and caches the total. WriteTo emits those fields in
 * field-number order, 1 to 4. MergeFrom reads tags from an input stream and sets the matching
 * property on the given instance, stopping when the stream yields tag 0. No field is required, so
 * IsInitialized always returns true.
 */
namespace selnero.message {

      [System.Serializable]
      public class GCGangLvUp : PacketDistributed {

            /// <summary>
            ///   玩家ID
            /// </summary>
            public const int userIdFieldNumber  = 1;
            /// <summary>
            /// Presence flag for field 1. It stays false until SetUserId or the UserId setter runs,
            /// so the default 0 is not sent.
            /// </summary>
            private bool hasUserId;
            public bool HasUserId {
                  get { return hasUserId; }
            }
            public long UserId {
                  get { return userId_; }
                  set { SetUserId(value); }
            }
            public void SetUserId(long value) {
                  hasUserId = true;
                  userId_ = value;
            }
            public const int optFlgFieldNumber  = 2;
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
            public const int gangLvFieldNumber  = 3;
            private bool hasGangLv;
            public bool HasGangLv {
                  get { return hasGangLv; }
            }
            public int GangLv {
                  get { return gangLv_; }
                  set { SetGangLv(value); }
            }
            public void SetGangLv(int value) {
                  hasGangLv = true;
                  gangLv_ = value;
            }
            public const int nextTimeFieldNumber  = 4;
            private bool hasNextTime;
            public bool HasNextTime {
                  get { return hasNextTime; }
            }
            public int NextTime {
                  get { return nextTime_; }
                  set { SetNextTime(value); }
            }
            public void SetNextTime(int value) {
                  hasNextTime = true;
                  nextTime_ = value;
            }
            /// <summary>
            /// UserId uses the 64-bit size rule and the other fields use the 32-bit rule. For
            /// example, UserId 1000 costs 1 tag byte plus 2 varint bytes, 3 in all. Later calls
            /// return the value cached in memoizedSerializedSize.
            /// </summary>
            public override int SerializedSize() {
                  int size = memoizedSerializedSize;
                  if (size != -1) return size;

                  size = 0;
                  if (HasUserId) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, UserId);
                  }
                  if (HasOptFlg) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, OptFlg);
                  }
                  if (HasGangLv) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, GangLv);
                  }
                  if (HasNextTime) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, NextTime);
                  }
                  memoizedSerializedSize = size;
                  return size;
            }
            /// <summary>
            /// Fields are written in ascending field number, the same order in which SerializedSize
            /// counted them.
            /// </summary>
            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                  int size = SerializedSize();
                  if (HasUserId) {
                        output.WriteInt64(1, UserId);
                  }
                  if (HasOptFlg) {
                        output.WriteInt32(2, OptFlg);
                  }
                  if (HasGangLv) {
                        output.WriteInt32(3, GangLv);
                  }
                  if (HasNextTime) {
                        output.WriteInt32(4, NextTime);
                  }
            }
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                  GCGangLvUp _it = (GCGangLvUp)_base;
                  while (true) {
                        uint tag = input.ReadTag();
                        // Each case tag is the field number times 8 plus wire type 0, giving 8,
                        // 16, 24 and 32 for fields 1 to 4. Tag 0 ends the loop and returns the
                        // same object that was passed in.
                        switch (tag) {
                        case 0: {
                              return _it;
                        }
                        case 8: {
                              // Assigning through the property also sets the presence flag, so
                              // re-sending the message reproduces the same set of fields.
                              _it.UserId = input.ReadInt64();
                              break;
                        }
                        case 16: {
                              _it.OptFlg = input.ReadInt32();
                              break;
                        }
                        case 24: {
                              _it.GangLv = input.ReadInt32();
                              break;
                        }
                        case 32: {
                              _it.NextTime = input.ReadInt32();
                              break;
                        }
                        }
                  }
            }
            public override bool IsInitialized() {
                  return true;
            }

            /// <summary>
            /// These defaults of 0 are serialized only after a field has been explicitly set.
            /// </summary>
            private long userId_ = 0L;
            private int optFlg_ = 0;
            private int gangLv_ = 0;
            private int nextTime_ = 0;
            /// <summary>
            /// -1 means the size has not been computed yet.
            /// </summary>
            private int memoizedSerializedSize = -1;

            public GCGangLvUp() {
            }
      }
}
