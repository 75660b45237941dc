/*
 * Wraps a repeated list of Msg_ItemData entries as protocol buffer field 1, each encoded as a
 * length-prefixed nested message. Entries are added only through AddItems, either by callers or by
 * MergeFrom as it decodes tag 10; readers get a read-only view. SerializedSize and WriteTo both
 * ask each entry for its own SerializedSize. IsInitialized holds only when every entry reports
 * itself initialized.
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
	public class Msg_BagData : PacketDistributed
	{
		#region fields

        public const int itemsFieldNumber = 1;
        /// <summary>
        /// Keeps entries in insertion order, which is also the order in which they are written and
        /// later read back.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<Msg_ItemData> items_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_ItemData>();
        /// <summary>
        /// Returns a read-only view over items_, so callers cannot add or remove entries through it
        /// and must use AddItems instead.
        /// </summary>
        public IList<Msg_ItemData> itemsList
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
        /// Indexes the list directly, with no range check of its own. Valid indexes run from 0 to
        /// itemsCount - 1.
        /// </summary>
        public Msg_ItemData GetItems(int index)
        {
            return items_[index];
        }
        /// <summary>
        /// Appends the entry as it is given. Duplicates are kept, and each one is written as a
        /// separate field 1 occurrence.
        /// </summary>
        public void AddItems(Msg_ItemData value)
        {
            items_.Add(value);
        }


        #endregion fields

        #region methods

        /// <summary>
        /// Each entry costs one tag byte, a varint length prefix and its own body. A 4-byte entry
        /// adds 6 bytes; a 200-byte entry adds 203, because a length of 200 needs a two-byte
        /// prefix. An empty list gives 0.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            foreach (Msg_ItemData element in this.itemsList)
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

            foreach (Msg_ItemData element in this.itemsList)
            {
                // Writes the tag, then the entry's length, then its bytes, so a reader can tell
                // where each nested message ends.
                output.WriteTag(1, WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)element.SerializedSize());
                element.WriteTo(output);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_BagData self = (Msg_BagData)_base;
            while (true)
            {
                var tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return self;
                        }
                    // Tag 10 is field 1 with wire type 2 (length-delimited). Each occurrence
                    // decodes into a fresh Msg_ItemData and appends it.
                    case 10:
                        {
                            var start = new Msg_ItemData();
                            input.ReadMessage(start);
                            self.AddItems(start);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Returns false as soon as any entry is not initialized. An empty list counts as
        /// initialized.
        /// </summary>
        public override bool IsInitialized()
        {
            foreach (Msg_ItemData item in this.itemsList)
            {
                if (!item.IsInitialized())
                    return false;
            }
            return true;
        }
        #endregion methods
	}
}
