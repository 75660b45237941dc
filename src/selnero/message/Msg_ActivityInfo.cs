/*
 * Encodes an activity record in protocol buffer wire format, with int32 fields 1 to 4 and 9,
 * string fields 5 to 7, and a repeated int32 field 8. Each scalar carries a has-flag that its
 * setter raises. SerializedSize and WriteTo walk the fields in number order and include only
 * flagged scalars plus every element of the repeated list. The size is summed once and cached.
 * MergeFrom reads tags from a stream into the instance passed as _base, overwriting scalars and
 * appending list elements, until ReadTag returns 0.
 */
namespace selnero.message
{
    using System;
    using System.Collections.Generic;
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using Google.ProtocolBuffers.Descriptors;

    [Serializable]
    public class Msg_ActivityInfo : PacketDistributed
    {
        public const int typeFieldNumber = 1;
        private bool hasType;
        private int type_ = 0;
        public const int haveRewardFieldNumber = 2;
        private bool hasHaveReward;
        private int haveReward_ = 0;
        public const int startTimeFieldNumber = 3;
        private bool hasStartTime;
        private int startTime_ = 0;
        public const int endTimeFieldNumber = 4;
        private bool hasEndTime;
        private int endTime_ = 0;
        public const int actNameFieldNumber = 5;
        private bool hasActName;
        /// <summary>
        /// Strings default to empty and count as absent until set; setting an empty string still
        /// marks the field present and writes it.
        /// </summary>
        private string actName_ = "";
        public const int tagNameFieldNumber = 6;
        private bool hasTagName;
        private string tagName_ = "";
        public const int actDescriptionFieldNumber = 7;
        private bool hasActDescription;
        private string actDescription_ = "";
        public const int extFieldNumber = 8;
        /// <summary>
        /// Repeated field 8, kept in insertion order; within this class AddExt is the only way to
        /// add to it.
        /// </summary>
        private PopsicleList<int> ext_ = new PopsicleList<int>();
        public const int kindFieldNumber = 9;
        private bool hasKind;
        private int kind_ = 0;
        /// <summary>
        /// -1 until the first SerializedSize call, which stores its total here for reuse.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public void AddExt(int value)
        {
            this.ext_.Add(value);
        }

        public override int SerializedSize()
        {
            int memoizedSerializedSize = this.memoizedSerializedSize;
            if (memoizedSerializedSize != -1)
            {
                return memoizedSerializedSize;
            }
            memoizedSerializedSize = 0;
            if (this.HasType)
            {
                // A Type of 1 costs 2 bytes: the tag 0x08 and one varint byte.
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(1, this.Type);
            }
            if (this.HasHaveReward)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(2, this.HaveReward);
            }
            if (this.HasStartTime)
            {
                // Int32 values use plain varints, so a StartTime of 1,000,000 needs 3 bytes, 4
                // with its tag.
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(3, this.StartTime);
            }
            if (this.HasEndTime)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(4, this.EndTime);
            }
            if (this.HasActName)
            {
                // Tag byte, then length prefix, then the string's UTF-8 bytes: a 10-character
                // ASCII name costs 1 + 1 + 10 = 12.
                memoizedSerializedSize += CodedOutputStream.ComputeStringSize(5, this.ActName);
            }
            if (this.HasTagName)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeStringSize(6, this.TagName);
            }
            if (this.HasActDescription)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeStringSize(7, this.ActDescription);
            }
            // num2 collects the untagged varint size of each ext value, so [5, 300] gives 1 + 2 =
            // 3; a negative value takes 10.
            int num2 = 0;
            using (IEnumerator<int> enumerator = this.extList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    num2 += CodedOutputStream.ComputeInt32SizeNoTag(current);
                }
            }
            memoizedSerializedSize += num2;
            // Each element is written with its own one-byte tag 0x40, so [5, 300] adds 2 more, 5
            // bytes in all.
            memoizedSerializedSize += 1 * this.ext_.Count;
            if (this.HasKind)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(9, this.Kind);
            }
            this.memoizedSerializedSize = memoizedSerializedSize;
            return memoizedSerializedSize;
        }

        /// <summary>
        /// Presence is set even for an empty string, so it will be written as a zero-length field.
        /// </summary>
        public void SetActDescription(string value)
        {
            this.hasActDescription = true;
            this.actDescription_ = value;
        }

        public void SetActName(string value)
        {
            this.hasActName = true;
            this.actName_ = value;
        }

        /// <summary>
        /// Every Set method and its matching property setter record presence before storing, so
        /// setting 0 still writes the field.
        /// </summary>
        public void SetEndTime(int value)
        {
            this.hasEndTime = true;
            this.endTime_ = value;
        }

        public void SetHaveReward(int value)
        {
            this.hasHaveReward = true;
            this.haveReward_ = value;
        }

        public void SetKind(int value)
        {
            this.hasKind = true;
            this.kind_ = value;
        }

        public void SetStartTime(int value)
        {
            this.hasStartTime = true;
            this.startTime_ = value;
        }

        public void SetTagName(string value)
        {
            this.hasTagName = true;
            this.tagName_ = value;
        }

        public void SetType(int value)
        {
            this.hasType = true;
            this.type_ = value;
        }

        public bool HasActDescription
        {
            get
            {
                return this.hasActDescription;
            }
        }

        public string ActDescription
        {
            get
            {
                return this.actDescription_;
            }
            set
            {
                this.SetActDescription(value);
            }
        }

        public bool HasActName
        {
            get
            {
                return this.hasActName;
            }
        }

        public string ActName
        {
            get
            {
                return this.actName_;
            }
            set
            {
                this.SetActName(value);
            }
        }

        public bool HasEndTime
        {
            get
            {
                return this.hasEndTime;
            }
        }

        public int EndTime
        {
            get
            {
                return this.endTime_;
            }
            set
            {
                this.SetEndTime(value);
            }
        }

        public bool HasHaveReward
        {
            get
            {
                return this.hasHaveReward;
            }
        }

        public int HaveReward
        {
            get
            {
                return this.haveReward_;
            }
            set
            {
                this.SetHaveReward(value);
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

        public bool HasStartTime
        {
            get
            {
                return this.hasStartTime;
            }
        }

        public int StartTime
        {
            get
            {
                return this.startTime_;
            }
            set
            {
                this.SetStartTime(value);
            }
        }

        public bool HasTagName
        {
            get
            {
                return this.hasTagName;
            }
        }

        public string TagName
        {
            get
            {
                return this.tagName_;
            }
            set
            {
                this.SetTagName(value);
            }
        }

        public bool HasType
        {
            get
            {
                return this.hasType;
            }
        }

        public int Type
        {
            get
            {
                return this.type_;
            }
            set
            {
                this.SetType(value);
            }
        }

        public IList<int> extList
        {
            get
            {
                // Read-only wrapper over ext_, so outside code cannot change the list through it.
                return Lists.AsReadOnly<int>(this.ext_);
            }
        }

        public int extCount
        {
            get
            {
                return this.ext_.Count;
            }
        }

        public int GetExt(int index)
        {
            // Indexes ext_ directly, with no range check of its own.
            return this.ext_[index];
        }

        public override void WriteTo(CodedOutputStream output)
        {
            // Fills the size cache before any field is written.
            int serializedSize = this.SerializedSize();
            if (this.HasType)
            {
                output.WriteInt32(1, this.Type);
            }
            if (this.HasHaveReward)
            {
                output.WriteInt32(2, this.HaveReward);
            }
            if (this.HasStartTime)
            {
                output.WriteInt32(3, this.StartTime);
            }
            if (this.HasEndTime)
            {
                output.WriteInt32(4, this.EndTime);
            }
            // Strings are written as tag, length prefix, then UTF-8 bytes, matching the
            // ComputeStringSize terms above.
            if (this.HasActName)
            {
                output.WriteString(5, this.ActName);
            }
            if (this.HasTagName)
            {
                output.WriteString(6, this.TagName);
            }
            if (this.HasActDescription)
            {
                output.WriteString(7, this.ActDescription);
            }
            // Field 8 goes out unpacked, one tag and varint per element, between field 7 and field
            // 9 to keep number order.
            if (this.ext_.Count > 0)
            {
                using (IEnumerator<int> enumerator = this.extList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        int current = enumerator.Current;
                        output.WriteInt32(8, current);
                    }
                }
            }
            if (this.HasKind)
            {
                output.WriteInt32(9, this.Kind);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // A different message type throws InvalidCastException; decoded values land in _base,
            // not in this instance.
            Msg_ActivityInfo builder = (Msg_ActivityInfo)_base;
            while (true)
            {
                uint num = input.ReadTag();
                switch (num)
                {
                    // ReadTag yields 0 at end of input, which ends the loop and returns _base.
                    case 0:
                        return builder;

                    // Each tag is the field number shifted left three bits plus the wire type, so
                    // 8, 0x10, 0x18 and 0x20 are fields 1 to 4 as varints.
                    case 8:
                        builder.Type = input.ReadInt32();
                        break;

                    case 0x10:
                        builder.HaveReward = input.ReadInt32();
                        break;

                    case 0x18:
                        builder.StartTime = input.ReadInt32();
                        break;

                    case 0x20:
                        builder.EndTime = input.ReadInt32();
                        break;

                    // 0x2a, 50 (0x32) and 0x3a are fields 5, 6 and 7 with wire type 2,
                    // length-delimited strings.
                    case 0x2a:
                        builder.ActName = input.ReadString();
                        break;

                    case 50:
                        builder.TagName = input.ReadString();
                        break;

                    case 0x3a:
                        builder.ActDescription = input.ReadString();
                        break;

                    // 0x40 is field 8 as a varint; each occurrence appends, so merging twice keeps
                    // both sets of values.
                    case 0x40:
                        builder.AddExt(input.ReadInt32());
                        break;

                    // 0x48 is field 9 as a varint; as with other scalars, the last occurrence read
                    // wins.
                    case 0x48:
                        builder.Kind = input.ReadInt32();
                        break;
                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// No field is required, so this returns true for any state.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
