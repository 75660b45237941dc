/*
 * Holds one optional int32 field, OptFlg, and converts it to and from the protocol buffer wire
 * format. SetOptFlg, which the property setter also uses, records that the field is present.
 * SerializedSize sums the bytes of present fields and caches the total, and WriteTo emits the
 * present fields. MergeFrom fills an existing instance from a CodedInputStream until it reads a
 * zero tag.
 */
using System;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers;
using ShjxCore;
namespace selnero.message
{
    [Serializable]
    public class GCInvite : PacketDistributed
    {
        public const int optFlgFieldNumber = 1;
        private bool hasOptFlg;
        public bool HasOptFlg
        {
            get { return hasOptFlg; }
        } 
        /// <summary>
        /// Presence is tracked by hasOptFlg, not by this value, so an explicit 0 is still
        /// serialized: SetOptFlg(0) gives two bytes, tag 0x08 and then 0x00.
        /// </summary>
        private int optFlg_ = 0;
        public int OptFlg
        {
            get { return optFlg_; }
            set { SetOptFlg(value); }
        }
        public void SetOptFlg(int value)
        {
            hasOptFlg = true;
            optFlg_ = value;
        }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasOptFlg)
            {
                size += CodedOutputStream.ComputeInt32Size(1, OptFlg);
            }
            memoizedSerializedSize = size;
            return size;
        }
        
        public override void WriteTo(CodedOutputStream output)
        {

            int size = SerializedSize();
            if (HasOptFlg)
            {
                output.WriteInt32(1, OptFlg);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCInvite _this = (GCInvite)_base;
            
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        
                        {
                            return _this;
                        }
                    default:
                        {
                            break;
                        }
                    // Tag 8 is field 1 with wire type 0 (varint), computed as (1 << 3) | 0.
                    case 8:
                        {
                            _this.OptFlg = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        
        public override bool IsInitialized()
        {
            return true;
        }
    }
    
}
