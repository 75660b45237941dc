/*
 * Protobuf message that pairs a slot index with a skill id, stored as int32 fields 1 and 2.
 * Setters mark each field present, and SerializedSize and WriteTo count and write only the present
 * fields. MergeFrom applies decoded fields through those same setters, so they become present.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using NET;

namespace selnero.message
{
    [global::System.Serializable]
    public class Msg_ChangeSkillInfo : PacketDistributed
    {
        #region Fields
        public const int indexFieldNumber = 1;
        private bool hasIndex;
        
        public const int skillIdFieldNumber = 2;
        private bool hasSkillId;
        #endregion
        
        #region Properties
        public bool HasIndex
        {
            get { return hasIndex; }
        }
        /// <summary>
        /// Index takes any int with no range check. Setting it to 0 still flags it, so the zero is
        /// written.
        /// </summary>
        public int Index
        {
            get { return index_; }
            set
            {
                SetIndex(value);
            }
        }
        public void SetIndex(int value)
        {
            hasIndex = true;
            index_ = value;
        }

        public bool HasSkillId
        {
            get { return hasSkillId; }
        }
        /// <summary>
        /// SkillId follows the same pattern as Index; a negative value encodes as a 10-byte varint.
        /// </summary>
        public int SkillId
        {
            get { return skillId_; }
            set
            {
                SetSkillId(value);
            }
        }
        public void SetSkillId(int value)
        {
            hasSkillId = true;
            skillId_ = value;
        }

        #endregion
        #region Constructors
        public Msg_ChangeSkillInfo()
        {
        }
        #endregion
        
        #region Private Members
        int index_ = default(int);
        int skillId_ = default(int);
        
        #region Serialization
        int memoizedSerializedSize = -1;
        /// <summary>
        /// Counts tag and varint bytes for the present fields. For example, Index = 2 and SkillId =
        /// 1001 give (1+1)+(1+2) = 5. The total is kept in memoizedSerializedSize and reused on
        /// later calls.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasIndex)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Index);
            }
            if (HasSkillId)
            {
                size += CodedOutputStream.ComputeInt32Size(2, SkillId);
            }
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// Writes Index before SkillId, and only the fields whose has flag is set.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasIndex)
            {
                output.WriteInt32(1, Index);
            }
            if (HasSkillId)
            {
                output.WriteInt32(2, SkillId);
            }
        }
        #endregion

        #region Mergin
        /// <summary>
        /// Loops over tags until a 0 tag and writes the values into _base, which must be a
        /// Msg_ChangeSkillInfo. Tag 8 is field 1 as a varint (1*8+0), and tag 16 is field 2 as a
        /// varint (2*8+0). A repeated field keeps the last value read.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_ChangeSkillInfo builder = (Msg_ChangeSkillInfo)_base;
            uint tag = 0;
            while (true)
            {
                var ret = input.ReadTag();
                tag = ret;
                if (tag == 0)
                {
                    return builder;
                }
                switch (tag)
                {
                    case 8:
                        {
                            builder.Index = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            builder.SkillId = input.ReadInt32();
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// With no required fields, this always returns true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
        #endregion
    }

}
