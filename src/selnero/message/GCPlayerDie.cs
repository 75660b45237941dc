/*
 * Holds two optional int32 values, Cost (field 1) and ResugenceCd (field 2), and reads and writes
 * them in protocol buffer form. Each value is sent only after its setter marks it present.
 * SerializedSize caches the byte count of those fields, and MergeFrom fills a given instance until
 * ReadTag returns 0.
 */
using System;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers;
using ShjxCore;
namespace selnero.message
{
    [Serializable]
    public class GCPlayerDie : PacketDistributed
    {
        public const int costFieldNumber = 1;
        private bool hasCost;
        public bool HasCost
        {
            get { return hasCost; }
        } 
        /// <summary>
        /// 0 is both the default and a value that can be sent; HasCost tells the two apart.
        /// </summary>
        private int cost_ = 0;
        public int Cost
        {
            get { return cost_; }
            set { SetCost(value); }
        }
        public void SetCost(int value)
        {
            hasCost = true;
            cost_ = value;
        }
        public const int resugenceCdFieldNumber = 2;
        private bool hasResugenceCd;
        public bool HasResugenceCd
        {
            get { return hasResugenceCd; }
        } 
        private int resugenceCd_ = 0;
        public int ResugenceCd
        {
            get { return resugenceCd_; }
            set { SetResugenceCd(value); }
        }
        public void SetResugenceCd(int value)
        {
            hasResugenceCd = true;
            resugenceCd_ = value;
        }
        /// <summary>
        /// Starts as -1; the first SerializedSize call replaces it with the computed total.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasCost)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Cost);
            }
            if (HasResugenceCd)
            {
                // Varints take more bytes as values grow: a ResugenceCd of 30 costs 1 + 1 = 2
                // bytes, and 300 costs 1 + 2 = 3.
                size += CodedOutputStream.ComputeInt32Size(2, ResugenceCd);
            }
            memoizedSerializedSize = size;
            return size;
        }
        
        public override void WriteTo(CodedOutputStream output)
        {

            // Fields are written Cost first, then ResugenceCd, matching the order in which
            // SerializedSize adds them.
            int size = SerializedSize();
            if (HasCost)
            {
                output.WriteInt32(1, Cost);
            }
            if (HasResugenceCd)
            {
                output.WriteInt32(2, ResugenceCd);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // The cast requires _base to be a GCPlayerDie; it is filled in place, and a repeated
            // tag overwrites the earlier value.
            GCPlayerDie _this = (GCPlayerDie)_base;
            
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
                    // Tag 8 is field 1 as a varint; tag 16 (2 << 3) is field 2 as a varint.
                    case 8:
                        {
                            _this.Cost = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            _this.ResugenceCd = input.ReadInt32();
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
