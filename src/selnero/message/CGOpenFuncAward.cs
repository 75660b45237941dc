/*
 * Carries two optional 32-bit values, FuncId as field 1 and FuncType as field 2, in protobuf wire
 * format. Each has a presence flag that its setter sets. SerializedSize adds only the present
 * fields and memoizes the total, and WriteTo writes them in field order. MergeFrom decodes tags 8
 * and 16 into the passed instance until the input ends. Set both fields before the first size or
 * write call, since setters don't clear the cache.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGOpenFuncAward : PacketDistributed 
    {

        public const int funcIdFieldNumber = 1;
        private bool hasFuncId;
        public bool HasFuncId
        {
            get { return hasFuncId; }
        }
        public int FuncId
        {
            get { return funcId_; }
            set { SetFuncId (value); }
        }
        public void SetFuncId(int value)
        {
            hasFuncId = true;
            funcId_ = value;
        }
        private int funcId_ = 0;

        public const int funcTypeFieldNumber = 2;
        private bool hasFuncType;
        public bool HasFuncType
        {
            get { return hasFuncType; }
        }
        public int FuncType
        {
            get { return funcType_; }
            set { SetFuncType (value); }
        }
        public void SetFuncType(int value)
        {
            hasFuncType = true;
            funcType_ = value;
        }
        private int funcType_ = 0;

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            // The value -1 marks a size not yet computed; a message with neither field set caches
            // 0.
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasFuncId) {
                // FuncId 10 and FuncType 2 give 2 + 2 = 4 bytes in total; a negative value takes
                // 11 bytes on its own.
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, FuncId);
            }
            if (HasFuncType) {
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, FuncType);
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            if (HasFuncId) {
                output.WriteInt32 (1, FuncId);
            }
            if (HasFuncType) {
                output.WriteInt32 (2, FuncType);
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            // Decoded values go into _base, not into this.
            CGOpenFuncAward h = (CGOpenFuncAward) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    case 8:
                        { 
                            h.FuncId = input.ReadInt32 ();
                            break;
                        }
                    // Tag 16 is (2 << 3) | 0, meaning field 2 as a varint; a repeat replaces the
                    // earlier FuncType.
                    case 16:
                        { 
                            h.FuncType = input.ReadInt32 ();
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
