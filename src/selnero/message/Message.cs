/*
 * Two protocol-buffer message classes that turn goods-list and sub-activity records into wire
 * bytes and back. Each optional field has a value field and a has-flag; setters raise the flag,
 * and SerializedSize and WriteTo emit only flagged fields, in ascending field-number order.
 * MergeFrom reads tags from a CodedInputStream into the instance passed as _base until it reads
 * tag 0, so scalar fields are overwritten and repeated fields are appended. SerializedSize caches
 * its total in memoizedSerializedSize, and WriteTo calls it before writing any bytes.
 * Msg_GMSubActivity adds repeated fields, including nested Msg_GMARewardInfo messages that it
 * frames with a length prefix it writes itself.
 */
namespace selnero.message
{
    using System;
    using System.Collections.Generic;
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using Google.ProtocolBuffers.Descriptors;

    /// <summary>
    /// Flat message of fourteen optional fields numbered 1 to 14: eleven ints and three strings
    /// (goods name, brief, icon). The [Serializable] attribute lets .NET runtime serialization
    /// handle the object alongside the protobuf path below.
    /// </summary>
    [Serializable]
    public class Msg_GMGoodsList : PacketDistributed
    {
        /// <summary>
        /// Each field number here equals the tag value in MergeFrom shifted right by three. For
        /// example 0x6a = 106 and 106 &gt;&gt; 3 = 13, the brief field.
        /// </summary>
        public const int groupidFieldNumber = 10;
        public const int briefFieldNumber = 13;
        public const int iconFieldNumber = 14;
        /// <summary>
        /// A has-flag records whether its field was ever assigned through a setter or by MergeFrom.
        /// Serialization tests the flag, not the value, so a field set to 0 or "" is still written,
        /// while a field never set is omitted.
        /// </summary>
        private bool hasGoodsid;
        private int goodsid_ = 0;
        public const int goodsidFieldNumber = 1;
        private bool hasGoodsname;
        private string goodsname_ = "";
        public const int goodsnameFieldNumber = 2;
        private bool hasGoodstype;
        private int goodstype_ = 0;
        public const int goodstypeFieldNumber = 3;
        private bool hasIngotnum;
        private int ingotnum_ = 0;
        public const int ingotnumFieldNumber = 4;
        private bool hasFirstgift;
        private int firstgift_ = 0;
        public const int firstgiftFieldNumber = 5;
        private bool hasEachgift;
        private int eachgift_ = 0;
        public const int eachgiftFieldNumber = 6;
        private bool hasCardday;
        private int cardday_ = 0;
        public const int carddayFieldNumber = 7;
        private bool hasRmbprice;
        private int rmbprice_ = 0;
        public const int rmbpriceFieldNumber = 8;
        private bool hasUsdprice;
        private int usdprice_ = 0;
        public const int usdpriceFieldNumber = 9;
        private bool hasGroupid;
        private int groupid_ = 0;
        private bool hasGoodstag;
        private int goodstag_ = 0;
        public const int goodstagFieldNumber = 11;
        private bool hasGoodssort;
        private int goodssort_ = 0;
        public const int goodssortFieldNumber = 12;
        private bool hasBrief;
        private string brief_ = "";
        private bool hasIcon;
        private string icon_ = "";
        /// <summary>
        /// -1 means no size has been computed yet; any other value is the byte count SerializedSize
        /// computed earlier.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public bool HasBrief
        {
            get
            {
                return this.hasBrief;
            }
        }

        /// <summary>
        /// Assigning through the property goes through SetBrief, so HasBrief becomes true as well.
        /// Reading a field that was never set returns the "" initializer.
        /// </summary>
        public string Brief
        {
            get
            {
                return this.brief_;
            }
            set
            {
                this.SetBrief(value);
            }
        }

        public bool HasCardday
        {
            get
            {
                return this.hasCardday;
            }
        }

        public int Cardday
        {
            get
            {
                return this.cardday_;
            }
            set
            {
                this.SetCardday(value);
            }
        }

        public bool HasEachgift
        {
            get
            {
                return this.hasEachgift;
            }
        }

        public int Eachgift
        {
            get
            {
                return this.eachgift_;
            }
            set
            {
                this.SetEachgift(value);
            }
        }

        public bool HasFirstgift
        {
            get
            {
                return this.hasFirstgift;
            }
        }

        public int Firstgift
        {
            get
            {
                return this.firstgift_;
            }
            set
            {
                this.SetFirstgift(value);
            }
        }

        public bool HasGoodsid
        {
            get
            {
                return this.hasGoodsid;
            }
        }

        /// <summary>
        /// Setting Goodsid = 0 still raises HasGoodsid, so field 1 is then written as tag 8 plus a
        /// one-byte varint 0, two bytes in all. An object whose Goodsid was never set writes
        /// nothing for field 1.
        /// </summary>
        public int Goodsid
        {
            get
            {
                return this.goodsid_;
            }
            set
            {
                this.SetGoodsid(value);
            }
        }

        public bool HasGoodsname
        {
            get
            {
                return this.hasGoodsname;
            }
        }

        public string Goodsname
        {
            get
            {
                return this.goodsname_;
            }
            set
            {
                this.SetGoodsname(value);
            }
        }

        public bool HasGoodssort
        {
            get
            {
                return this.hasGoodssort;
            }
        }

        public int Goodssort
        {
            get
            {
                return this.goodssort_;
            }
            set
            {
                this.SetGoodssort(value);
            }
        }

        public bool HasGoodstag
        {
            get
            {
                return this.hasGoodstag;
            }
        }

        public int Goodstag
        {
            get
            {
                return this.goodstag_;
            }
            set
            {
                this.SetGoodstag(value);
            }
        }

        public bool HasGoodstype
        {
            get
            {
                return this.hasGoodstype;
            }
        }

        public int Goodstype
        {
            get
            {
                return this.goodstype_;
            }
            set
            {
                this.SetGoodstype(value);
            }
        }

        public bool HasGroupid
        {
            get
            {
                return this.hasGroupid;
            }
        }

        public int Groupid
        {
            get
            {
                return this.groupid_;
            }
            set
            {
                this.SetGroupid(value);
            }
        }

        public bool HasIcon
        {
            get
            {
                return this.hasIcon;
            }
        }

        public string Icon
        {
            get
            {
                return this.icon_;
            }
            set
            {
                this.SetIcon(value);
            }
        }

        public bool HasIngotnum
        {
            get
            {
                return this.hasIngotnum;
            }
        }

        public int Ingotnum
        {
            get
            {
                return this.ingotnum_;
            }
            set
            {
                this.SetIngotnum(value);
            }
        }

        public bool HasRmbprice
        {
            get
            {
                return this.hasRmbprice;
            }
        }

        public int Rmbprice
        {
            get
            {
                return this.rmbprice_;
            }
            set
            {
                this.SetRmbprice(value);
            }
        }

        public bool HasUsdprice
        {
            get
            {
                return this.hasUsdprice;
            }
        }

        public int Usdprice
        {
            get
            {
                return this.usdprice_;
            }
            set
            {
                this.SetUsdprice(value);
            }
        }

        /// <summary>
        /// No field of this message is checked, so the method returns true whatever has or hasn't
        /// been set.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }

        /// <summary>
        /// Fills the object passed as _base rather than a new one, then returns that same object.
        /// Values already present stay unless the input carries the same field, and a later
        /// occurrence of a field overwrites an earlier one. _base must be a Msg_GMGoodsList or the
        /// cast throws InvalidCastException.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_GMGoodsList result = (Msg_GMGoodsList)_base;
            while (true)
            {
                // Each tag is (field number << 3) | wire type, with wire type 0 for varint ints
                // and 2 for length-delimited strings. For example 0x12 = 18 = (2 << 3) | 2 is
                // field 2, the goods name.
                switch (input.ReadTag())
                {
                    // The stream reports tag 0 when no bytes remain, which ends the merge and
                    // hands back the filled object.
                    case 0:
                        return result;

                    case 8:
                        result.Goodsid = input.ReadInt32();
                        break;

                    case 0x12:
                        result.Goodsname = input.ReadString();
                        break;

                    case 0x18:
                        result.Goodstype = input.ReadInt32();
                        break;

                    case 0x20:
                        result.Ingotnum = input.ReadInt32();
                        break;

                    // 40 = (5 << 3) | 0 is field 5. Decimal and hex case labels are mixed, but all
                    // follow the same formula.
                    case 40:
                        result.Firstgift = input.ReadInt32();
                        break;

                    case 0x30:
                        result.Eachgift = input.ReadInt32();
                        break;

                    case 0x38:
                        result.Cardday = input.ReadInt32();
                        break;

                    case 0x40:
                        result.Rmbprice = input.ReadInt32();
                        break;

                    case 0x48:
                        result.Usdprice = input.ReadInt32();
                        break;

                    // 80 = (10 << 3) | 0 is field 10, the group id, whose field-number constant is
                    // declared at the top of the class.
                    case 80:
                        result.Groupid = input.ReadInt32();
                        break;

                    case 0x58:
                        result.Goodstag = input.ReadInt32();
                        break;

                    case 0x60:
                        result.Goodssort = input.ReadInt32();
                        break;

                    // 0x6a = 106 = (13 << 3) | 2: field 13 holds a string, so it uses wire type 2
                    // (length prefix followed by UTF-8 bytes).
                    case 0x6a:
                        result.Brief = input.ReadString();
                        break;

                    // 0x72 = 114 = (14 << 3) | 2 is field 14, the icon string.
                    case 0x72:
                        result.Icon = input.ReadString();
                        break;
                }
            }
        }

        /// <summary>
        /// Adds up the encoded size of each present field, checking the same flags in the same
        /// order as WriteTo; the two methods must stay in step field by field. The sum is stored in
        /// memoizedSerializedSize.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            // Once a total has been stored, it is returned as is, without walking the fields
            // again.
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasGoodsid)
            {
                // ComputeInt32Size counts the tag plus the varint. Goodsid 300 gives 1 + 2 = 3
                // bytes, while a negative value takes 1 + 10 = 11 because int32 varints are
                // sign-extended to 64 bits.
                num += CodedOutputStream.ComputeInt32Size(1, this.Goodsid);
            }
            if (this.HasGoodsname)
            {
                // A string costs tag + length varint + UTF-8 byte count; a name "abc" on field 2
                // costs 1 + 1 + 3 = 5 bytes.
                num += CodedOutputStream.ComputeStringSize(2, this.Goodsname);
            }
            if (this.HasGoodstype)
            {
                num += CodedOutputStream.ComputeInt32Size(3, this.Goodstype);
            }
            if (this.HasIngotnum)
            {
                num += CodedOutputStream.ComputeInt32Size(4, this.Ingotnum);
            }
            if (this.HasFirstgift)
            {
                num += CodedOutputStream.ComputeInt32Size(5, this.Firstgift);
            }
            if (this.HasEachgift)
            {
                num += CodedOutputStream.ComputeInt32Size(6, this.Eachgift);
            }
            if (this.HasCardday)
            {
                num += CodedOutputStream.ComputeInt32Size(7, this.Cardday);
            }
            if (this.HasRmbprice)
            {
                num += CodedOutputStream.ComputeInt32Size(8, this.Rmbprice);
            }
            if (this.HasUsdprice)
            {
                num += CodedOutputStream.ComputeInt32Size(9, this.Usdprice);
            }
            if (this.HasGroupid)
            {
                num += CodedOutputStream.ComputeInt32Size(10, this.Groupid);
            }
            if (this.HasGoodstag)
            {
                num += CodedOutputStream.ComputeInt32Size(11, this.Goodstag);
            }
            if (this.HasGoodssort)
            {
                num += CodedOutputStream.ComputeInt32Size(12, this.Goodssort);
            }
            if (this.HasBrief)
            {
                num += CodedOutputStream.ComputeStringSize(13, this.Brief);
            }
            if (this.HasIcon)
            {
                num += CodedOutputStream.ComputeStringSize(14, this.Icon);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        /// <summary>
        /// The Set methods are the only code that turns a has-flag on, and nothing in the class
        /// turns one off again.
        /// </summary>
        public void SetBrief(string value)
        {
            this.hasBrief = true;
            this.brief_ = value;
        }

        public void SetCardday(int value)
        {
            this.hasCardday = true;
            this.cardday_ = value;
        }

        public void SetEachgift(int value)
        {
            this.hasEachgift = true;
            this.eachgift_ = value;
        }

        public void SetFirstgift(int value)
        {
            this.hasFirstgift = true;
            this.firstgift_ = value;
        }

        public void SetGoodsid(int value)
        {
            this.hasGoodsid = true;
            this.goodsid_ = value;
        }

        public void SetGoodsname(string value)
        {
            this.hasGoodsname = true;
            this.goodsname_ = value;
        }

        public void SetGoodssort(int value)
        {
            this.hasGoodssort = true;
            this.goodssort_ = value;
        }

        public void SetGoodstag(int value)
        {
            this.hasGoodstag = true;
            this.goodstag_ = value;
        }

        public void SetGoodstype(int value)
        {
            this.hasGoodstype = true;
            this.goodstype_ = value;
        }

        public void SetGroupid(int value)
        {
            this.hasGroupid = true;
            this.groupid_ = value;
        }

        public void SetIcon(string value)
        {
            this.hasIcon = true;
            this.icon_ = value;
        }

        public void SetIngotnum(int value)
        {
            this.hasIngotnum = true;
            this.ingotnum_ = value;
        }

        public void SetRmbprice(int value)
        {
            this.hasRmbprice = true;
            this.rmbprice_ = value;
        }

        public void SetUsdprice(int value)
        {
            this.hasUsdprice = true;
            this.usdprice_ = value;
        }

        /// <summary>
        /// Writes each present field with its tag, in ascending field number, under the same
        /// has-flag checks SerializedSize uses.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            // The return value is discarded; the call makes sure memoizedSerializedSize is filled
            // before any bytes go out.
            this.SerializedSize();
            if (this.HasGoodsid)
            {
                output.WriteInt32(1, this.Goodsid);
            }
            if (this.HasGoodsname)
            {
                output.WriteString(2, this.Goodsname);
            }
            if (this.HasGoodstype)
            {
                output.WriteInt32(3, this.Goodstype);
            }
            if (this.HasIngotnum)
            {
                output.WriteInt32(4, this.Ingotnum);
            }
            if (this.HasFirstgift)
            {
                output.WriteInt32(5, this.Firstgift);
            }
            if (this.HasEachgift)
            {
                output.WriteInt32(6, this.Eachgift);
            }
            if (this.HasCardday)
            {
                output.WriteInt32(7, this.Cardday);
            }
            if (this.HasRmbprice)
            {
                output.WriteInt32(8, this.Rmbprice);
            }
            if (this.HasUsdprice)
            {
                output.WriteInt32(9, this.Usdprice);
            }
            if (this.HasGroupid)
            {
                output.WriteInt32(10, this.Groupid);
            }
            if (this.HasGoodstag)
            {
                output.WriteInt32(11, this.Goodstag);
            }
            if (this.HasGoodssort)
            {
                output.WriteInt32(12, this.Goodssort);
            }
            if (this.HasBrief)
            {
                // Each string is written as tag 0x6a (or 0x72 for the icon), a varint byte length,
                // then the UTF-8 bytes.
                output.WriteString(13, this.Brief);
            }
            if (this.HasIcon)
            {
                output.WriteString(14, this.Icon);
            }
        }
    }
}

namespace selnero.message
{
    using System;
    using System.Collections.Generic;
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using Google.ProtocolBuffers.Descriptors;

    /// <summary>
    /// Message with eleven optional scalar fields (ten ints plus the aim description string) and
    /// three repeated fields. The repeated fields hold Enum_Condition condition types, int
    /// condition targets and nested Msg_GMARewardInfo rewards.
    /// </summary>
    [Serializable]
    public class Msg_GMSubActivity : PacketDistributed
    {
        private bool hasId;
        private int id_ = 0;
        public const int idFieldNumber = 1;
        public const int conditionTypeFieldNumber = 2;
        /// <summary>
        /// Repeated fields have no has-flag; they count as present when Count &gt; 0. Elements keep
        /// the order in which they were added or read.
        /// </summary>
        private PopsicleList<Enum_Condition> conditionType_ = new PopsicleList<Enum_Condition>();
        public const int conditionTargetFieldNumber = 3;
        private PopsicleList<int> conditionTarget_ = new PopsicleList<int>();
        public const int roleRewardFieldNumber = 4;
        private PopsicleList<Msg_GMARewardInfo> roleReward_ = new PopsicleList<Msg_GMARewardInfo>();
        public const int maxRewardCountFieldNumber = 5;
        private bool hasMaxRewardCount;
        private int maxRewardCount_ = 0;
        public const int sortFieldNumber = 6;
        private bool hasSort;
        private int sort_ = 0;
        public const int clearTypeFieldNumber = 7;
        private bool hasClearType;
        private int clearType_ = 0;
        public const int activityTypeFieldNumber = 8;
        private bool hasActivityType;
        private int activityType_ = 0;
        public const int missFlagFieldNumber = 9;
        private bool hasMissFlag;
        private int missFlag_ = 0;
        public const int repeatReceiveFieldNumber = 10;
        private bool hasRepeatReceive;
        private int repeatReceive_ = 0;
        public const int showTipsFieldNumber = 11;
        private bool hasShowTips;
        private int showTips_ = 0;
        public const int paymentFieldNumber = 12;
        private bool hasPayment;
        private int payment_ = 0;
        public const int aimDescriptionFieldNumber = 13;
        private bool hasAimDescription;
        private string aimDescription_ = "";
        public const int kindFieldNumber = 14;
        private bool hasKind;
        private int kind_ = 0;
        /// <summary>
        /// Same cache as in Msg_GMGoodsList: -1 until SerializedSize stores a byte count.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public bool HasActivityType
        {
            get
            {
                return this.hasActivityType;
            }
        }

        public int ActivityType
        {
            get
            {
                return this.activityType_;
            }
            set
            {
                this.SetActivityType(value);
            }
        }

        public bool HasAimDescription
        {
            get
            {
                return this.hasAimDescription;
            }
        }

        public string AimDescription
        {
            get
            {
                return this.aimDescription_;
            }
            set
            {
                this.SetAimDescription(value);
            }
        }

        public bool HasClearType
        {
            get
            {
                return this.hasClearType;
            }
        }

        public int ClearType
        {
            get
            {
                return this.clearType_;
            }
            set
            {
                this.SetClearType(value);
            }
        }

        /// <summary>
        /// Callers read the list through the Lists.AsReadOnly wrapper; they append with
        /// AddConditionTarget and read one item with GetConditionTarget.
        /// </summary>
        public IList<int> conditionTargetList
        {
            get
            {
                return Lists.AsReadOnly<int>(this.conditionTarget_);
            }
        }

        /// <summary>
        /// The count reads the backing list directly instead of going through the read-only
        /// wrapper.
        /// </summary>
        public int conditionTargetCount
        {
            get
            {
                return this.conditionTarget_.Count;
            }
        }

        public IList<Enum_Condition> conditionTypeList
        {
            get
            {
                return Lists.AsReadOnly<Enum_Condition>(this.conditionType_);
            }
        }

        public int conditionTypeCount
        {
            get
            {
                return this.conditionType_.Count;
            }
        }

        public bool HasId
        {
            get
            {
                return this.hasId;
            }
        }

        public int Id
        {
            get
            {
                return this.id_;
            }
            set
            {
                this.SetId(value);
            }
        }

        public bool HasKind
        {
            get
            {
                return this.hasKind;
            }
        }

        public int Kind
        {
            get
            {
                return this.kind_;
            }
            set
            {
                this.SetKind(value);
            }
        }

        public bool HasMaxRewardCount
        {
            get
            {
                return this.hasMaxRewardCount;
            }
        }

        public int MaxRewardCount
        {
            get
            {
                return this.maxRewardCount_;
            }
            set
            {
                this.SetMaxRewardCount(value);
            }
        }

        public bool HasMissFlag
        {
            get
            {
                return this.hasMissFlag;
            }
        }

        public int MissFlag
        {
            get
            {
                return this.missFlag_;
            }
            set
            {
                this.SetMissFlag(value);
            }
        }

        public bool HasPayment
        {
            get
            {
                return this.hasPayment;
            }
        }

        public int Payment
        {
            get
            {
                return this.payment_;
            }
            set
            {
                this.SetPayment(value);
            }
        }

        public bool HasRepeatReceive
        {
            get
            {
                return this.hasRepeatReceive;
            }
        }

        public int RepeatReceive
        {
            get
            {
                return this.repeatReceive_;
            }
            set
            {
                this.SetRepeatReceive(value);
            }
        }

        public IList<Msg_GMARewardInfo> roleRewardList
        {
            get
            {
                return Lists.AsReadOnly<Msg_GMARewardInfo>(this.roleReward_);
            }
        }

        public int roleRewardCount
        {
            get
            {
                return this.roleReward_.Count;
            }
        }

        public bool HasShowTips
        {
            get
            {
                return this.hasShowTips;
            }
        }

        public int ShowTips
        {
            get
            {
                return this.showTips_;
            }
            set
            {
                this.SetShowTips(value);
            }
        }

        public bool HasSort
        {
            get
            {
                return this.hasSort;
            }
        }

        public int Sort
        {
            get
            {
                return this.sort_;
            }
            set
            {
                this.SetSort(value);
            }
        }

        /// <summary>
        /// The index must lie in 0..conditionTypeCount - 1; values come back in insertion order.
        /// </summary>
        public Enum_Condition GetConditionType(int index)
        {
            return this.conditionType_[index];
        }

        /// <summary>
        /// Appends without checking for duplicates, so a condition added twice is written twice.
        /// </summary>
        public void AddConditionType(Enum_Condition value)
        {
            this.conditionType_.Add(value);
        }

        public int GetConditionTarget(int index)
        {
            return this.conditionTarget_[index];
        }

        public void AddConditionTarget(int value)
        {
            this.conditionTarget_.Add(value);
        }

        /// <summary>
        /// The index must lie in 0..roleRewardCount - 1.
        /// </summary>
        public Msg_GMARewardInfo GetRoleReward(int index)
        {
            return this.roleReward_[index];
        }

        /// <summary>
        /// Rewards added here are checked by IsInitialized, then sized and written in the order
        /// they were added.
        /// </summary>
        public void AddRoleReward(Msg_GMARewardInfo value)
        {
            this.roleReward_.Add(value);
        }

        /// <summary>
        /// Returns true only if every nested reward reports itself initialized. An empty reward
        /// list yields true, and the scalar and other repeated fields are never checked.
        /// </summary>
        public override bool IsInitialized()
        {
            foreach (Msg_GMARewardInfo info in this.roleRewardList)
            {
                if (!info.IsInitialized())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Scalar fields overwrite and repeated fields append. Merging two inputs that each carry
        /// condition type 1 leaves two entries in conditionTypeList. _base must be a
        /// Msg_GMSubActivity.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_GMSubActivity result = (Msg_GMSubActivity)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return result;

                    case 8:
                        result.Id = input.ReadInt32();
                        break;

                    // 0x10 = (2 << 3) | 0: one varint per tag, not packed. The int is cast to
                    // Enum_Condition as is, since a C# enum cast accepts any int.
                    case 0x10:
                        result.AddConditionType((Enum_Condition)input.ReadInt32());
                        break;

                    case 0x18:
                        result.AddConditionTarget(input.ReadInt32());
                        break;

                    // 0x22 = (4 << 3) | 2 is a length-delimited nested message. A fresh
                    // Msg_GMARewardInfo is filled by ReadMessage from the nested bytes and then
                    // appended to roleReward_.
                    case 0x22:
                        Msg_GMARewardInfo reward = new Msg_GMARewardInfo();
                        input.ReadMessage(reward);
                        result.AddRoleReward(reward);
                        break;

                    // Tags 40 through 0x6a carry the same numbers as in Msg_GMGoodsList but map to
                    // different properties here, because the field numbers belong to different
                    // fields.
                    case 40:
                        result.MaxRewardCount = input.ReadInt32();
                        break;

                    case 0x30:
                        result.Sort = input.ReadInt32();
                        break;

                    case 0x38:
                        result.ClearType = input.ReadInt32();
                        break;

                    case 0x40:
                        result.ActivityType = input.ReadInt32();
                        break;

                    case 0x48:
                        result.MissFlag = input.ReadInt32();
                        break;

                    case 80:
                        result.RepeatReceive = input.ReadInt32();
                        break;

                    case 0x58:
                        result.ShowTips = input.ReadInt32();
                        break;

                    case 0x60:
                        result.Payment = input.ReadInt32();
                        break;

                    case 0x6a:
                        result.AimDescription = input.ReadString();
                        break;

                    // 0x70 = (14 << 3) | 0: field 14 is a varint int (Kind) here, whereas in
                    // Msg_GMGoodsList field 14 is a string read under tag 0x72.
                    case 0x70:
                        result.Kind = input.ReadInt32();
                        break;
                }
            }
        }

        /// <summary>
        /// Adds up sizes in the same order WriteTo writes: the id, both repeated int lists, the
        /// rewards, then fields 5 to 14, and caches the total.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasId)
            {
                num += CodedOutputStream.ComputeInt32Size(1, this.Id);
            }
            // Repeated ints are not packed, so each element costs its own varint plus its own tag.
            // For condition types 1 and 200: value bytes 1 + 2 = 3, plus 2 tag bytes, 5 in all.
            int num2 = 0;
            foreach (Enum_Condition condition in this.conditionTypeList)
            {
                num2 += CodedOutputStream.ComputeInt32SizeNoTag((int)condition);
            }
            num += num2;
            // Adds one byte per element, because the tags for fields 2 and 3 (0x10, 0x18) each fit
            // in a single byte. This matches WriteTo calling WriteInt32 once per element.
            num += this.conditionType_.Count;
            int num3 = 0;
            foreach (int num4 in this.conditionTargetList)
            {
                num3 += CodedOutputStream.ComputeInt32SizeNoTag(num4);
            }
            num += num3;
            num += this.conditionTarget_.Count;
            foreach (Msg_GMARewardInfo info in this.roleRewardList)
            {
                int serializedSize = info.SerializedSize();
                // Each reward costs its one-byte tag for field 4, a varint holding its length, and
                // the length itself; a 10-byte reward adds 1 + 1 + 10 = 12. WriteTo asks the
                // reward for its size again for the prefix, so both figures must agree.
                num += CodedOutputStream.ComputeTagSize(4) + CodedOutputStream.ComputeRawVarint32Size((uint)serializedSize) + serializedSize;
            }
            if (this.HasMaxRewardCount)
            {
                num += CodedOutputStream.ComputeInt32Size(5, this.MaxRewardCount);
            }
            if (this.HasSort)
            {
                num += CodedOutputStream.ComputeInt32Size(6, this.Sort);
            }
            if (this.HasClearType)
            {
                num += CodedOutputStream.ComputeInt32Size(7, this.ClearType);
            }
            if (this.HasActivityType)
            {
                num += CodedOutputStream.ComputeInt32Size(8, this.ActivityType);
            }
            if (this.HasMissFlag)
            {
                num += CodedOutputStream.ComputeInt32Size(9, this.MissFlag);
            }
            if (this.HasRepeatReceive)
            {
                num += CodedOutputStream.ComputeInt32Size(10, this.RepeatReceive);
            }
            if (this.HasShowTips)
            {
                num += CodedOutputStream.ComputeInt32Size(11, this.ShowTips);
            }
            if (this.HasPayment)
            {
                num += CodedOutputStream.ComputeInt32Size(12, this.Payment);
            }
            if (this.HasAimDescription)
            {
                num += CodedOutputStream.ComputeStringSize(13, this.AimDescription);
            }
            if (this.HasKind)
            {
                num += CodedOutputStream.ComputeInt32Size(14, this.Kind);
            }
            // The stored total is what later calls return without walking the lists again.
            this.memoizedSerializedSize = num;
            return num;
        }

        /// <summary>
        /// As in Msg_GMGoodsList, each Set method raises its field's has-flag. The repeated fields
        /// have no setter and grow only through the Add methods.
        /// </summary>
        public void SetActivityType(int value)
        {
            this.hasActivityType = true;
            this.activityType_ = value;
        }

        public void SetAimDescription(string value)
        {
            this.hasAimDescription = true;
            this.aimDescription_ = value;
        }

        public void SetClearType(int value)
        {
            this.hasClearType = true;
            this.clearType_ = value;
        }

        public void SetId(int value)
        {
            this.hasId = true;
            this.id_ = value;
        }

        public void SetKind(int value)
        {
            this.hasKind = true;
            this.kind_ = value;
        }

        public void SetMaxRewardCount(int value)
        {
            this.hasMaxRewardCount = true;
            this.maxRewardCount_ = value;
        }

        public void SetMissFlag(int value)
        {
            this.hasMissFlag = true;
            this.missFlag_ = value;
        }

        public void SetPayment(int value)
        {
            this.hasPayment = true;
            this.payment_ = value;
        }

        public void SetRepeatReceive(int value)
        {
            this.hasRepeatReceive = true;
            this.repeatReceive_ = value;
        }

        public void SetShowTips(int value)
        {
            this.hasShowTips = true;
            this.showTips_ = value;
        }

        public void SetSort(int value)
        {
            this.hasSort = true;
            this.sort_ = value;
        }

        /// <summary>
        /// Writes the id, then every condition type, every condition target and every reward, then
        /// fields 5 to 14. This is ascending field-number order and matches SerializedSize.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            // Computes this message's total before writing starts; the loop inside also calls
            // SerializedSize on each reward. The return value is not used.
            this.SerializedSize();
            if (this.HasId)
            {
                output.WriteInt32(1, this.Id);
            }
            // An empty list writes nothing. Otherwise each element gets its own tag 0x10, so three
            // conditions produce three tag-value pairs.
            if (this.conditionType_.Count > 0)
            {
                foreach (Enum_Condition condition in this.conditionTypeList)
                {
                    output.WriteInt32(2, (int)condition);
                }
            }
            // Same unpacked form as the condition types, with tag 0x18 before each target value.
            if (this.conditionTarget_.Count > 0)
            {
                foreach (int num in this.conditionTargetList)
                {
                    output.WriteInt32(3, num);
                }
            }
            foreach (Msg_GMARewardInfo info in this.roleRewardList)
            {
                // Each nested reward is framed here: a field-4 tag with wire type LengthDelimited,
                // the reward's byte length as a varint, then the reward's own WriteTo. The length
                // written must equal the number of bytes that WriteTo then emits.
                output.WriteTag(4, WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint)info.SerializedSize());
                info.WriteTo(output);
            }
            if (this.HasMaxRewardCount)
            {
                output.WriteInt32(5, this.MaxRewardCount);
            }
            if (this.HasSort)
            {
                output.WriteInt32(6, this.Sort);
            }
            if (this.HasClearType)
            {
                output.WriteInt32(7, this.ClearType);
            }
            if (this.HasActivityType)
            {
                output.WriteInt32(8, this.ActivityType);
            }
            if (this.HasMissFlag)
            {
                output.WriteInt32(9, this.MissFlag);
            }
            if (this.HasRepeatReceive)
            {
                output.WriteInt32(10, this.RepeatReceive);
            }
            if (this.HasShowTips)
            {
                output.WriteInt32(11, this.ShowTips);
            }
            if (this.HasPayment)
            {
                output.WriteInt32(12, this.Payment);
            }
            // The aim description goes out as tag 0x6a with a length prefix, in the same form as
            // the strings in Msg_GMGoodsList.
            if (this.HasAimDescription)
            {
                output.WriteString(13, this.AimDescription);
            }
            if (this.HasKind)
            {
                output.WriteInt32(14, this.Kind);
            }
        }
    }
}
