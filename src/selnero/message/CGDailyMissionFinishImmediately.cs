/*
 * Carries one optional int32 index as protobuf field 1. Setting it through the property or
 * SetMissionIndex also raises the presence flag, and only a flagged value is sized and written. An
 * unset index therefore takes zero bytes, while an explicit 0 is still sent. MergeFrom reads tags
 * until 0 and stores field 1 in the given instance.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message {
    [System.Serializable]
    public class CGDailyMissionFinishImmediately : PacketDistributed {
    
        public CGDailyMissionFinishImmediately (){}

        public const int missionIndexFieldNumber = 1;
        private bool hasMissionIndex;
        private int missionIndex_ = 0;
        public bool HasMissionIndex {
            get { return hasMissionIndex; }
        }
        public int MissionIndex {
            get { return missionIndex_; }
            set { SetMissionIndex(value); }
        }
        public void SetMissionIndex(int value) {
            hasMissionIndex = true;
            missionIndex_ = value;
        }


        /// <summary>
        /// -1 means the size has not been computed yet; any real size is zero or more, so the check
        /// in SerializedSize can tell the two apart.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize(){
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if(HasMissionIndex) {
                // Costs a tag byte plus a varint. Index 5 gives 1 + 1 = 2 bytes and 300 gives 1 +
                // 2 = 3. A negative value is sign-extended to 10 varint bytes, giving 11.
                size += CodedOutputStream.ComputeInt32Size(1, MissionIndex);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasMissionIndex) {
                output.WriteInt32(1, MissionIndex);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            CGDailyMissionFinishImmediately _this = (CGDailyMissionFinishImmediately)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return _this;
                    }
                    // Tag 8 is (1 << 3) | 0, field 1 with varint wire type. If field 1 appears
                    // twice, the later value overwrites the earlier one.
                    case 8: {
                        _this.MissionIndex = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        public override bool IsInitialized() {
            return true;
        }
    } // class
} // namespace
