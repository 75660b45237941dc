/*
 * Holds eight optional numeric fields, seven 32-bit and one 64-bit, and converts them to and from
 * the protocol buffer wire format through the PacketDistributed overrides. Each setter stores a
 * value and raises its presence flag. SerializedSize, WriteTo and MergeFrom all check those flags,
 * so a field that was never set is neither counted nor written. SerializedSize caches its total in
 * memoizedSerializedSize on the first call. MergeFrom fills an instance passed in by the caller
 * rather than creating one, and reads tags until the input yields tag 0.
 */
namespace selnero.message
{
    using System;
    
    /// <summary>
    /// SerializedSize, WriteTo and MergeFrom use the field numbers 1 to 8 as literals and never
    /// read the FieldNumber constants, so changing a constant alone does not change the encoding.
    /// </summary>
    [Serializable]
    public class GCAASynch : PacketDistributed
    {
        /// <summary>
        /// There is one presence flag per field. Each starts false and becomes true only through
        /// the matching Set method or property setter, and nothing here clears it. A field set to 0
        /// is therefore still encoded, while an unset field holding the same 0 is skipped.
        /// </summary>
        private bool hasCorrectnum;
        private bool hasSumnum;
        private bool hasMoney;
        private bool hasExp;
        private bool hasGuid;
        private bool hasQuestionid;
        private bool hasRemove;
        private bool hasFindout;
        /// <summary>
        /// Backing values default to 0, and the getters return 0 for a field that was never set or
        /// received, so only the Has property tells the two apart.
        /// </summary>
        private int correctnum_ = 0;
        public const int correctnumFieldNumber = 1;
        private int sumnum_ = 0;
        public const int sumnumFieldNumber = 2;
        private int money_ = 0;
        public const int moneyFieldNumber = 3;
        private int exp_ = 0;
        public const int expFieldNumber = 4;
        /// <summary>
        /// This is the only 64-bit field. It is sized with ComputeInt64Size, written with
        /// WriteInt64 and read with ReadInt64, where the other seven fields use the Int32 calls.
        /// </summary>
        private long guid_ = 0L;
        public const int guidFieldNumber = 5;
        private int questionid_ = 0;
        public const int questionidFieldNumber = 6;
        private int remove_ = 0;
        public const int removeFieldNumber = 7;
        private int findout_ = 0;
        public const int findoutFieldNumber = 8;
        /// <summary>
        /// A value of -1 means the size has not been computed yet. SerializedSize stores its first
        /// result here and returns that stored value on every later call without looking at the
        /// fields again.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public bool HasCorrectnum
        {
            get
            {
                return this.hasCorrectnum;
            }
        }

        public int Correctnum
        {
            get
            {
                return this.correctnum_;
            }
            set
            {
                this.SetCorrectnum(value);
            }
        }

        /// <summary>
        /// Every setter follows this pattern, and the property setter forwards here. Because the
        /// flag is raised together with the value, MergeFrom's property assignments count as
        /// present fields.
        /// </summary>
        public void SetCorrectnum(int value)
        {
            this.hasCorrectnum = true;
            this.correctnum_ = value;
        }

        public bool HasSumnum
        {
            get
            {
                return this.hasSumnum;
            }
        }

        public int Sumnum
        {
            get
            {
                return this.sumnum_;
            }
            set
            {
                this.SetSumnum(value);
            }
        }

        public void SetSumnum(int value)
        {
            this.hasSumnum = true;
            this.sumnum_ = value;
        }

        public bool HasMoney
        {
            get
            {
                return this.hasMoney;
            }
        }

        public int Money
        {
            get
            {
                return this.money_;
            }
            set
            {
                this.SetMoney(value);
            }
        }

        public void SetMoney(int value)
        {
            this.hasMoney = true;
            this.money_ = value;
        }

        public bool HasExp
        {
            get
            {
                return this.hasExp;
            }
        }

        public int Exp
        {
            get
            {
                return this.exp_;
            }
            set
            {
                this.SetExp(value);
            }
        }

        public void SetExp(int value)
        {
            this.hasExp = true;
            this.exp_ = value;
        }

        public bool HasGuid
        {
            get
            {
                return this.hasGuid;
            }
        }

        public long Guid
        {
            get
            {
                return this.guid_;
            }
            set
            {
                this.SetGuid(value);
            }
        }

        public void SetGuid(long value)
        {
            this.hasGuid = true;
            this.guid_ = value;
        }

        public bool HasQuestionid
        {
            get
            {
                return this.hasQuestionid;
            }
        }

        public int Questionid
        {
            get
            {
                return this.questionid_;
            }
            set
            {
                this.SetQuestionid(value);
            }
        }

        public void SetQuestionid(int value)
        {
            this.hasQuestionid = true;
            this.questionid_ = value;
        }

        public bool HasRemove
        {
            get
            {
                return this.hasRemove;
            }
        }

        public int Remove
        {
            get
            {
                return this.remove_;
            }
            set
            {
                this.SetRemove(value);
            }
        }

        public void SetRemove(int value)
        {
            this.hasRemove = true;
            this.remove_ = value;
        }

        public bool HasFindout
        {
            get
            {
                return this.hasFindout;
            }
        }

        public int Findout
        {
            get
            {
                return this.findout_;
            }
            set
            {
                this.SetFindout(value);
            }
        }

        public void SetFindout(int value)
        {
            this.hasFindout = true;
            this.findout_ = value;
        }

        /// <summary>
        /// For each present field, this adds the bytes of its tag plus its varint value. For
        /// example, Correctnum = 5 and Sumnum = 300 with nothing else set gives (1 + 1) + (1 + 2) =
        /// 5 bytes. A negative int32 is encoded as ten varint bytes, so Money = -1 alone gives 11.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasCorrectnum)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.Correctnum);
            }
            if (this.HasSumnum)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, this.Sumnum);
            }
            if (this.HasMoney)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, this.Money);
            }
            if (this.HasExp)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, this.Exp);
            }
            if (this.HasGuid)
            {
                // A 64-bit value uses up to ten varint bytes. Guid = 0 costs 2 bytes: one for tag
                // 40 and one for the value.
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(5, this.Guid);
            }
            if (this.HasQuestionid)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, this.Questionid);
            }
            if (this.HasRemove)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(7, this.Remove);
            }
            if (this.HasFindout)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(8, this.Findout);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        /// <summary>
        /// Writes the present fields in ascending field number, each as a tag followed by its
        /// varint, which matches the byte count SerializedSize adds up.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasCorrectnum)
            {
                output.WriteInt32(1, this.Correctnum);
            }
            if (this.HasSumnum)
            {
                output.WriteInt32(2, this.Sumnum);
            }
            if (this.HasMoney)
            {
                output.WriteInt32(3, this.Money);
            }
            if (this.HasExp)
            {
                output.WriteInt32(4, this.Exp);
            }
            if (this.HasGuid)
            {
                output.WriteInt64(5, this.Guid);
            }
            if (this.HasQuestionid)
            {
                output.WriteInt32(6, this.Questionid);
            }
            if (this.HasRemove)
            {
                output.WriteInt32(7, this.Remove);
            }
            if (this.HasFindout)
            {
                output.WriteInt32(8, this.Findout);
            }
        }

        /// <summary>
        /// Reads into the object passed as _base, which must be a GCAASynch or the cast throws.
        /// Fields absent from the input keep whatever that object already held, and a field that
        /// appears twice ends with its last value.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            GCAASynch result = (GCAASynch)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return result;
                    // A tag is the field number times 8 plus the wire type. All eight fields are
                    // varints (wire type 0), so tags 8 through 64 map to fields 1 through 8; for
                    // example, 24 = 3 × 8 + 0 is Money.
                    case 8:
                        result.Correctnum = input.ReadInt32();
                        break;
                    case 16:
                        result.Sumnum = input.ReadInt32();
                        break;
                    case 24:
                        result.Money = input.ReadInt32();
                        break;
                    case 32:
                        result.Exp = input.ReadInt32();
                        break;
                    case 40:
                        result.Guid = input.ReadInt64();
                        break;
                    case 48:
                        result.Questionid = input.ReadInt32();
                        break;
                    case 56:
                        result.Remove = input.ReadInt32();
                        break;
                    case 64:
                        result.Findout = input.ReadInt32();
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true unconditionally, because there are no nested messages here whose state
        /// would need checking.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
