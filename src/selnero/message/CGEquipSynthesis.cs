/*
 * Carries one optional 64-bit value, FormulaGuid, as protobuf field 1 and converts it to and from
 * the protobuf wire format. SerializedSize computes and caches the byte count, WriteTo emits the
 * field only when it was set, and MergeFrom fills a passed-in instance until the input ends. The
 * cache is never cleared, so set the field before the first size or write call.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGEquipSynthesis : PacketDistributed 
    {

        public const int formulaGuidFieldNumber = 1;
        private bool hasFormulaGuid;
        public bool HasFormulaGuid
        {
            get { return hasFormulaGuid; }
        }
        public long FormulaGuid
        {
            get { return formulaGuid_; }
            set { SetFormulaGuid (value); }
        }
        public void SetFormulaGuid(long value)
        {
            // Any assignment, including 0, marks the field present, so an explicit 0 is still
            // written.
            hasFormulaGuid = true;
            formulaGuid_ = value;
        }
        private long formulaGuid_ = 0L;

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasFormulaGuid) {
                // This is one tag byte plus the varint: a value of 300 gives 1 + 2 = 3 bytes, and
                // a negative value takes 1 + 10 = 11.
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, FormulaGuid);
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            if (HasFormulaGuid) {
                output.WriteInt64 (1, FormulaGuid);
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            CGEquipSynthesis h = (CGEquipSynthesis) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    case 8:
                        { 
                            h.FormulaGuid = input.ReadInt64 ();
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
