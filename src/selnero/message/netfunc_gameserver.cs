/*
 * Defines reply packets that carry result codes, counts, indexes, ids and nested gem or item
 * records, each encoding itself in the protobuf wire format on top of PacketDistributed. Every
 * scalar field pairs a value with a has-flag that its setter raises, so encoding can tell a field
 * set to 0 apart from one never set. To send, callers go through SerializedSize and then WriteTo:
 * flagged scalars are written, embedded message fields always are, and so is every list element;
 * the first size result is cached and no setter here clears it. To receive, MergeFrom reads tags
 * until ReadTag yields 0 and fills the instance passed as _base. IsInitialized looks only at
 * nested messages.
 */
using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Collections;
using selnero.message;
namespace selnero.message
{
    //扩展背包容量
    [Serializable]
    public class GCExpandBagRet : PacketDistributed
    {
        /// <summary>
        /// The methods below repeat field numbers 1 and 2 as literals, and MergeFrom uses them
        /// again inside the tags 8 and 16, so renumbering a field means changing the constant,
        /// SerializedSize, WriteTo and the case label together.
        /// </summary>
        public const int retCodeFieldNumber = 1;
        /// <summary>
        /// Only SetRetCode raises this flag, whether called directly or through the RetCode setter.
        /// Nothing here lowers it, so once set the field is encoded even when its value is 0.
        /// </summary>
        private bool hasRetCode;
        /// <summary>
        /// Stays 0 when the field was never set or never received; HasRetCode is the only way to
        /// tell that case from an explicit 0.
        /// </summary>
        private int retCode_ = 0;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        /// <summary>
        /// The property setter and MergeFrom both route here, so the flag and the value always
        /// change together. memoizedSerializedSize is left as it is.
        /// </summary>
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }

        public const int bagNumFieldNumber = 2;
        private bool hasBagNum;
        /// <summary>
        /// Holds 0 until SetBagNum runs. HasBagNum, not the value, decides whether field 2 is
        /// counted and written.
        /// </summary>
        private int bagNum_ = 0;
        public bool HasBagNum
        {
            get
            {
                return hasBagNum;
            }
        }
        public int BagNum
        {
            get
            {
                return bagNum_;
            }
            set
            {
                SetBagNum(value);
            }
        }
        public void SetBagNum(int value)
        {
            hasBagNum = true;
            bagNum_ = value;
        }

        /// <summary>
        /// -1 means "not computed yet". No real encoding has a negative length, so any other value
        /// is a cached result and is returned as is.
        /// </summary>
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Sums tag plus varint bytes for each flagged field. Example: RetCode 0 and BagNum 300
        /// give (1+1)+(1+2)=5 bytes, while RetCode -1 costs 1+10=11 because a negative int32 is
        /// sign-extended to a ten-byte varint. With neither field set, the size is 0.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasBagNum)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, BagNum);
            }
            // After this line, later calls return the stored value even if setters have changed
            // fields since, so the size reflects the fields as they stood at the first call.
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// Writes the flagged fields in field-number order, the same fields SerializedSize counts,
        /// so the bytes written match the computed size for an unchanged message.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            // Fills memoizedSerializedSize if it is still -1. Writing itself does not depend on
            // the returned value.
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            if (HasBagNum)
            {
                output.WriteInt32(2, BagNum);
            }
        }
        /// <summary>
        /// Decodes into _base rather than into this, and returns it. The cast goes through object,
        /// so a _base of any other type throws InvalidCastException. A null _base comes back as
        /// null on empty input and throws NullReferenceException at the first known tag.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCExpandBagRet _result = (GCExpandBagRet)(object)_base;
            uint tag; ;
            // ReadTag returns 0 at the end of input, which ends the loop. A field seen twice is
            // assigned twice, so its last occurrence wins.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // For any other tag nothing further is read here, and the loop goes straight
                    // to the next ReadTag.
                    default:
                        {

                            break;
                        }
                    // 8 is (1 << 3) | 0: field 1 with the varint wire type.
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }

                    // 16 is (2 << 3) | 0: field 2, varint.
                    case 16:
                        {
                            _result.BagNum = input.ReadInt32();
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Always true, since no required fields or nested messages need checking.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }


    //扩展仓库容量
    [Serializable]
    public class GCExpandStoreRet : PacketDistributed
    {
        /// <summary>
        /// Uses the same two-field layout and the same tags as GCExpandBagRet: field 1 is the
        /// result code and field 2 the count, both optional int32.
        /// </summary>
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        private int retCode_ = 0;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }

        public const int bagNumFieldNumber = 2;
        private bool hasBagNum;
        /// <summary>
        /// Defaults to 0 and counts as absent until SetBagNum, or a tag-16 record in MergeFrom,
        /// raises hasBagNum.
        /// </summary>
        private int bagNum_ = 0;
        public bool HasBagNum
        {
            get
            {
                return hasBagNum;
            }
        }
        public int BagNum
        {
            get
            {
                return bagNum_;
            }
            set
            {
                SetBagNum(value);
            }
        }
        public void SetBagNum(int value)
        {
            hasBagNum = true;
            bagNum_ = value;
        }

        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Example: RetCode 5 alone gives 1+1=2 bytes. Adding BagNum 128, whose varint needs two
        /// bytes, brings it to 2+3=5.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasBagNum)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, BagNum);
            }
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// Field 1 is written before field 2, matching the order the size was summed in. Readers
        /// here accept either order, because MergeFrom switches on each tag.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            if (HasBagNum)
            {
                output.WriteInt32(2, BagNum);
            }
        }
        /// <summary>
        /// Fills _base field by field. The has-flags of a field the input does not contain keep
        /// whatever _base already had.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCExpandStoreRet _result = (GCExpandStoreRet)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    // Case labels are whole tags, so a field-1 record sent with any other wire
                    // type falls to the default branch instead.
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }

                    case 16:
                        {
                            _result.BagNum = input.ReadInt32();
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Always true: this message has only scalar fields.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    /// <summary>
    /// Reply with an optional int32 result code and an embedded Msg_GemData. Unlike the scalar, the
    /// gem data is counted and written whether or not HasGemData is set.
    /// </summary>
    [Serializable]
    public class GCGemInlayRet : PacketDistributed
    {
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }
        /// <summary>
        /// Starts as an empty Msg_GemData rather than null, because SerializedSize and WriteTo call
        /// into it without checking HasGemData. Passing null to SetGemData makes both of them throw
        /// NullReferenceException.
        /// </summary>
        private Msg_GemData gemData_ = new Msg_GemData();
        public const int gemDataFieldNumber = 2;
        /// <summary>
        /// Raised by SetGemData and by MergeFrom on tag 18. Here it only gates the IsInitialized
        /// check, not encoding.
        /// </summary>
        private bool hasGemData;
        public bool HasGemData
        {
            get
            {
                return hasGemData;
            }
        }
        public Msg_GemData GemData
        {
            get
            {
                return gemData_;
            }
            set
            {
                SetGemData(value);
            }
        }
        public void SetGemData(Msg_GemData value)
        {
            hasGemData = true;
            gemData_ = value;
        }

        private int memoizedSerializedSize = -1;
        /// <summary>
        /// The total is the result code's bytes, if flagged, plus the framed gem data.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            {
                // Embedded cost is tag, then a varint of the body length, then the body. A 5-byte
                // body costs 1+1+5=7, and a 200-byte body costs 1+2+200=203 because 200 needs two
                // varint bytes.
                int msgSize = GemData.SerializedSize();
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
            }
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// The length prefix written below must equal the byte count GemData.WriteTo produces,
        /// otherwise a reader frames the following fields wrongly.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            {
                // Tag 2 with the length-delimited wire type encodes as the single byte 18, the
                // value MergeFrom switches on.
                output.WriteTag(2,Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)GemData.SerializedSize());
                GemData.WriteTo(output);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCGemInlayRet _result = (GCGemInlayRet)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }

                    // 18 is (2 << 3) | 2: field 2, length-delimited. A new Msg_GemData is filled
                    // from the framed bytes and replaces the current one, so a repeated field 2
                    // keeps only the last record rather than combining them.
                    case 18:
                        {

                            Msg_GemData subMessage2 = new Msg_GemData();
                            input.ReadMessage(subMessage2);
                            _result.GemData = subMessage2;
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// The gem data is checked only when flagged. The default empty instance is encoded but
        /// never validated here.
        /// </summary>
        public override bool IsInitialized()
        {
            if (HasGemData)
            {
                if (!GemData.IsInitialized()) return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Reply holding only an optional int32 result code; the encoded size is therefore either 0 or
    /// 2 to 11 bytes.
    /// </summary>
    [Serializable]
    public class GCGemLevelUpRet : PacketDistributed
    {
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }

        /// <summary>
        /// Shares the -1 sentinel scheme of the other classes; once cached, setting RetCode no
        /// longer changes what SerializedSize reports.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            // Unset RetCode leaves the size at 0, and WriteTo then emits nothing, so an empty body
            // is a valid encoding of this message.
            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
        }
        /// <summary>
        /// An empty stream returns _base untouched, since ReadTag immediately yields 0.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCGemLevelUpRet _result = (GCGemLevelUpRet)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    // The only tag acted on is 8; the int32 read replaces any earlier value.
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Always true; there is nothing nested to check.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    /// <summary>
    /// Single optional result-code field, encoded exactly like GCGemLevelUpRet, so the two are told
    /// apart only by how PacketDistributed routes them.
    /// </summary>
    [Serializable]
    public class GCGemRecommendInlayRet : PacketDistributed
    {
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }

        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Example: RetCode 1 gives 2 bytes, RetCode 1000 gives 1+2=3, and RetCode -5 gives 11.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
        }
        /// <summary>
        /// Assigns through the RetCode property, so a decoded field also raises hasRetCode, just as
        /// a local SetRetCode call would.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCGemRecommendInlayRet _result = (GCGemRecommendInlayRet)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    /// <summary>
    /// Reply with two optional int32 fields: the result code as field 1 and GemIndex as field 2.
    /// </summary>
    [Serializable]
    public class GCGemRemoveRet : PacketDistributed
    {
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }
        
        /// <summary>
        /// Stays 0 when absent; check HasGemIndex before treating 0 as a real index.
        /// </summary>
        private int gemIndex_ = 0;
        public const int gemIndexFieldNumber = 2;
        private bool hasGemIndex;
        public bool HasGemIndex
        {
            get
            {
                return hasGemIndex;
            }
        }
        public int GemIndex
        {
            get
            {
                return gemIndex_;
            }
            set
            {
                SetGemIndex(value);
            }
        }
        public void SetGemIndex(int value)
        {
            hasGemIndex = true;
            gemIndex_ = value;
        }

        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Example: RetCode 0 and GemIndex 3 give (1+1)+(1+1)=4 bytes. Leaving GemIndex unset drops
        /// it to 2.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasGemIndex)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, GemIndex);
            }
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// Each int32 is written as tag byte then varint, in the same field order that was counted.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            if (HasGemIndex)
            {
                output.WriteInt32(2, GemIndex);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCGemRemoveRet _result = (GCGemRemoveRet)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }

                    // 16 marks field 2 as a varint, decoded here as the GemIndex int32.
                    case 16:
                        {
                            _result.GemIndex = input.ReadInt32();
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Always true; both fields are optional scalars.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    /// <summary>
    /// Message with an embedded Msg_Pos as field 1 and a repeated list of Msg_DropItem as field 2.
    /// The position is always encoded; each list element becomes its own field-2 record.
    /// </summary>
    [Serializable]
    public class GCItemDrop : PacketDistributed
    {

        /// <summary>
        /// A fresh Msg_Pos sits here so SerializedSize and WriteTo, which never check HasPosition,
        /// have something to encode.
        /// </summary>
        private Msg_Pos position_ = new Msg_Pos();
        public const int positionFieldNumber = 1;
        private bool hasPosition;
        public bool HasPosition
        {
            get
            {
                return hasPosition;
            }
        }
        public Msg_Pos Position
        {
            get
            {
                return position_;
            }
            set
            {
                SetPosition(value);
            }
        }
        public void SetPosition(Msg_Pos value)
        {
            hasPosition = true;
            position_ = value;
        }

        /// <summary>
        /// Grows only through AddItems. Nothing here removes or reorders elements, so encoding
        /// order is insertion order.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<Msg_DropItem> items_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_DropItem>();
        public const int itemsFieldNumber = 2;
        /// <summary>
        /// Wraps items_ in a read-only view, so elements are added through AddItems and never
        /// through this list.
        /// </summary>
        public System.Collections.Generic.IList<Msg_DropItem> itemsList
        {
            get
            {
                return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(items_);
            }
        }
        public int itemsCount
        {
            get { return items_.Count; }
        }
        /// <summary>
        /// Indexes items_ directly; the index must lie in 0..itemsCount-1.
        /// </summary>
        public Msg_DropItem GetItems(int index)
        {
            return items_[index];
        }

        public void AddItems(Msg_DropItem value)
        {
            items_.Add(value);
        }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            {
                // Position is framed as tag, varint length, body. An empty Msg_Pos has a 0-byte
                // body and still costs 1+1=2 bytes.
                int msgSize = Position.SerializedSize();
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
            }
            // Each element adds its own tag and length prefix; an empty list adds nothing.
            // Example: two 3-byte items add 2*(1+1+3)=10.
            foreach (Msg_DropItem element in itemsList)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)element.SerializedSize()) + element.SerializedSize();
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();

            {
                output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)Position.SerializedSize());
                Position.WriteTo(output);
            }
            // Writes one tag-2 record per element in list order, which MergeFrom appends back in
            // the same order.
            foreach (Msg_DropItem element in itemsList)
            {
                output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)element.SerializedSize());
                element.WriteTo(output);
            }
        }
        /// <summary>
        /// Fields found in the input are added to _base. List elements are appended to whatever
        /// _base already holds, and the position is replaced.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCItemDrop _result = (GCItemDrop)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    // 10 is (1 << 3) | 2: field 1, length-delimited. Each occurrence replaces
                    // Position with a newly read Msg_Pos.
                    case 10:
                        {

                            Msg_Pos subMessage0 = new Msg_Pos();
                            input.ReadMessage(subMessage0);
                            _result.Position = subMessage0;
                            break;
                        }

                    // Tag 18 repeats once per list element. Each record is decoded into a new
                    // Msg_DropItem and appended, so duplicates are kept as separate entries.
                    case 18:
                        {
                            Msg_DropItem subMessage1 = new Msg_DropItem();

                            input.ReadMessage(subMessage1);
                            _result.AddItems(subMessage1);
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Returns false at the first nested message that is not initialized: the position, if
        /// flagged, then each list element in order.
        /// </summary>
        public override bool IsInitialized()
        {
            if (HasPosition)
            {
                if (!Position.IsInitialized()) return false;
            }
            foreach (Msg_DropItem element in itemsList)
            {
                if (!element.IsInitialized()) return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Reply with an optional int32 result code and a repeated list of Msg_DropItem, laid out like
    /// GCItemDrop with the position replaced by the scalar.
    /// </summary>
    [Serializable]
    public class GCItemMsg : PacketDistributed
    {
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }

        /// <summary>
        /// Only AddItems and MergeFrom add to this list; nothing here removes elements.
        /// </summary>
        private Google.ProtocolBuffers.Collections.PopsicleList<Msg_DropItem> items_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_DropItem>();
        public const int itemsFieldNumber = 2;
        public System.Collections.Generic.IList<Msg_DropItem> itemsList
        {
            get
            {
                return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(items_);
            }
        }
        /// <summary>
        /// Counts items_ directly, giving the same value as itemsList.Count without creating a
        /// wrapper.
        /// </summary>
        public int itemsCount
        {
            get { return items_.Count; }
        }
        public Msg_DropItem GetItems(int index)
        {
            return items_[index];
        }

        public void AddItems(Msg_DropItem value)
        {
            items_.Add(value);
        }
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Example: RetCode 0 and one 4-byte item give 2+(1+1+4)=8 bytes.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            foreach (Msg_DropItem element in itemsList)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)element.SerializedSize()) + element.SerializedSize();
            }
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// The result code, if flagged, goes first, then every element as its own length-prefixed
        /// record.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            foreach (Msg_DropItem element in itemsList)
            {
                output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)element.SerializedSize());
                element.WriteTo(output);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCItemMsg _result = (GCItemMsg)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }

                    // Appends each field-2 record. Calling MergeFrom twice on the same _base
                    // therefore accumulates items from both inputs.
                    case 18:
                        {
                            Msg_DropItem subMessage1 = new Msg_DropItem();
                            input.ReadMessage(subMessage1);
                            _result.AddItems(subMessage1);

                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Checks only the list elements; RetCode is a scalar and needs no check.
        /// </summary>
        public override bool IsInitialized()
        {
            foreach (Msg_DropItem element in itemsList)
            {
                if (!element.IsInitialized()) return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Reply with four optional fields: the result code, ExpAdded and NewLevel as int32, and
    /// NewGuid as int64.
    /// </summary>
    [Serializable]
    public class GCLevelUpTreasureRet : PacketDistributed
    {
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }
        
        private int expAdded_ = 0;
        public const int expAddedFieldNumber = 2;
        private bool hasExpAdded;
        public bool HasExpAdded
        {
            get
            {
                return hasExpAdded;
            }
        }
        public int ExpAdded
        {
            get
            {
                return expAdded_;
            }
            set
            {
                SetExpAdded(value);
            }
        }
        public void SetExpAdded(int value)
        {
            hasExpAdded = true;
            expAdded_ = value;
        }
        
        private int newLevel_ = 0;
        public const int newLevelFieldNumber = 3;
        private bool hasNewLevel;
        public bool HasNewLevel
        {
            get
            {
                return hasNewLevel;
            }
        }
        public int NewLevel
        {
            get
            {
                return newLevel_;
            }
            set
            {
                SetNewLevel(value);
            }
        }
        public void SetNewLevel(int value)
        {
            hasNewLevel = true;
            newLevel_ = value;
        }
        
        /// <summary>
        /// A 64-bit id encoded as an int64 varint in field 4. Like the other fields, it counts as
        /// absent until its setter or MergeFrom raises hasNewGuid.
        /// </summary>
        private long newGuid_ = 0L;
        public const int newGuidFieldNumber = 4;
        private bool hasNewGuid;
        public bool HasNewGuid
        {
            get
            {
                return hasNewGuid;
            }
        }
        public long NewGuid
        {
            get
            {
                return newGuid_;
            }
            set
            {
                SetNewGuid(value);
            }
        }
        public void SetNewGuid(long value)
        {
            hasNewGuid = true;
            newGuid_ = value;
        }

        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Counts each flagged field, mixing int32 and int64 sizes.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasExpAdded)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, ExpAdded);
            }
            if (HasNewLevel)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, NewLevel);
            }
            if (HasNewGuid)
            {
                // A non-negative long takes as many varint bytes as its bits need, seven per byte.
                // Example: 2^40 needs 41 bits, so 6 bytes plus 1 tag byte is 7. Any negative value
                // costs 1+10.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(4, NewGuid);
            }
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// Fields go out in order 1 to 4, each only when its flag is set.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            if (HasExpAdded)
            {
                output.WriteInt32(2, ExpAdded);
            }
            if (HasNewLevel)
            {
                output.WriteInt32(3, NewLevel);
            }
            if (HasNewGuid)
            {
                output.WriteInt64(4, NewGuid);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCLevelUpTreasureRet _result = (GCLevelUpTreasureRet)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }

                    case 16:
                        {
                            _result.ExpAdded = input.ReadInt32();
                            break;
                        }

                    // 24 is (3 << 3) | 0: field 3, varint.
                    case 24:
                        {
                            _result.NewLevel = input.ReadInt32();
                            break;
                        }

                    // 32 is (4 << 3) | 0: field 4, varint, read as 64 bits into NewGuid.
                    case 32:
                        {
                            _result.NewGuid = input.ReadInt64();
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    /// <summary>
    /// Reply with a single optional int32 result code, using the same tag and size rules as the
    /// other one-field replies.
    /// </summary>
    [Serializable]
    public class GCLockTreasureRet : PacketDistributed
    {
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }

        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Example: RetCode 0 gives 2 bytes; leaving it unset gives 0, and WriteTo then writes
        /// nothing.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
        }
        /// <summary>
        /// Unknown tags are passed over without further reads. Tag 8 alone sets RetCode.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCLockTreasureRet _result = (GCLockTreasureRet)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    /// <summary>
    /// Reply with an int32 result code, an int64 ItemId as field 2 and an int32 ItemDir as field 3,
    /// all optional.
    /// </summary>
    [Serializable]
    public class GCMoveItem : PacketDistributed
    {
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }
        
        /// <summary>
        /// Encoded with WriteInt64 and decoded with ReadInt64, so values beyond the int32 range
        /// pass through unchanged.
        /// </summary>
        private long itemId_ = 0L;
        public const int itemIdFieldNumber = 2;
        private bool hasItemId;
        public bool HasItemId
        {
            get
            {
                return hasItemId;
            }
        }
        public long ItemId
        {
            get
            {
                return itemId_;
            }
            set
            {
                SetItemId(value);
            }
        }
        public void SetItemId(long value)
        {
            hasItemId = true;
            itemId_ = value;
        }
        
        private int itemDir_ = 0;
        public const int itemDirFieldNumber = 3;
        private bool hasItemDir;
        public bool HasItemDir
        {
            get
            {
                return hasItemDir;
            }
        }
        public int ItemDir
        {
            get
            {
                return itemDir_;
            }
            set
            {
                SetItemDir(value);
            }
        }
        public void SetItemDir(int value)
        {
            hasItemDir = true;
            itemDir_ = value;
        }

        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Example: RetCode 0, ItemId 70000 (three varint bytes) and ItemDir 1 give 2+4+2=8 bytes.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasItemId)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, ItemId);
            }
            if (HasItemDir)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, ItemDir);
            }
            memoizedSerializedSize = size;
            return size;
        }
        /// <summary>
        /// Writes fields 1, 2 and 3 in that order, each only when its flag is set.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            if (HasItemId)
            {
                output.WriteInt64(2, ItemId);
            }
            if (HasItemDir)
            {
                output.WriteInt32(3, ItemDir);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCMoveItem _result = (GCMoveItem)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }

                    // Tag 16 only fixes field 2 and the varint wire type. This class reads it as
                    // int64, while other classes here read field 2 as int32, so reader and writer
                    // must agree per message type.
                    case 16:
                        {
                            _result.ItemId = input.ReadInt64();
                            break;
                        }

                    // 24 is (3 << 3) | 0: field 3, the ItemDir varint.
                    case 24:
                        {
                            _result.ItemDir = input.ReadInt32();
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    /// <summary>
    /// Single optional int32 result code; the encoded body is empty or 2 to 11 bytes.
    /// </summary>
    [Serializable]
    public class GCMoveToBagRet : PacketDistributed
    {
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }

        /// <summary>
        /// Cached after the first SerializedSize call, including a cached 0 when RetCode was unset
        /// at that point.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
        }
        /// <summary>
        /// Works on _base, so decoding into a fresh instance requires the caller to pass that
        /// instance in.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCMoveToBagRet _result = (GCMoveToBagRet)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }
                }
            }
            return _result;
        }

        public override bool IsInitialized()
        {
            return true;
        }
    }
    /// <summary>
    /// Same one-field layout as GCMoveToBagRet, with field 1 as the int32 result code.
    /// </summary>
    [Serializable]
    public class GCMoveToStoreRet : PacketDistributed
    {
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }

        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Example: RetCode 127 fits one varint byte, giving 2 bytes; 128 needs two, giving 3.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
        }
        /// <summary>
        /// The last tag-8 record in the input decides RetCode; earlier ones are overwritten.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCMoveToStoreRet _result = (GCMoveToStoreRet)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    /// <summary>
    /// Single optional int32 result code, encoded under tag 8 like the other one-field replies in
    /// this file.
    /// </summary>
    [Serializable]
    public class GCOnKeyLevelUpTreasureRet : PacketDistributed
    {
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get
            {
                return hasRetCode;
            }
        }
        public int RetCode
        {
            get
            {
                return retCode_;
            }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }

        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Computes 0 or tag plus varint, then stores it in memoizedSerializedSize for every later
        /// call.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;

            if (size != -1)
            {
                return size;
            }

            size = 0;
            if (HasRetCode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();


            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
        }
        /// <summary>
        /// Stops at the first tag of 0 from ReadTag and returns the filled _base.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCOnKeyLevelUpTreasureRet _result = (GCOnKeyLevelUpTreasureRet)(object)_base;
            uint tag; ;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {

                            break;
                        }
                    case 8:
                        {
                            _result.RetCode = input.ReadInt32();
                            break;
                        }
                }
            }
            return _result;
        }

        /// <summary>
        /// Always true; there are no nested messages to check.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
