/*
 * Holds an optional 64-bit TargetGuid as field 1 and a repeated list of 64-bit treasure guids as
 * field 2, in protobuf wire format. The list is written unpacked, one tag per value, so its size
 * is the sum of the values' varint lengths plus one tag byte each. MergeFrom sets the target on
 * tag 8 and appends one guid per tag 16, preserving order and duplicates. The size is cached on
 * first use, so finish setting the target and adding guids before sizing or writing.
 */
using System;
using System.Collections;
using System.Collections.Generic; 
using Google.ProtocolBuffers.Collections;



namespace selnero.message
{
    [Serializable]
    public class CGLevelUpTreasure : PacketDistributed 
    {

        public const int targetGuidFieldNumber = 1;
        private bool hasTargetGuid;
        public bool HasTargetGuid
        {
            get { return hasTargetGuid; }
        }
        public long TargetGuid
        {
            get { return targetGuid_; }
            set { SetTargetGuid (value); }
        }
        public void SetTargetGuid(long value)
        {
            hasTargetGuid = true;
            targetGuid_ = value;
        }
        private long targetGuid_ = 0L;

        public const int treasureGuidFieldNumber = 2;
        public IList<long> treasureGuidList {
            // This is a read-only view; callers add values only through AddTreasureGuid.
            get { return Lists.AsReadOnly(treasureGuid_); }
        }
        public int treasureGuidCount {
            get { return treasureGuid_.Count; }
        }
        public long GetTreasureGuid(int index) {
            return treasureGuid_[index];
        }
        public void AddTreasureGuid (long value)
        {
 
            treasureGuid_.Add(value);
 
        }
        private PopsicleList<long> treasureGuid_ = new PopsicleList<long>();

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasTargetGuid) {
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, TargetGuid);
            }
            {
                int dataSize = 0;
                foreach(long element in treasureGuidList)
                {
                    dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64SizeNoTag(element);
                }
                __size__ += dataSize;
                // Field 2's tag, (2 << 3) | 0 = 16, fits in one byte, hence 1 per element; guids 5
                // and 300 give (1 + 2) + 2 = 5 bytes.
                __size__ += 1 * treasureGuid_.Count;
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            if (HasTargetGuid) {
                output.WriteInt64 (1, TargetGuid);
            }
            // An empty list writes nothing for field 2, matching the 0 it adds to the size.
            if (treasureGuid_.Count > 0) {
                foreach(long element in treasureGuidList) {
                    output.WriteInt64 (2, element);
                }
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            // Parsed values go into _base, which must be a CGLevelUpTreasure.
            CGLevelUpTreasure h = (CGLevelUpTreasure) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    case 8:
                        { 
                            h.TargetGuid = input.ReadInt64 ();
                            break;
                        }
                    // Tag 16 is field 2 as a varint; each occurrence carries exactly one guid.
                    case 16:
                        { 
                            h.AddTreasureGuid(input.ReadInt64 ());
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized ()
        {
            return true;
        }  
    }
}
