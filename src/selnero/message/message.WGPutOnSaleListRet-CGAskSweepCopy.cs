/*
 * Encodes and decodes a set of messages deriving from PacketDistributed in the protocol buffers
 * wire format, using Google.ProtocolBuffers coded streams. Each scalar field pairs a backing value
 * with a has-flag that only its Set method raises, and SerializedSize and WriteTo include a field
 * only when that flag is set. Both walk fields in ascending number, so the counted total and the
 * written bytes agree. Nested messages go out as a tag, a varint length, then the child's own
 * bytes. MergeFrom reads tags in a loop into the instance passed as _base and returns it when a
 * tag of 0 arrives. The size is cached on first computation and no member clears it, so fields
 * must be settled before the first SerializedSize or WriteTo call.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace selnero.message
{
    #region 协议
        #region WGPutOnSaleListRet
        /// <summary>
        /// Holds an int32 as field 1, an int64 as field 2 and a repeated list of Msg_PutOnSaleItem
        /// as field 3. The list has no has-flag: an empty list contributes no bytes and needs no
        /// marker.
        /// </summary>
        [Serializable]
        public class WGPutOnSaleListRet: PacketDistributed
        {
            #region Fields
            /// <summary>
            /// A wire tag is (number &lt;&lt; 3) | wire type, so field 1 as a varint gives tag 8.
            /// SerializedSize, WriteTo and MergeFrom use literal numbers and tags rather than these
            /// constants, so editing a constant alone changes no encoding.
            /// </summary>
            public const int retCodeFieldNumber = 1;
            int retCode_ = 0;
            /// <summary>
            /// Stays false until SetRetCode runs, even if the value later assigned is 0. An unset
            /// field reads back as 0 but is left off the wire entirely.
            /// </summary>
            bool hasRetCode = false;
            public const int playerGuidFieldNumber = 2;
            long playerGuid_ = 0L;
            bool hasPlayerGuid = false;
            public const int putOnSaleListFieldNumber = 3;
            /// <summary>
            /// Created empty along with the object. MergeFrom and AddPutOnSaleList append to it,
            /// and no member of this class removes entries.
            /// </summary>
            private Google.ProtocolBuffers.Collections.PopsicleList<Msg_PutOnSaleItem> putOnSaleList_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_PutOnSaleItem>();
            #endregion
        
            #region Properties
            public bool HasRetCode {
                get { return hasRetCode; }
            }
            /// <summary>
            /// The setter routes through SetRetCode, so assigning by property also marks the field
            /// present.
            /// </summary>
            public int RetCode {
                get { return retCode_; }
                set { SetRetCode(value); }
            }
            public void SetRetCode(int value) {
                hasRetCode = true;
                retCode_ = value;
            }
    
            public bool HasPlayerGuid {
                get { return hasPlayerGuid; }
            }
            public long PlayerGuid {
                get { return playerGuid_; }
                set { SetPlayerGuid(value); }
            }
            public void SetPlayerGuid(long value) {
                hasPlayerGuid = true;
                playerGuid_ = value;
            }
    
            /// <summary>
            /// Hands out a read-only view, so callers cannot add through it and must use
            /// AddPutOnSaleList. SerializedSize, WriteTo and IsInitialized all iterate this view.
            /// </summary>
            public System.Collections.Generic.IList<Msg_PutOnSaleItem> putOnSaleListList {
                get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(putOnSaleList_); }
            }
            public int putOnSaleListCount {
                get { return putOnSaleList_.Count; }
            }
            /// <summary>
            /// Indexes the backing list directly, so an index outside 0 to putOnSaleListCount - 1
            /// throws from the list.
            /// </summary>
            public Msg_PutOnSaleItem GetPutOnSaleList(int index) {
                return putOnSaleList_ [index];
            }
            /// <summary>
            /// Appends with no duplicate check, so the same item added twice is encoded twice. An
            /// entry added after SerializedSize has run is not reflected in the cached total.
            /// </summary>
            public void AddPutOnSaleList(Msg_PutOnSaleItem value) {
                putOnSaleList_.Add(value);
            }
            #endregion
        
            #region VMethods
            /// <summary>
            /// -1 marks "not yet computed", because 0 is a real size for a message with nothing
            /// set. The first SerializedSize call replaces it.
            /// </summary>
            int memoizedSerializedSize = -1;

            /// <summary>
            /// Sums the encoded size of every present field. Example: RetCode 5 costs a 1-byte tag
            /// plus a 1-byte varint, 2 in all. PlayerGuid 300 costs 1 + 2 = 3. One list item whose
            /// own size is 10 costs tag 1 + length 1 + 10 = 12. The total is 17.
            /// </summary>
            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                // A negative int32 is sign-extended to a ten-byte varint in this format, so
                // RetCode -1 costs 11 bytes here.
                if (HasRetCode) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
                }
                if (HasPlayerGuid) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
                }
                // Each list entry is length-delimited: the field-3 tag takes one byte, then the
                // varint of the child's size, then the child itself. An empty list adds nothing.
                foreach (Msg_PutOnSaleItem element in putOnSaleListList) {
                    int moduleSize = (int)element.SerializedSize();
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)moduleSize) + moduleSize;
                }
                // Cached from here on; a later setter or AddPutOnSaleList call leaves this total
                // unchanged.
                memoizedSerializedSize = size;
                return size;
            }

            /// <summary>
            /// Emits fields in the same order and under the same has-flag conditions that
            /// SerializedSize counted.
            /// </summary>
            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                // Fills the size cache for this message and, through the loop in SerializedSize,
                // for each list entry before their lengths are written.
                int size = (int)SerializedSize();
                if (HasRetCode) {
                    output.WriteInt32(1, RetCode);
                }
                if (HasPlayerGuid) {
                    output.WriteInt64(2, PlayerGuid);
                }
                foreach (Msg_PutOnSaleItem element in putOnSaleListList) {
                    // Writes tag 26 (field 3, length-delimited), then the child's byte count, then
                    // its body. The count has to come first so a reader knows where the child
                    // ends.
                    output.WriteTag(3,Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                    output.WriteRawVarint32((uint)element.SerializedSize());
                    element.WriteTo(output);
                }
            }

            /// <summary>
            /// Fills _base rather than this and returns it. _base must be a WGPutOnSaleListRet or
            /// the cast throws InvalidCastException. Scalars already set on it are overwritten, and
            /// list entries are appended after existing ones.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                WGPutOnSaleListRet _this = (WGPutOnSaleListRet)_base;

                while (true) {
                    // A tag of 0 means no further field, so case 0 ends the loop and returns the
                    // filled message.
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                        // 8 is field 1 with wire type 0 (1 << 3 | 0). Assigning through the
                        // property raises hasRetCode. If field 1 repeats in the input, the last
                        // value wins.
                        case 8:
                            {
                                _this.RetCode = input.ReadInt32();
                                break;
                            }
                        // 16 is field 2 as a varint (2 << 3 | 0), read as a 64-bit value to match
                        // WriteInt64.
                        case 16:
                            {
                                _this.PlayerGuid = input.ReadInt64();
                                break;
                            }
                        // 26 is field 3 with wire type 2 (3 << 3 | 2). The length-prefixed body is
                        // read into a fresh item, which is then appended, so each occurrence adds
                        // exactly one entry.
                        case 26:
                            {
                                Msg_PutOnSaleItem element = new Msg_PutOnSaleItem();
                                input.ReadMessage(element);
                                _this.AddPutOnSaleList(element);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// True only if every list entry reports itself initialized. An empty list gives true,
            /// and the scalar fields are not checked.
            /// </summary>
            public override bool IsInitialized() {
                foreach (Msg_PutOnSaleItem element in putOnSaleListList){
                    if (!element.IsInitialized()) return false;
                }
                return true;
            }
            #endregion
        }
        #endregion

        #region WGPutOnSaleRet
        /// <summary>
        /// Shares fields 1 and 2 with WGPutOnSaleListRet, but field 3 holds a single
        /// Msg_PutOnSaleItem instead of a list.
        /// </summary>
        [Serializable]
        public class WGPutOnSaleRet: PacketDistributed
        {
            #region Fields
            public const int retCodeFieldNumber = 1;
            int retCode_ = 0;
            bool hasRetCode = false;
            public const int playerGuidFieldNumber = 2;
            long playerGuid_ = 0L;
            bool hasPlayerGuid = false;
            public const int putOnSaleItemFieldNumber = 3;
            /// <summary>
            /// Starts as a fresh instance rather than null, so reading PutOnSaleItem on a new
            /// message yields an empty item.
            /// </summary>
            Msg_PutOnSaleItem putOnSaleItem_ = new Msg_PutOnSaleItem();
            /// <summary>
            /// This flag gates only IsInitialized; SerializedSize and WriteTo include field 3
            /// whether or not it is set.
            /// </summary>
            bool hasPutOnSaleItem = false;
            #endregion
        
            #region Properties
            public bool HasRetCode {
                get { return hasRetCode; }
            }
            public int RetCode {
                get { return retCode_; }
                set { SetRetCode(value); }
            }
            public void SetRetCode(int value) {
                hasRetCode = true;
                retCode_ = value;
            }
    
            public bool HasPlayerGuid {
                get { return hasPlayerGuid; }
            }
            public long PlayerGuid {
                get { return playerGuid_; }
                set { SetPlayerGuid(value); }
            }
            public void SetPlayerGuid(long value) {
                hasPlayerGuid = true;
                playerGuid_ = value;
            }
    
            public bool HasPutOnSaleItem {
                get { return hasPutOnSaleItem; }
            }
            public Msg_PutOnSaleItem PutOnSaleItem {
                get { return putOnSaleItem_; }
                set { SetPutOnSaleItem(value); }
            }
            /// <summary>
            /// Stores the reference as given. A null here makes the next SerializedSize or WriteTo
            /// throw, since both call into PutOnSaleItem without a check.
            /// </summary>
            public void SetPutOnSaleItem(Msg_PutOnSaleItem value) {
                hasPutOnSaleItem = true;
                putOnSaleItem_ = value;
            }
            #endregion
        
            #region VMethods
            int memoizedSerializedSize = -1;

            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                if (HasRetCode) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
                }
                if (HasPlayerGuid) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
                }
                // Field 3 is counted with no has-flag check, so the default item is sized too. An
                // item whose own size is 0 still adds 2 bytes: a 1-byte tag and a 1-byte length of
                // 0.
                int OtherSize = (int)PutOnSaleItem.SerializedSize();
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)OtherSize) + OtherSize;
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
                if (HasRetCode) {
                    output.WriteInt32(1, RetCode);
                }
                if (HasPlayerGuid) {
                    output.WriteInt64(2, PlayerGuid);
                }
                // Matches the unconditional sizing above: tag, length and body are written even
                // for the default item, keeping the output in step with SerializedSize.
                output.WriteTag(3,Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)PutOnSaleItem.SerializedSize());
                PutOnSaleItem.WriteTo(output);
            }

            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                WGPutOnSaleRet _this = (WGPutOnSaleRet)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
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
                                _this.RetCode = input.ReadInt32();
                                break;
                            }
                        case 16:
                            {
                                _this.PlayerGuid = input.ReadInt64();
                                break;
                            }
                        // A later field-3 occurrence replaces the stored item outright instead of
                        // merging into it, and it raises hasPutOnSaleItem through the property.
                        case 26:
                            {
                                Msg_PutOnSaleItem element = new Msg_PutOnSaleItem();
                                input.ReadMessage(element);
                                _this.PutOnSaleItem = element;
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Checks the item only when it was set. The default instance built with the object is
            /// not checked, even though WriteTo still encodes it.
            /// </summary>
            public override bool IsInitialized() {
                if (HasPutOnSaleItem) {
                    if (!PutOnSaleItem.IsInitialized()) return false;
                }
                return true;
            }
            #endregion
        }
        #endregion

        #region WGSearchAuctionListRet
        /// <summary>
        /// Holds five fields: an int32 as field 1, an int64 as field 2, repeated Msg_SaleItemInfo
        /// as field 3, and int32s as fields 4 and 5. Encoding follows field number, so fields 4 and
        /// 5 come after all list entries.
        /// </summary>
        [Serializable]
        public class WGSearchAuctionListRet: PacketDistributed
        {
            #region Fields
            public const int retCodeFieldNumber = 1;
            int retCode_ = 0;
            bool hasRetCode = false;
            public const int playerGuidFieldNumber = 2;
            long playerGuid_ = 0L;
            bool hasPlayerGuid = false;
            public const int saleItemListFieldNumber = 3;
            private Google.ProtocolBuffers.Collections.PopsicleList<Msg_SaleItemInfo> saleItemList_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_SaleItemInfo>();
            /// <summary>
            /// Field 4 as a varint gives tag 32 (4 &lt;&lt; 3) and field 5 gives tag 40. Both tags
            /// are written out literally in MergeFrom.
            /// </summary>
            public const int startIndexFieldNumber = 4;
            int startIndex_ = 0;
            bool hasStartIndex = false;
            public const int maxItemCountFieldNumber = 5;
            int maxItemCount_ = 0;
            bool hasMaxItemCount = false;
            #endregion
        
            #region Properties
            public bool HasRetCode {
                get { return hasRetCode; }
            }
            public int RetCode {
                get { return retCode_; }
                set { SetRetCode(value); }
            }
            public void SetRetCode(int value) {
                hasRetCode = true;
                retCode_ = value;
            }
    
            public bool HasPlayerGuid {
                get { return hasPlayerGuid; }
            }
            public long PlayerGuid {
                get { return playerGuid_; }
                set { SetPlayerGuid(value); }
            }
            public void SetPlayerGuid(long value) {
                hasPlayerGuid = true;
                playerGuid_ = value;
            }
    
            public System.Collections.Generic.IList<Msg_SaleItemInfo> saleItemListList {
                get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(saleItemList_); }
            }
            public int saleItemListCount {
                get { return saleItemList_.Count; }
            }
            /// <summary>
            /// Indexes the backing list directly; an index at or past saleItemListCount throws.
            /// </summary>
            public Msg_SaleItemInfo GetSaleItemList(int index) {
                return saleItemList_ [index];
            }
            /// <summary>
            /// Appends with no duplicate check. An entry added after SerializedSize has run is not
            /// reflected in the cached total.
            /// </summary>
            public void AddSaleItemList(Msg_SaleItemInfo value) {
                saleItemList_.Add(value);
            }
    
            public bool HasStartIndex {
                get { return hasStartIndex; }
            }
            public int StartIndex {
                get { return startIndex_; }
                set { SetStartIndex(value); }
            }
            public void SetStartIndex(int value) {
                hasStartIndex = true;
                startIndex_ = value;
            }
    
            public bool HasMaxItemCount {
                get { return hasMaxItemCount; }
            }
            public int MaxItemCount {
                get { return maxItemCount_; }
                set { SetMaxItemCount(value); }
            }
            public void SetMaxItemCount(int value) {
                hasMaxItemCount = true;
                maxItemCount_ = value;
            }
            #endregion
        
            #region VMethods
            int memoizedSerializedSize = -1;

            /// <summary>
            /// Example: an empty list with StartIndex set to 0 and MaxItemCount set to 20 gives 2 +
            /// 2 = 4 bytes. A StartIndex set to 0 still costs its 2 bytes; an unset one costs none.
            /// </summary>
            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                if (HasRetCode) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
                }
                if (HasPlayerGuid) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
                }
                // Each entry adds its tag byte, its length varint and its body. An entry of 200
                // bytes adds 1 + 2 + 200 = 203, because 200 needs a two-byte varint.
                foreach (Msg_SaleItemInfo element in saleItemListList) {
                    int moduleSize = (int)element.SerializedSize();
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)moduleSize) + moduleSize;
                }
                if (HasStartIndex) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, StartIndex);
                }
                if (HasMaxItemCount) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, MaxItemCount);
                }
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                // Fills the cache for this message and each list entry before any length prefix is
                // written.
                int size = (int)SerializedSize();
                if (HasRetCode) {
                    output.WriteInt32(1, RetCode);
                }
                if (HasPlayerGuid) {
                    output.WriteInt64(2, PlayerGuid);
                }
                foreach (Msg_SaleItemInfo element in saleItemListList) {
                    output.WriteTag(3,Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                    output.WriteRawVarint32((uint)element.SerializedSize());
                    element.WriteTo(output);
                }
                // Written after the list entries, in the same field-number order that
                // SerializedSize walks.
                if (HasStartIndex) {
                    output.WriteInt32(4, StartIndex);
                }
                if (HasMaxItemCount) {
                    output.WriteInt32(5, MaxItemCount);
                }
            }

            /// <summary>
            /// Fills and returns _base, which must be a WGSearchAuctionListRet. List entries read
            /// here are appended after any the instance already holds.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                WGSearchAuctionListRet _this = (WGSearchAuctionListRet)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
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
                                _this.RetCode = input.ReadInt32();
                                break;
                            }
                        case 16:
                            {
                                _this.PlayerGuid = input.ReadInt64();
                                break;
                            }
                        // Each occurrence becomes one new Msg_SaleItemInfo appended to the list,
                        // in input order.
                        case 26:
                            {
                                Msg_SaleItemInfo element = new Msg_SaleItemInfo();
                                input.ReadMessage(element);
                                _this.AddSaleItemList(element);
                                break;
                            }
                        // 32 is field 4 as a varint (4 << 3 | 0).
                        case 32:
                            {
                                _this.StartIndex = input.ReadInt32();
                                break;
                            }
                        // 40 is field 5 as a varint (5 << 3 | 0).
                        case 40:
                            {
                                _this.MaxItemCount = input.ReadInt32();
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Only list entries can make this false. The two index fields and the scalars are not
            /// checked.
            /// </summary>
            public override bool IsInitialized() {
                foreach (Msg_SaleItemInfo element in saleItemListList){
                    if (!element.IsInitialized()) return false;
                }
                return true;
            }
            #endregion
        }
        #endregion

        #region CGAskDailyFightInfo
        /// <summary>
        /// Carries no fields: it encodes to zero bytes, and MergeFrom returns _base unchanged once
        /// a 0 tag arrives.
        /// </summary>
        [Serializable]
        public class CGAskDailyFightInfo: PacketDistributed
        {
            #region VMethods
            int memoizedSerializedSize = -1;

            /// <summary>
            /// Always 0; the cache still passes from -1 to 0 on the first call.
            /// </summary>
            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                memoizedSerializedSize = size;
                return size;
            }

            /// <summary>
            /// Writes nothing to output; the call only fills the size cache.
            /// </summary>
            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
            }

            /// <summary>
            /// No case assigns a field, so _base, which must be a CGAskDailyFightInfo, comes back
            /// as it went in.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                CGAskDailyFightInfo _this = (CGAskDailyFightInfo)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            public override bool IsInitialized() {
                return true;
            }
            #endregion
        }
        #endregion

        #region CGAskDragonMission
        /// <summary>
        /// Has no fields, so its body on the wire is empty and only its PacketDistributed type
        /// tells it apart.
        /// </summary>
        [Serializable]
        public class CGAskDragonMission: PacketDistributed
        {
            #region VMethods
            int memoizedSerializedSize = -1;

            /// <summary>
            /// Returns 0 on every call; there is nothing to count.
            /// </summary>
            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
            }

            /// <summary>
            /// The cast throws InvalidCastException if _base is any other PacketDistributed type.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                CGAskDragonMission _this = (CGAskDragonMission)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            public override bool IsInitialized() {
                return true;
            }
            #endregion
        }
        #endregion

        #region CGAskEnterPVPScene
        /// <summary>
        /// A field-less message: it sizes to 0, writes no bytes and reads into _base without
        /// changing it.
        /// </summary>
        [Serializable]
        public class CGAskEnterPVPScene: PacketDistributed
        {
            #region VMethods
            int memoizedSerializedSize = -1;

            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
            }

            /// <summary>
            /// Only the 0 tag leaves the loop; every other tag leaves the instance untouched.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                CGAskEnterPVPScene _this = (CGAskEnterPVPScene)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            public override bool IsInitialized() {
                return true;
            }
            #endregion
        }
        #endregion

        #region CGAskExchangeItem
        /// <summary>
        /// Holds a single int32 as field 1.
        /// </summary>
        [Serializable]
        public class CGAskExchangeItem: PacketDistributed
        {
            #region Fields
            public const int curIdxFieldNumber = 1;
            int curIdx_ = 0;
            bool hasCurIdx = false;
            #endregion
        
            #region Properties
            public bool HasCurIdx {
                get { return hasCurIdx; }
            }
            public int CurIdx {
                get { return curIdx_; }
                set { SetCurIdx(value); }
            }
            /// <summary>
            /// Setting 0 still raises the flag, so the field costs 2 bytes on the wire. If it is
            /// never set, it costs nothing, and a reader then sees HasCurIdx false with CurIdx 0.
            /// </summary>
            public void SetCurIdx(int value) {
                hasCurIdx = true;
                curIdx_ = value;
            }
            #endregion
        
            #region VMethods
            int memoizedSerializedSize = -1;

            /// <summary>
            /// Example: CurIdx 200 costs a 1-byte tag plus a 2-byte varint, because 200 is at least
            /// 128, for 3 bytes in all.
            /// </summary>
            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                if (HasCurIdx) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CurIdx);
                }
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
                if (HasCurIdx) {
                    output.WriteInt32(1, CurIdx);
                }
            }

            /// <summary>
            /// Fills _base, which must be a CGAskExchangeItem. Repeated field-1 entries in the
            /// input leave the last value.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                CGAskExchangeItem _this = (CGAskExchangeItem)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                        // 8 is field 1 as a varint (1 << 3 | 0).
                        case 8:
                            {
                                _this.CurIdx = input.ReadInt32();
                                break;
                            }
                    }
                }
            }

            public override bool IsInitialized() {
                return true;
            }
            #endregion
        }
        #endregion

        #region CGAskExpLimit
        /// <summary>
        /// Has no fields; its encoded form is empty.
        /// </summary>
        [Serializable]
        public class CGAskExpLimit: PacketDistributed
        {
            #region VMethods
            int memoizedSerializedSize = -1;

            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
            }

            /// <summary>
            /// Reads until the 0 tag without setting anything, then returns the same _base object.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                CGAskExpLimit _this = (CGAskExpLimit)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            public override bool IsInitialized() {
                return true;
            }
            #endregion
        }
        #endregion

        #region CGAskGoodsList
        /// <summary>
        /// Has no fields, so SerializedSize yields 0 and WriteTo emits nothing.
        /// </summary>
        [Serializable]
        public class CGAskGoodsList: PacketDistributed
        {
            #region VMethods
            int memoizedSerializedSize = -1;

            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
            }

            /// <summary>
            /// The only exit from the loop is case 0, which hands back _base unchanged.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                CGAskGoodsList _this = (CGAskGoodsList)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            public override bool IsInitialized() {
                return true;
            }
            #endregion
        }
        #endregion

        #region CGAskKillMonsterNum
        /// <summary>
        /// A field-less message whose body encodes to zero bytes.
        /// </summary>
        [Serializable]
        public class CGAskKillMonsterNum: PacketDistributed
        {
            #region VMethods
            int memoizedSerializedSize = -1;

            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
            }

            /// <summary>
            /// _base must be a CGAskKillMonsterNum; no tag value changes it.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                CGAskKillMonsterNum _this = (CGAskKillMonsterNum)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            public override bool IsInitialized() {
                return true;
            }
            #endregion
        }
        #endregion

        #region CGAskLivenessInfo
        /// <summary>
        /// Has no fields, so its size is 0 and nothing is written for it.
        /// </summary>
        [Serializable]
        public class CGAskLivenessInfo: PacketDistributed
        {
            #region VMethods
            int memoizedSerializedSize = -1;

            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
            }

            /// <summary>
            /// Loops until a 0 tag, then returns _base, which must be a CGAskLivenessInfo.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                CGAskLivenessInfo _this = (CGAskLivenessInfo)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            public override bool IsInitialized() {
                return true;
            }
            #endregion
        }
        #endregion

        #region CGAskLivenessReward
        /// <summary>
        /// Holds a single int32 as field 1, the same layout as CGAskExchangeItem.
        /// </summary>
        [Serializable]
        public class CGAskLivenessReward: PacketDistributed
        {
            #region Fields
            public const int curIdxFieldNumber = 1;
            int curIdx_ = 0;
            bool hasCurIdx = false;
            #endregion
        
            #region Properties
            public bool HasCurIdx {
                get { return hasCurIdx; }
            }
            public int CurIdx {
                get { return curIdx_; }
                set { SetCurIdx(value); }
            }
            /// <summary>
            /// Raises the flag even for 0, so an explicit 0 is sent as 2 bytes while an unset value
            /// is omitted.
            /// </summary>
            public void SetCurIdx(int value) {
                hasCurIdx = true;
                curIdx_ = value;
            }
            #endregion
        
            #region VMethods
            int memoizedSerializedSize = -1;

            /// <summary>
            /// A one-byte varint holds 0 to 127 and a two-byte varint holds 128 to 16383. So CurIdx
            /// 127 costs 2 bytes in all and CurIdx 128 costs 3.
            /// </summary>
            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                if (HasCurIdx) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CurIdx);
                }
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
                if (HasCurIdx) {
                    output.WriteInt32(1, CurIdx);
                }
            }

            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                CGAskLivenessReward _this = (CGAskLivenessReward)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                        // 8 is field 1 as a varint. Assigning through the property raises
                        // hasCurIdx on the returned instance.
                        case 8:
                            {
                                _this.CurIdx = input.ReadInt32();
                                break;
                            }
                    }
                }
            }

            public override bool IsInitialized() {
                return true;
            }
            #endregion
        }
        #endregion

        #region CGAskMyIngot
        /// <summary>
        /// Has no fields; it encodes to an empty body.
        /// </summary>
        [Serializable]
        public class CGAskMyIngot: PacketDistributed
        {
            #region VMethods
            int memoizedSerializedSize = -1;

            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
            }

            /// <summary>
            /// _base comes back unchanged after the 0 tag; the cast requires a CGAskMyIngot.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                CGAskMyIngot _this = (CGAskMyIngot)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            public override bool IsInitialized() {
                return true;
            }
            #endregion
        }
        #endregion

    #region CGAskNpcDoTalk
    /// <summary>
    /// Holds one int32 as field 1.
    /// </summary>
    [Serializable]
    public class CGAskNpcDoTalk: PacketDistributed
    {
        #region Fields
        public const int npcIdFieldNumber = 1;
        int npcId_ = 0;
        bool hasNpcId = false;
        #endregion
    
        #region Properties
        public bool HasNpcId {
            get { return hasNpcId; }
        }
        public int NpcId {
            get { return npcId_; }
            set { SetNpcId(value); }
        }
        public void SetNpcId(int value) {
            hasNpcId = true;
            npcId_ = value;
        }
        #endregion
    
        #region VMethods
        int memoizedSerializedSize = -1;

        /// <summary>
        /// A negative NpcId is sign-extended to ten varint bytes, so NpcId -5 costs 11 bytes, while
        /// NpcId 5 costs 2.
        /// </summary>
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasNpcId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, NpcId);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = (int)SerializedSize();
            if (HasNpcId) {
                output.WriteInt32(1, NpcId);
            }
        }

        /// <summary>
        /// Fills and returns _base, which must be a CGAskNpcDoTalk; a later field-1 entry
        /// overwrites an earlier one.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
			CGAskNpcDoTalk _this = (CGAskNpcDoTalk)_base;

			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0:
						{
							return _this;
						}
					default:
						{
						    break;
						}
					// 8 is field 1 as a varint (1 << 3 | 0).
					case 8:
						{
							_this.NpcId = input.ReadInt32();
							break;
						}
				}
			}
		}

        public override bool IsInitialized() {
            return true;
        }
        #endregion
    }
    #endregion

    #region CGAskNpcMenu
    /// <summary>
    /// Holds three int32 fields numbered 1 to 3, each with its own has-flag, so any subset can be
    /// present.
    /// </summary>
    [Serializable]
    public class CGAskNpcMenu: PacketDistributed
    {
        #region Fields
        public const int npcIdFieldNumber = 1;
        int npcId_ = 0;
        bool hasNpcId = false;
        public const int menuIntFieldNumber = 2;
        int menuInt_ = 0;
        bool hasMenuInt = false;
        public const int menuIdFieldNumber = 3;
        int menuId_ = 0;
        bool hasMenuId = false;
        #endregion
    
        #region Properties
        public bool HasNpcId {
            get { return hasNpcId; }
        }
        public int NpcId {
            get { return npcId_; }
            set { SetNpcId(value); }
        }
        public void SetNpcId(int value) {
            hasNpcId = true;
            npcId_ = value;
        }
    
        public bool HasMenuInt {
            get { return hasMenuInt; }
        }
        public int MenuInt {
            get { return menuInt_; }
            set { SetMenuInt(value); }
        }
        public void SetMenuInt(int value) {
            hasMenuInt = true;
            menuInt_ = value;
        }
    
        public bool HasMenuId {
            get { return hasMenuId; }
        }
        public int MenuId {
            get { return menuId_; }
            set { SetMenuId(value); }
        }
        public void SetMenuId(int value) {
            hasMenuId = true;
            menuId_ = value;
        }
        #endregion
    
        #region VMethods
        int memoizedSerializedSize = -1;

        /// <summary>
        /// Example: NpcId 1000 costs 1 + 2 = 3 bytes, MenuInt set to 0 costs 2, and an unset MenuId
        /// costs 0, for 5 bytes in all.
        /// </summary>
        public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasNpcId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, NpcId);
            }
            if (HasMenuInt) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, MenuInt);
            }
            if (HasMenuId) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, MenuId);
            }
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// Writes the set fields in the order 1, 2, 3, matching the order SerializedSize counts.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = (int)SerializedSize();
            if (HasNpcId) {
                output.WriteInt32(1, NpcId);
            }
            if (HasMenuInt) {
                output.WriteInt32(2, MenuInt);
            }
            if (HasMenuId) {
                output.WriteInt32(3, MenuId);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
			CGAskNpcMenu _this = (CGAskNpcMenu)_base;

			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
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
							_this.NpcId = input.ReadInt32();
							break;
						}
					// 16 is field 2 as a varint (2 << 3 | 0).
					case 16:
						{
							_this.MenuInt = input.ReadInt32();
							break;
						}
					// 24 is field 3 as a varint (3 << 3 | 0). This differs from the 26 used for
					// the length-delimited field 3 in the Ret messages, because the wire type here
					// is 0.
					case 24:
						{
							_this.MenuId = input.ReadInt32();
							break;
						}
				}
			}
		}

        public override bool IsInitialized() {
            return true;
        }
        #endregion
    }
    #endregion

        #region CGAskSelfQmlwNum
        /// <summary>
        /// Has no fields; its size is 0 and WriteTo emits nothing.
        /// </summary>
        [Serializable]
        public class CGAskSelfQmlwNum: PacketDistributed
        {
            #region VMethods
            int memoizedSerializedSize = -1;

            public override int SerializedSize() {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;
    
                size = 0;
                memoizedSerializedSize = size;
                return size;
            }

            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                int size = (int)SerializedSize();
            }

            /// <summary>
            /// Loops until a 0 tag and returns _base unchanged; _base must be a CGAskSelfQmlwNum.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                CGAskSelfQmlwNum _this = (CGAskSelfQmlwNum)_base;

                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        case 0:
                            {
                                return _this;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            public override bool IsInitialized() {
                return true;
            }
            #endregion
        }
        #endregion

        #region CGAskSweepCopy
        /// <summary>
        /// Holds two int32 fields: CopySceneId as field 1 and DifficultType as field 2.
        /// </summary>
        [Serializable]
        public class CGAskSweepCopy: PacketDistributed
        {
            #region Fields
            public const int copySceneIdFieldNumber = 1;
            int copySceneId_ = 0;
            bool hasCopySceneId = false;
            public const int difficultTypeFieldNumber = 2;
            int difficultType_ = 0;
            bool hasDifficultType = false;
            #endregion

            #region Properties
            public bool HasCopySceneId
            {
                get { return hasCopySceneId; }
            }
            public int CopySceneId
            {
                get { return copySceneId_; }
                set { SetCopySceneId(value); }
            }
            /// <summary>
            /// Raises the flag on every call, including a value of 0, so the field is then always
            /// encoded.
            /// </summary>
            public void SetCopySceneId(int value)
            {
                hasCopySceneId = true;
                copySceneId_ = value;
            }

            public bool HasDifficultType
            {
                get { return hasDifficultType; }
            }
            public int DifficultType
            {
                get { return difficultType_; }
                set { SetDifficultType(value); }
            }
            public void SetDifficultType(int value)
            {
                hasDifficultType = true;
                difficultType_ = value;
            }
            #endregion

            #region VMethods
            int memoizedSerializedSize = -1;

            /// <summary>
            /// Example: CopySceneId 10 and DifficultType 2 each cost a 1-byte tag plus a 1-byte
            /// varint, giving 4 bytes. With only DifficultType set, the total is 2.
            /// </summary>
            public override int SerializedSize()
            {
                int size = memoizedSerializedSize;
                if (size != -1)
                    return size;

                size = 0;
                if (HasCopySceneId)
                {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CopySceneId);
                }
                if (HasDifficultType)
                {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, DifficultType);
                }
                // Cached from here on; setting either field after this leaves the total unchanged.
                memoizedSerializedSize = size;
                return size;
            }

            /// <summary>
            /// Writes field 1 before field 2, each only when its flag is set, matching
            /// SerializedSize.
            /// </summary>
            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
            {
                int size = (int)SerializedSize();
                if (HasCopySceneId)
                {
                    output.WriteInt32(1, CopySceneId);
                }
                if (HasDifficultType)
                {
                    output.WriteInt32(2, DifficultType);
                }
            }

            /// <summary>
            /// Fills and returns _base, which must be a CGAskSweepCopy; repeated tags leave the
            /// last value read.
            /// </summary>
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
            {
                CGAskSweepCopy _this = (CGAskSweepCopy)_base;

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
                        // 8 is field 1 as a varint (1 << 3 | 0).
                        case 8:
                            {
                                _this.CopySceneId = input.ReadInt32();
                                break;
                            }
                        // 16 is field 2 as a varint (2 << 3 | 0).
                        case 16:
                            {
                                _this.DifficultType = input.ReadInt32();
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Has no nested messages to check, so it returns true whatever is set.
            /// </summary>
            public override bool IsInitialized()
            {
                return true;
            }
            #endregion
        }
        #endregion
    #endregion
}
