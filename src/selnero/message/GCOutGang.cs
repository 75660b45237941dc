/*
 * Wraps a single optional int32, OptFlg, as field 1 of a protocol buffer message. The Has flag
 * decides whether the field is counted in SerializedSize, which is cached after the first call,
 * and whether WriteTo writes it. MergeFrom sets it from the stream through the property, which
 * raises the flag again.
 */
using System;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers;
using ShjxCore;
namespace selnero.message
{
    [Serializable]
    public class GCOutGang : PacketDistributed
    {
        public const int optFlgFieldNumber = 1;
        private bool hasOptFlg;
        public bool HasOptFlg
        {
            get { return hasOptFlg; }
        } 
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
        /// <summary>
        /// -1 until SerializedSize first runs; a set OptFlg of 1 yields 2 here, one tag byte and
        /// one value byte.
        /// </summary>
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
            GCOutGang _this = (GCOutGang)_base;
            
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    // A zero tag ends the stream; the passed-in object is returned with whatever
                    // tag 8 supplied.
                    case 0:
                        
                        {
                            return _this;
                        }
                    default:
                        {
                            break;
                        }
                    case 8:
                        {
                            _this.OptFlg = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// With no required fields, the message is valid even when OptFlg is absent.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    
}
