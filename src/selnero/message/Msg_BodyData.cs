/*
 * Wraps a repeated list of Msg_EquipData entries as protocol buffer field 1, each written as a
 * length-prefixed nested message. Callers and MergeFrom both add entries through AddItems,
 * MergeFrom once per tag 10, and itemsList gives a read-only view. SerializedSize, WriteTo and
 * IsInitialized each walk the entries in order and rely on every entry's own SerializedSize,
 * WriteTo or IsInitialized.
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
	public class Msg_BodyData : PacketDistributed
	{
		#region fields

        public const int itemsFieldNumber = 1;
        /// <summary>
        /// Insertion order here is the write order and, after a round trip, the read order too.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<Msg_EquipData> items_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_EquipData>();
        /// <summary>
        /// Read-only view of items_, so modify the list only through AddItems.
        /// </summary>
        public IList<Msg_EquipData> itemsList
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
        /// Relies on the list's own indexer for range checking. Stay below itemsCount.
        /// </summary>
        public Msg_EquipData GetItems(int index)
        {
            return items_[index];
        }
        /// <summary>
        /// Appends without checking for duplicates. Each entry added becomes its own field 1
        /// occurrence.
        /// </summary>
        public void AddItems(Msg_EquipData value)
        {
            items_.Add(value);
        }


        #endregion fields

        #region methods

        /// <summary>
        /// Adds tag size, prefix size and body size for each entry. An entry of 50 bytes adds 1 + 1
        /// + 50 = 52, while one of 300 bytes adds 1 + 2 + 300 = 303. No entries gives 0.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            foreach (Msg_EquipData element in this.itemsList)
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

            foreach (Msg_EquipData element in this.itemsList)
            {
                // Tag first, then the entry's length as a varint, then its body, which lets the
                // reader stop at the entry's end.
                output.WriteTag(1, WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)element.SerializedSize());
                element.WriteTo(output);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_BodyData self = (Msg_BodyData)_base;
            while (true)
            {
                var tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return self;
                        }
                    // Field 1 with wire type 2 produces tag 10. Each occurrence adds one new
                    // Msg_EquipData to the list.
                    case 10:
                        {
                            var start = new Msg_EquipData();
                            input.ReadMessage(start);
                            self.AddItems(start);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Fails on the first entry that is not initialized. An empty list passes.
        /// </summary>
        public override bool IsInitialized()
        {
            foreach (Msg_EquipData item in this.itemsList)
            {
                if (!item.IsInitialized())
                    return false;
            }
            return true;
        }
        #endregion methods
	}
}
