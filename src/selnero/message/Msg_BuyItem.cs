/*
 * Carries a shop index and an item count as two optional int32 protocol buffer fields, each
 * flagged present only by its setter. SerializedSize counts, WriteTo emits and MergeFrom reads
 * back only the flagged fields, using tags 8 and 16. The size is computed on the first call and
 * then served from a cache.
 */
using Google.ProtocolBuffers;
using System;
using com.game;
using com.game.module.test;
using com.u3d.bases.consts;
using com.game.utils;
using com.u3d.bases.debug;


namespace selnero.message
{
    [Serializable]
	public class Msg_BuyItem : PacketDistributed
	{
		#region fields

        public const int shopIndexFieldNumber = 1;
        /// <summary>
        /// Raised only by SetShopIndex. It decides whether field 1 appears in the output at all.
        /// </summary>
        private bool hasShopIndex;
        public bool HasShopIndex
        {
            get
            {
                return hasShopIndex;
            }
        }
        private int shopIndex_ = 0;
        public int ShopIndex
        {
            get
            {
                return shopIndex_;
            }
            set
            {
                SetShopIndex(value);
            }
        }
        /// <summary>
        /// Flags the field even for index 0, so index 0 is sent as tag 8 then a 0 byte.
        /// </summary>
        public void SetShopIndex(int value)
        {
            hasShopIndex = true;
            shopIndex_ = value;
        }

        public const int itemCountFieldNumber = 2;
        private bool hasItemCount;
        public bool HasItemCount
        {
            get
            {
                return hasItemCount;
            }
        }
        private int itemCount_ = 0;
        public int ItemCount
        {
            get
            {
                return itemCount_;
            }
            set
            {
                SetItemCount(value);
            }
        }
        /// <summary>
        /// Takes any int without a range check here. Zero and negative counts are still flagged
        /// present and sent, a negative one using a ten-byte varint.
        /// </summary>
        public void SetItemCount(int value)
        {
            hasItemCount = true;
            itemCount_ = value;
        }


        #endregion fields

        #region methods

        /// <summary>
        /// Cached on the first call. ShopIndex 2 with ItemCount 150 gives 2 + 3 = 5 bytes, since
        /// 150 exceeds 127 and needs a two-byte varint after its tag byte.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasShopIndex)
            {
                size += CodedOutputStream.ComputeInt32Size(1, ShopIndex);
            }
            if (HasItemCount)
            {
                size += CodedOutputStream.ComputeInt32Size(2, ItemCount);
            }
            memoizedSerializedSize = size;
            return size;
        }
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Writes the shop index before the count, in field-number order, skipping any field whose
        /// flag is not set.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();

            if (HasShopIndex)
            {
                output.WriteInt32(1, ShopIndex);
            }
            if (HasItemCount)
            {
                output.WriteInt32(2, ItemCount);
            }
        }

        /// <summary>
        /// Fills the given Msg_BuyItem, which must be of that type or the cast throws. Tag 8 is
        /// field 1 and tag 16 is field 2 (field number times 8, varint wire type). A repeated tag
        /// overwrites the earlier value, and the loop ends when ReadTag returns 0 at the end of
        /// input.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_BuyItem self = (Msg_BuyItem)_base;
            while (true)
            {
                var tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return self;
                        }
                    case 8:
                        {
                            self.ShopIndex = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            self.ItemCount = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// No field is required, so this always returns true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion methods
	}
}
