/*
 * Encodes an optional int32 OptFlg (field 1) and an optional string TargetName (field 2) in
 * protocol buffer form. Setters mark presence, and SerializedSize totals and caches the bytes of
 * the marked fields. WriteTo emits those fields in field order, and MergeFrom overwrites fields on
 * a supplied instance as their tags arrive.
 */
using System;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers;
using ShjxCore;
namespace selnero.message
{
    [Serializable]
    public class GCKickOut : PacketDistributed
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
        public const int targetNameFieldNumber = 2;
        private bool hasTargetName;
        public bool HasTargetName
        {
            get { return hasTargetName; }
        } 
        /// <summary>
        /// The empty default is not sent unless SetTargetName is called; setting it to "" does send
        /// it, costing 2 bytes (tag 0x12, length 0).
        /// </summary>
        private string targetName_ = "";
        public string TargetName
        {
            get { return targetName_; }
            set { SetTargetName(value); }
        }
        public void SetTargetName(string value)
        {
            hasTargetName = true;
            targetName_ = value;
        }
        /// <summary>
        /// Holds -1 until SerializedSize first runs; after that, the cached total is returned.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasOptFlg)
            {
                // Int32 fields are varints; a negative OptFlg is sign-extended to 64 bits and
                // takes 10 bytes plus the tag.
                size += CodedOutputStream.ComputeInt32Size(1, OptFlg);
            }
            if (HasTargetName)
            {
                size += CodedOutputStream.ComputeStringSize(2, TargetName);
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
            if (HasTargetName)
            {
                output.WriteString(2, TargetName);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCKickOut _this = (GCKickOut)_base;
            
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    // ReadTag yields 0 at end of input, which ends the loop and returns the same
                    // object that was passed in.
                    case 0:
                        
                        {
                            return _this;
                        }
                    default:
                        {
                            break;
                        }
                    // Tag 8 is field 1 as a varint and tag 18 is field 2 as length-delimited,
                    // matching what WriteTo emits.
                    case 8:
                        {
                            _this.OptFlg = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            _this.TargetName = input.ReadString();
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
