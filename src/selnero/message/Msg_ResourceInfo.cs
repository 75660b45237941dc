/*
 * Carries one row of eight optional protobuf fields, a string name followed by seven int32 values,
 * and converts it to and from the wire format with Google.ProtocolBuffers. Each field is a value
 * plus a presence flag that its setter raises. SerializedSize counts and caches the bytes of the
 * flagged fields, and WriteTo writes them in field order. MergeFrom reads tags until the end of
 * input and assigns them onto the message passed in. Here the string is field 1, so its tag is 10
 * rather than 18.
 */
using System;

using Google.ProtocolBuffers;

namespace selnero.message
{
    /// <summary>
    /// 资源找回
    /// </summary>
    [System.Serializable]
    public  class Msg_ResourceInfo : PacketDistributed
    {
        #region property
        /// <summary>
        /// Field 1 is the length-delimited name, so its wire tag is 1 &lt;&lt; 3 | 2 = 10.
        /// </summary>
        public const int nameFieldNumber = 1;
        /// <summary>
        /// Stays false until SetName runs. The size, write and read paths all depend on this flag.
        /// </summary>
        private bool hasName = false;
        private string name_ = "";
        //资源id
        public const int idFieldNumber = 2;
        private bool hasId = false;
        /// <summary>
        /// Int32 fields 2 through 8 all share this shape: a default of 0 and a flag that decides
        /// whether the value is encoded.
        /// </summary>
        private int id_ = 0;
        //金币奖励
        public const int goldPackageFieldNumber = 3;
        private bool hasGoldPackage = false;
        private int goldPackage_ = 0;
        //仙盟资金奖励
        public const int moneyPackageFieldNumber = 4;
        private bool hasMoneyPackage = false;
        private int moneyPackage_ = 0;
        //剩余资源找回次数
        public const int remainNumFieldNumber = 5;
        private bool hasRemainNum = false;
        /// <summary>
        /// Stored as received; nothing here bounds or decrements it.
        /// </summary>
        private int remainNum_ = 0;
        //花费金币
        public const int costGoldFieldNumber = 6;
        private bool hasCostGold = false;
        private int costGold_ = 0;
        //花费资金
        public const int costMoneyFieldNumber = 7;
        private bool hasCostMoney = false;
        private int costMoney_ = 0;
        //开启所需等级
        public const int needlvFieldNumber = 8;
        private bool hasNeedlv = false;
        /// <summary>
        /// This is the last field, number 8. Its tag, 64, still takes one byte because every field
        /// number here is below 16.
        /// </summary>
        private int needlv_ = 0;
        public bool HasName
        {
            get { return hasName; }
        }
        public string Name
        {
            get { return name_; }
            set { SetName(value); }
        }
        /// <summary>
        /// Stores the reference as given. Assigning "" still marks the field present and costs two
        /// bytes on the wire: the tag plus a zero length prefix.
        /// </summary>
        public void SetName(string value)
        {
            hasName = true;
            name_ = value;
        }
        public bool HasId
        {
            get { return hasId; }
        }
        public int Id
        {
            get { return id_; }
            set { SetId(value); }
        }
        public void SetId(int value)
        {
            hasId = true;
            id_ = value;
        }
        public bool HasGoldPackage
        {
            get { return hasGoldPackage; }
        }
        public int GoldPackage
        {
            get { return goldPackage_; }
            set { SetGoldPackage(value); }
        }
        public void SetGoldPackage(int value)
        {
            hasGoldPackage = true;
            goldPackage_ = value;
        }
        public bool HasMoneyPackage
        {
            get { return hasMoneyPackage; }
        }
        public int MoneyPackage
        {
            get { return moneyPackage_; }
            set { SetMoneyPackage(value); }
        }
        public void SetMoneyPackage(int value)
        {
            hasMoneyPackage = true;
            moneyPackage_ = value;
        }
        public bool HasRemainNum
        {
            get { return hasRemainNum; }
        }
        public int RemainNum
        {
            get { return remainNum_; }
            set { SetRemainNum(value); }
        }

        /// <summary>
        /// Setting 0 raises the flag, so a zero count is sent explicitly rather than left out.
        /// </summary>
        public void SetRemainNum(int value)
        {
            hasRemainNum = true;
            remainNum_ = value;
        }
        public bool HasCostGold
        {
            get { return hasCostGold; }
        }

        public int CostGold
        {
            get { return costGold_; }
            set { SetCostGold(value); }
        }

        public void SetCostGold(int value)
        {
            hasCostGold = true;
            costGold_ = value;
        }
        public bool HasCostMoney
        {
            get { return hasCostMoney; }
        }
        public int CostMoney
        {
            get { return costMoney_; }
            set { SetCostMoney(value); }
        }

        public void SetCostMoney(int value)
        {
            hasCostMoney = true;
            costMoney_ = value;
        }
        public bool HasNeedlv
        {
            get { return hasNeedlv; }
        }
        public int Needlv
        {
            get { return needlv_; }
            set { SetNeedlv(value); }
        }

        public void SetNeedlv(int value)
        {
            hasNeedlv = true;
            needlv_ = value;
        }

        /// <summary>
        /// A value of -1 marks the size as not yet computed. The first SerializedSize call stores
        /// the real count here, and later calls return it unchanged.
        /// </summary>
        private int memoizedSerializedSize = -1;
        #endregion

        #region  Serializer
        /// <summary>
        /// For example, Name = "ab", Id = 3 and CostGold = 200 give 4 + 2 + 3 = 9 bytes, because
        /// 200 needs a two-byte varint.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;
            size = 0;
            if (HasName)
            {
                // Field 1 is the string, so its size is the tag plus a length prefix plus the
                // UTF-8 bytes.
                size += CodedOutputStream.ComputeStringSize(1, Name);
            }
            if (HasId)
            {
                size += CodedOutputStream.ComputeInt32Size(2, Id);
            }
            if (HasGoldPackage)
            {
                size += CodedOutputStream.ComputeInt32Size(3, GoldPackage);
            }
            if (HasMoneyPackage)
            {
                size += CodedOutputStream.ComputeInt32Size(4, MoneyPackage);
            }
            if (HasRemainNum)
            {
                size += CodedOutputStream.ComputeInt32Size(5, RemainNum);
            }
            if (HasCostGold)
            {
                size += CodedOutputStream.ComputeInt32Size(6, CostGold);
            }
            if (HasCostMoney)
            {
                size += CodedOutputStream.ComputeInt32Size(7, CostMoney);
            }
            if (HasNeedlv)
            {
                // A negative int32 costs ten bytes after the tag, because it is sign-extended to
                // 64 bits.
                size += CodedOutputStream.ComputeInt32Size(8, Needlv);
            }
   
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// 写至流
        /// </summary>
        /// <param name="output"></param>
        public override void WriteTo(CodedOutputStream output)
        {
            // Fills the size cache before writing.
            int size = SerializedSize();
            // Writes the flagged fields in the same order that SerializedSize counts them.
            if (HasName)
            {
                output.WriteString(1, Name);
            }
            if (HasId)
            {
                output.WriteInt32(2, Id);
            }
            if (HasGoldPackage)
            {
                output.WriteInt32(3, GoldPackage);
            }
            if (HasMoneyPackage)
            {
                output.WriteInt32(4, MoneyPackage);
            }
            if (HasRemainNum)
            {
                output.WriteInt32(5, RemainNum);
            }
            if (HasCostGold)
            {
                output.WriteInt32(6, CostGold);
            }
            if (HasCostMoney)
            {
                output.WriteInt32(7, CostMoney);
            }
            if (HasNeedlv)
            {
                output.WriteInt32(8, Needlv);
            }
        }

        /// <summary>
        /// 从流反序列化
        /// </summary>
        /// <param name="input"></param>
        /// <param name="_base"></param>
        /// <returns></returns>
        public override PacketDistributed 
            MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // Fills _base and returns it. An object of another message type makes this cast throw
            // InvalidCastException.
            Msg_ResourceInfo _target_ = (Msg_ResourceInfo)_base;

            while (true)
            {
                // Each pass of the loop reads one tag and assigns at most one field.
                uint tag = input.ReadTag();
                switch (tag)
                {
                    // A tag of 0 means the input is exhausted and ends the loop.
                    case 0:
                        return _target_;

                    // 10 = 1 << 3 | 2, which is field 1 length-delimited. The tags 16 through 64
                    // below are fields 2 through 8 as varints, in steps of 8.
                    case 10:
                        {
                            _target_.Name = input.ReadString();
                            break;
                        }
                    case 16:
                        {
                            _target_.Id = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            _target_.GoldPackage = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            _target_.MoneyPackage = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            _target_.RemainNum = input.ReadInt32();
                            break;
                        }
                    case 48:
                        {
                            _target_.CostGold = input.ReadInt32();
                            break;
                        }
                    case 56:
                        {
                            _target_.CostMoney = input.ReadInt32();
                            break;
                        }
                    case 64:
                        {
                            _target_.Needlv = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// No field is required, so this method reports true unconditionally.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion

    }
}
