/*
 * Carries a repeated list of Msg_InlayData entries as protobuf field 1. Each entry is written in
 * list order as its own tag, length prefix and body. MergeFrom appends one new entry per field-1
 * occurrence, so decoding preserves order and duplicates. Readers get a read-only view through
 * inlayDataList, and AddInlayData is the only way to grow the list. IsInitialized fails if any
 * entry is uninitialized.
 */
using System;
using System.Collections;
using System.Collections.Generic; 
using Google.ProtocolBuffers.Collections;



namespace selnero.message
{
    [Serializable]
    public class CGGemRecommendInlay : PacketDistributed 
    {

        public const int inlayDataFieldNumber = 1;
        public IList<Msg_InlayData> inlayDataList {
            get { return Lists.AsReadOnly(inlayData_); }
        }
        public int inlayDataCount {
            get { return inlayData_.Count; }
        }
        public Msg_InlayData GetInlayData(int index) {
            return inlayData_[index];
        }
        public void AddInlayData (Msg_InlayData value)
        {
 
            // Adding an entry after SerializedSize has run leaves the cached size stale, so add
            // every entry first.
            inlayData_.Add(value);
 
        }
        private PopsicleList<Msg_InlayData> inlayData_ = new PopsicleList<Msg_InlayData>();

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            foreach(Msg_InlayData element in inlayDataList)
            {
                int __subMsg1__ = element.SerializedSize();
                // Two entries of 4 and 130 bytes cost (1 + 1 + 4) + (1 + 2 + 130) = 139; an empty
                // list costs 0.
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)__subMsg1__) + __subMsg1__;
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            foreach(Msg_InlayData element in inlayDataList) {
                output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                // Each element's prefix must match what its WriteTo writes next.
                output.WriteRawVarint32((uint)element.SerializedSize());
                element.WriteTo(output);
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            CGGemRecommendInlay h = (CGGemRecommendInlay) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    case 10:
                        { 
                            // A fresh sub-message per occurrence keeps the entries independent of
                            // each other.
                            Msg_InlayData submsg = new Msg_InlayData ();
                            input.ReadMessage (submsg);
                            h.AddInlayData(submsg);
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized ()
        {
            foreach(Msg_InlayData element in inlayDataList) {
                if (!element.IsInitialized()) return false;
            }
            return true;
        }  
    }
}
