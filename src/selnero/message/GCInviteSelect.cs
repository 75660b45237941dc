/*
 * Pairs an optional int32 OptFlg with a repeated list of nested Msg_InviteVo messages, serialized
 * as protocol buffer fields 1 and 2. Elements are appended through AddInviteList and exposed
 * read-only through inviteListList. Each element is written as its own length-prefixed entry.
 * SerializedSize and WriteTo both ask each element for its SerializedSize, so the length prefix
 * and the bytes written agree, and IsInitialized delegates to every element.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers;
using ShjxCore;
namespace selnero.message
{
    [Serializable]
    public class GCInviteSelect : PacketDistributed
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
        public const int inviteListFieldNumber = 2;
        /// <summary>
        /// This field has no has-flag: it is present exactly when the list is non-empty, and an
        /// empty list adds nothing to the size or output.
        /// </summary>
        private PopsicleList<Msg_InviteVo> inviteList_ = new PopsicleList<Msg_InviteVo>();
        public IList<Msg_InviteVo> inviteListList
        {
            get { return Lists.AsReadOnly(inviteList_); }
        }
        public int inviteListCount
        {
            get { return inviteList_.Count; }
        }
        public Msg_InviteVo GetInviteList(int index)
        {
            return inviteList_[index];
        }
        public void AddInviteList(Msg_InviteVo value)
        {
            inviteList_.Add(value);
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
            foreach (Msg_InviteVo element in inviteListList)
            {
                int msgSize = element.SerializedSize();
                // Each element costs one tag byte, a varint of its length, then its body: a 5-byte
                // element adds 1 + 1 + 5 = 7, and a 200-byte one adds 1 + 2 + 200 = 203.
                size += CodedOutputStream.ComputeTagSize(2) + CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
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
            foreach (Msg_InviteVo element in inviteListList)
            {
                // The order is tag, then length, then body; a reader needs the length before the
                // body to know where the nested message ends.
                output.WriteTag(2, WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)element.SerializedSize());
                element.WriteTo(output);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCInviteSelect _this = (GCInviteSelect)_base;
            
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
                    case 8:
                        {
                            _this.OptFlg = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            // Tag 18 is field 2, length-delimited. A fresh element is filled by
                            // ReadMessage and appended, so repeated occurrences accumulate in
                            // stream order.
                            Msg_InviteVo element = new Msg_InviteVo();
                            input.ReadMessage(element);
                            _this.AddInviteList(element);
                            break;
                        }
                }
            }
        }
        
        public override bool IsInitialized()
        {
            // Returns false as soon as one element reports it is not initialized; an empty list
            // yields true.
            foreach (Msg_InviteVo element in inviteListList)
            {
                if (!element.IsInitialized()) return false;
            }
            return true;
        }
    }
    
}
