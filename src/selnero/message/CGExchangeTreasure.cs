/*
 * Sends one optional 32-bit ShopId as protobuf field 1. SerializedSize sums the present field's
 * tag and varint bytes and memoizes the total. WriteTo writes the field only when its flag is set,
 * and MergeFrom decodes tag 8 into the given instance until ReadTag returns 0.
 */
using System;


namespace selnero.message
{
    [Serializable]
    public class CGExchangeTreasure : PacketDistributed 
    {

        public const int shopIdFieldNumber = 1;
        private bool hasShopId;
        public bool HasShopId
        {
            get { return hasShopId; }
        }
        public int ShopId
        {
            get { return shopId_; }
            set { SetShopId (value); }
        }
        public void SetShopId(int value)
        {
            // The flag, not the value, marks presence, so a ShopId of 0 set explicitly is still
            // sent.
            hasShopId = true;
            shopId_ = value;
        }
        private int shopId_ = 0;

        private int memoizedSerializedSize = -1;
        public override int SerializedSize() {
            int __size__ = memoizedSerializedSize;
            if (__size__ != -1) return __size__;

        
            __size__ = 0;
            if (HasShopId) {
                // ShopId 127 fits in one varint byte, giving 2; 128 needs two bytes, giving 3;
                // negative values need 11.
                __size__ += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, ShopId);
            }
    
            memoizedSerializedSize = __size__;
            return __size__;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize ();
            if (HasShopId) {
                output.WriteInt32 (1, ShopId);
            }
  
        }

 

        public override PacketDistributed MergeFrom (Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            // The cast requires _base to be a CGExchangeTreasure; results go there, not into this.
            CGExchangeTreasure h = (CGExchangeTreasure) _base;

            while (true) {
                uint _number = input.ReadTag();
                switch (_number) {
                    case 0:
                        {
                            return h;
                        }
                    case 8:
                        { 
                            h.ShopId = input.ReadInt32 ();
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
