/*
 * Carries a repeated list of Msg_CurActInfo messages under field 1 and converts it to and from the
 * wire format. Elements enter only through AddActList, which MergeFrom also uses, and are read
 * through a read-only view, by count or by index. SerializedSize sums one length-prefixed entry
 * per element and caches the total. WriteTo emits elements in list order, so decoding appends them
 * back in that same order.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace selnero.message
{
    [Serializable]
    public class WGGetCurActInfo : PacketDistributed
    {
        /// <summary>
        /// Backing list; callers only get the read-only wrapper from actListList, so additions go
        /// through AddActList.
        /// </summary>
        private PopsicleList<Msg_CurActInfo> actList_ = new PopsicleList<Msg_CurActInfo>();
        public const int actListFieldNumber = 1;
        private int memoizedSerializedSize = -1;

        public IList<Msg_CurActInfo> actListList
        {
            get
            {
                // Wraps the list so callers cannot add or remove elements through this property.
                return Lists.AsReadOnly<Msg_CurActInfo>(this.actList_);
            }
        }

        public int actListCount
        {
            get
            {
                return this.actList_.Count;
            }
        }

        public Msg_CurActInfo GetActList(int index)
        {
            return this.actList_[index];
        }

        public void AddActList(Msg_CurActInfo value)
        {
            this.actList_.Add(value);
        }

        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            // An empty list contributes nothing, giving a size of 0; two elements of 10 bytes each
            // give 2 × (1 + 1 + 10) = 24.
            foreach (Msg_CurActInfo current in this.actListList)
            {
                int serializedSize = current.SerializedSize();
                num += 1 + CodedOutputStream.ComputeRawVarint32Size((uint)serializedSize) + serializedSize;
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            this.SerializedSize();
            // Each element gets its own tag and length, so field 1 repeats once per element.
            foreach (Msg_CurActInfo current in this.actListList)
            {
                output.WriteTag(1, WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)current.SerializedSize());
                current.WriteTo(output);
            }
        }

        public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            WGGetCurActInfo wGGetCurActInfo = (WGGetCurActInfo)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0u:
                        return wGGetCurActInfo;
                    case 10u:
                        Msg_CurActInfo msg_CurActInfo = new Msg_CurActInfo();
                        input.ReadMessage(msg_CurActInfo);
                        // Appends rather than replaces, so merging into an instance that already
                        // holds elements keeps them and adds the decoded ones after.
                        wGGetCurActInfo.AddActList(msg_CurActInfo);
                        break;
                }
            }
        }

        public override bool IsInitialized()
        {
            // Returns false at the first element that is not initialized; an empty list counts as
            // initialized.
            foreach (Msg_CurActInfo current in this.actListList)
            {
                if (!current.IsInitialized())
                {
                    return false;
                }
            }
            return true;
        }
    }
}
