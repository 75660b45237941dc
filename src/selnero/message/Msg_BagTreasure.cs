/*
 * Wraps a repeated list of Msg_TreasureData entries as protocol buffer field 1, with every entry
 * sent as a length-prefixed nested message. AddItems is the only way in, used both by callers and
 * by MergeFrom for each tag 10 it reads, while itemsList exposes a read-only view. Size
 * computation, writing and the initialization check all delegate to each entry in list order.
 */
using Google.ProtocolBuffers;
using System;
using com.game;
using com.game.module.test;
using com.u3d.bases.consts;
using System.Collections;
using System.Collections.Generic;
using com.game.utils;
using com.u3d.bases.debug;


namespace selnero.message
{
    [Serializable]
	public class Msg_BagTreasure : PacketDistributed
	{
		#region fields

        public const int itemsFieldNumber = 1;
        /// <summary>
        /// Entries stay in the order they were added, and that order is preserved on the wire in
        /// both directions.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<Msg_TreasureData> items_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_TreasureData>();
        /// <summary>
        /// Read-only wrapper over items_. Adding through it is not possible, so use AddItems.
        /// </summary>
        public IList<Msg_TreasureData> itemsList
        {
            get
            {
                return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(items_);
            }
        }
        public int itemsCount
        {
            get
            {
                return items_.Count;
            }
        }
        /// <summary>
        /// No range check beyond the list's own indexer. Use indexes below itemsCount.
        /// </summary>
        public Msg_TreasureData GetItems(int index)
        {
            return items_[index];
        }
        /// <summary>
        /// Keeps duplicates; every call adds one more field 1 occurrence to the output.
        /// </summary>
        public void AddItems(Msg_TreasureData value)
        {
            items_.Add(value);
        }


        #endregion fields

        #region methods

        /// <summary>
        /// For each entry, adds one tag byte, the varint size of its length and the length itself.
        /// A 10-byte entry contributes 12 bytes, and an entry of 130 bytes contributes 133, since
        /// 130 needs a two-byte prefix. With no entries, the cached size is 0.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            foreach (Msg_TreasureData element in this.itemsList)
            {
                int msgSize = element.SerializedSize();
                size += CodedOutputStream.ComputeTagSize(1) + CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
            }
            memoizedSerializedSize = size;
            return size;
        }
        private int memoizedSerializedSize = -1;
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();

            foreach (Msg_TreasureData element in this.itemsList)
            {
                // The length prefix comes before the body so that the reading side knows how many
                // bytes belong to this entry.
                output.WriteTag(1, WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)element.SerializedSize());
                element.WriteTo(output);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_BagTreasure self = (Msg_BagTreasure)_base;
            while (true)
            {
                var tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return self;
                        }
                    // 10 is field 1 combined with length-delimited wire type 2. Each occurrence is
                    // decoded into a new Msg_TreasureData and appended.
                    case 10:
                        {
                            var start = new Msg_TreasureData();
                            input.ReadMessage(start);
                            self.AddItems(start);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// True only when every entry is initialized. An empty list passes.
        /// </summary>
        public override bool IsInitialized()
        {
            foreach (Msg_TreasureData item in this.itemsList)
            {
                if (!item.IsInitialized())
                    return false;
            }
            return true;
        }
        #endregion methods
	}
}
