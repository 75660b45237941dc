/*
 * Carries six optional int32 fields (item type, subtype, quality, sort type, paging start index
 * and page type) and converts them to and from the protocol buffer wire format. Each field pairs a
 * value with a presence flag that only its setter raises, so assigning the property or calling the
 * Set method is the only way to mark a field as present. SerializedSize adds up the encoded length
 * of the present fields and caches it. WriteTo emits the same fields in ascending field-number
 * order. MergeFrom reads tags until the end of input and sends each value back through the
 * setters.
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
    /// <summary>
    /// Each field number appears three times: in its FieldNumber constant, as the literal passed to
    /// ComputeInt32Size and WriteInt32, and as the tag in MergeFrom's case labels. Renumbering a
    /// field means changing all three together.
    /// </summary>
    [Serializable]
	public class Msg_AskSaleItemInfo : PacketDistributed
	{
		#region fields

        //~~~~~~~~~~~~~~~~~~~~消息ItemInfo类型~~~~~~~~~~~~~~~~~~~~~
        public const int auctionItemTypeFieldNumber = 1;
        /// <summary>
        /// Stays false until SetAuctionItemType runs. While it is false, the field is left out of
        /// both SerializedSize and WriteTo.
        /// </summary>
        private bool hasAuctionItemType;
        public bool HasAuctionItemType
        {
            get
            {
                return hasAuctionItemType;
            }
        }
        /// <summary>
        /// Holds 0 while the field is absent. Reading AuctionItemType cannot tell an unset field
        /// from an explicit zero, so check HasAuctionItemType when the difference matters.
        /// </summary>
        private int auctionItemType_ = 0;
        public int AuctionItemType
        {
            get
            {
                return auctionItemType_;
            }
            set
            {
                SetAuctionItemType(value);
            }
        }
        /// <summary>
        /// Raises the flag for every value, including 0, so an explicit zero is still sent. Field 1
        /// with value 0 encodes as two bytes: tag 8, then 0.
        /// </summary>
        public void SetAuctionItemType(int value)
        {
            hasAuctionItemType = true;
            auctionItemType_ = value;
        }

        //~~~~~~~~~~~~~~~~~~~~消息ItemInfo子类型~~~~~~~~~~~~~~~~~~~~~
        public const int auctionItemSubTypeFieldNumber = 2;
        /// <summary>
        /// Works like the other presence flags: set only by SetAuctionItemSubType, and it decides
        /// whether field 2 is counted and written.
        /// </summary>
        private bool hasAuctionItemSubType;
        public bool HasAuctionItemSubType
        {
            get
            {
                return hasAuctionItemSubType;
            }
        }
        private int auctionItemSubType_ = 0;
        public int AuctionItemSubType
        {
            get
            {
                return auctionItemSubType_;
            }
            set
            {
                SetAuctionItemSubType(value);
            }
        }
        public void SetAuctionItemSubType(int value)
        {
            hasAuctionItemSubType = true;
            auctionItemSubType_ = value;
        }

        //~~~~~~~~~~~~~~~~~~~~消息ItemInfo品质~~~~~~~~~~~~~~~~~~~~~
        public const int qualityFieldNumber = 3;
        private bool hasQuality;
        public bool HasQuality
        {
            get
            {
                return hasQuality;
            }
        }
        private int quality_ = 0;
        public int Quality
        {
            get
            {
                return quality_;
            }
            set
            {
                SetQuality(value);
            }
        }
        /// <summary>
        /// Accepts any int without a range check. Negative qualities are flagged present and
        /// encoded like any other int32.
        /// </summary>
        public void SetQuality(int value)
        {
            hasQuality = true;
            quality_ = value;
        }

        //~~~~~~~~~~~~~~~~~~~~消息ItemInfo排序类型~~~~~~~~~~~~~~~~~~~~~
        public const int sortTypeFieldNumber = 4;
        private bool hasSortType;
        public bool HasSortType
        {
            get
            {
                return hasSortType;
            }
        }
        private int sortType_ = 0;
        public int SortType
        {
            get
            {
                return sortType_;
            }
            set
            {
                SetSortType(value);
            }
        }
        public void SetSortType(int value)
        {
            hasSortType = true;
            sortType_ = value;
        }

        //~~~~~~~~~~~~~~~~~~~~消息ItemInfo翻页起始索引~~~~~~~~~~~~~~~~~~~~~
        public const int startIndexFieldNumber = 5;
        private bool hasStartIndex;
        public bool HasStartIndex
        {
            get
            {
                return hasStartIndex;
            }
        }
        /// <summary>
        /// Defaults to 0, so an unset start index and a start index of 0 read the same;
        /// HasStartIndex separates them.
        /// </summary>
        private int startIndex_ = 0;
        public int StartIndex
        {
            get
            {
                return startIndex_;
            }
            set
            {
                SetStartIndex(value);
            }
        }
        public void SetStartIndex(int value)
        {
            hasStartIndex = true;
            startIndex_ = value;
        }

        //~~~~~~~~~~~~~~~~~~~~消息ItemInfo翻页类型~~~~~~~~~~~~~~~~~~~~~
        public const int pageTypeFieldNumber = 6;
        private bool hasPageType;
        public bool HasPageType
        {
            get
            {
                return hasPageType;
            }
        }
        private int pageType_ = 0;
        public int PageType
        {
            get
            {
                return pageType_;
            }
            set
            {
                SetPageType(value);
            }
        }
        public void SetPageType(int value)
        {
            hasPageType = true;
            pageType_ = value;
        }


        #endregion fields

        #region methods

        /// <summary>
        /// Returns the cached total when memoizedSerializedSize is not -1. Otherwise it adds, for
        /// each present field, one tag byte plus the varint length of its value. For example,
        /// AuctionItemType 5 adds 2 bytes, while -1 adds 11, because protocol buffers sign-extend
        /// negative int32 values to a ten-byte varint. With no field set, the result is 0.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasAuctionItemType)
            {
                size += CodedOutputStream.ComputeInt32Size(1, AuctionItemType);
            }
            if (HasAuctionItemSubType)
            {
                size += CodedOutputStream.ComputeInt32Size(2, AuctionItemSubType);
            }
            if (HasQuality)
            {
                size += CodedOutputStream.ComputeInt32Size(3, Quality);
            }
            if (HasSortType)
            {
                size += CodedOutputStream.ComputeInt32Size(4, SortType);
            }
            if (HasStartIndex)
            {
                size += CodedOutputStream.ComputeInt32Size(5, StartIndex);
            }
            if (HasPageType)
            {
                size += CodedOutputStream.ComputeInt32Size(6, PageType);
            }
            // Stores the total so that later calls return at the top without walking the fields
            // again.
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// -1 marks that no size has been computed yet. A real size is never negative, so the
        /// sentinel cannot be mistaken for one.
        /// </summary>
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Writes each present field with the same field number and the same int32 encoding that
        /// SerializedSize counts. Absent fields produce no bytes at all.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();

            if (HasAuctionItemType)
            {
                output.WriteInt32(1, AuctionItemType);
            }
            if (HasAuctionItemSubType)
            {
                output.WriteInt32(2, AuctionItemSubType);
            }
            if (HasQuality)
            {
                output.WriteInt32(3, Quality);
            }
            if (HasSortType)
            {
                output.WriteInt32(4, SortType);
            }
            if (HasStartIndex)
            {
                output.WriteInt32(5, StartIndex);
            }
            if (HasPageType)
            {
                output.WriteInt32(6, PageType);
            }
        }

        /// <summary>
        /// Casts _base to this type and fills that object rather than this one, so passing another
        /// message type throws InvalidCastException. Each tag is the field number shifted left
        /// three bits with varint wire type 0: field 1 gives 8, field 6 gives 48. If a field
        /// appears twice, the last value read wins. Every value passes through a setter, so it is
        /// marked present.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_AskSaleItemInfo self = (Msg_AskSaleItemInfo)_base;
            while (true)
            {
                var tag = input.ReadTag();
                switch (tag)
                {
                    // ReadTag yields 0 at the end of the input, which ends the loop and hands back
                    // the filled object.
                    case 0:
                        {
                            return self;
                        }
                    case 8:
                        {
                            self.AuctionItemType = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            self.AuctionItemSubType = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            self.Quality = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            self.SortType = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            self.StartIndex = input.ReadInt32();
                            break;
                        }
                    case 48:
                        {
                            self.PageType = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// No field is required, so the message counts as initialized whether or not any field was
        /// set.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion methods
	}
}
