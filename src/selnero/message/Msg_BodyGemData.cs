/*
 * Wraps a repeated list of Msg_GemData entries as protocol buffer field 1, each serialized as a
 * length-prefixed nested message. Entries arrive only through AddItems, from callers or from
 * MergeFrom on each tag 10, and itemsList exposes them read-only. The size, write and
 * initialization methods all go through the entries in list order and use each entry's own
 * methods.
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
	public class Msg_BodyGemData : PacketDistributed
	{
		#region fields

        public const int itemsFieldNumber = 1;
        /// <summary>
        /// Order of addition is kept and is the order used on the wire.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<Msg_GemData> items_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_GemData>();
        /// <summary>
        /// Returns a read-only wrapper around items_. Adding goes through AddItems.
        /// </summary>
        public IList<Msg_GemData> itemsList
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
        /// Uses the list's indexer directly, so an index must lie between 0 and itemsCount - 1.
        /// </summary>
        public Msg_GemData GetItems(int index)
        {
            return items_[index];
        }
        /// <summary>
        /// Does not reject duplicates; each added entry is written separately.
        /// </summary>
        public void AddItems(Msg_GemData value)
        {
            items_.Add(value);
        }


        #endregion fields

        #region methods

        /// <summary>
        /// Sums, per entry, one tag byte, the varint width of the entry's length, and that length.
        /// An 8-byte entry adds 10; a 128-byte entry adds 131, because 128 is the first length that
        /// needs two prefix bytes. Empty lists give 0.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            foreach (Msg_GemData element in this.itemsList)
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

            foreach (Msg_GemData element in this.itemsList)
            {
                // The length prefix written before the body marks where each nested entry ends.
                output.WriteTag(1, WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)element.SerializedSize());
                element.WriteTo(output);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_BodyGemData self = (Msg_BodyGemData)_base;
            while (true)
            {
                var tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return self;
                        }
                    // Tag 10 means field 1, length-delimited. A fresh Msg_GemData is decoded and
                    // appended for each occurrence.
                    case 10:
                        {
                            var start = new Msg_GemData();
                            input.ReadMessage(start);
                            self.AddItems(start);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Every entry must be initialized for this to return true. An empty list returns true.
        /// </summary>
        public override bool IsInitialized()
        {
            foreach (Msg_GemData item in this.itemsList)
            {
                if (!item.IsInitialized())
                    return false;
            }
            return true;
        }
        #endregion methods
	}
}
