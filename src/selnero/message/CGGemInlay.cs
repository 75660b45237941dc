/*
 * Wraps one nested Msg_InlayData as length-delimited protobuf field 1. Unlike the scalar messages,
 * this field is always sized and written; when none was set, a default empty Msg_InlayData is
 * used, and the nested message supplies its own size and bytes. MergeFrom decodes each field-1
 * occurrence into a fresh sub-message and replaces the current one. IsInitialized defers to the
 * sub-message only when the field was set.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGGemInlay : PacketDistributed 
    {

        public const int inlayDataFieldNumber = 1;
        private bool hasInlayData;
        public bool HasInlayData
        {
            get { return hasInlayData; }
        }
        public Msg_InlayData InlayData
        {
            get { return inlayData_; }
            set { SetInlayData (value); }
        }
        public void SetInlayData(Msg_InlayData value)
        {
            hasInlayData = true;
            inlayData_ = value;
        }
        private Msg_InlayData inlayData_ = new Msg_InlayData();

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            int __subMsg1__ = InlayData.SerializedSize();
            // The size is tag byte + length varint + body: a 5-byte body gives 1 + 1 + 5 = 7, and
            // a 200-byte body gives 1 + 2 + 200 = 203.
            __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)__subMsg1__) + __subMsg1__;
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
            // The length prefix must equal the bytes that InlayData.WriteTo then produces, or the
            // reader misframes the stream.
            output.WriteRawVarint32((uint)InlayData.SerializedSize());
            InlayData.WriteTo(output);
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            CGGemInlay h = (CGGemInlay) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    // Tag 10 is (1 << 3) | 2, meaning field 1 as length-delimited.
                    case 10:
                        { 
                            Msg_InlayData submsg = new Msg_InlayData ();
                            input.ReadMessage (submsg);
                            h.InlayData = submsg;
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized ()
        {
            if (HasInlayData) {
                if (!InlayData.IsInitialized()) return false;
            }
            return true;
        }  
    }
}
