/*
 * Carries three optional int32 fields, CharId, CharType and SkillId, encoded as protocol buffers
 * fields 1 to 3. Each setter raises a presence flag, and SerializedSize and WriteTo handle only
 * flagged fields. SerializedSize caches its total, and MergeFrom fills a supplied instance from
 * the stream until ReadTag returns 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
    [Serializable]
    public class GCSkillCDStart : PacketDistributed
    {

    #region Member Variables
        /// <summary>
        /// Field numbers 1 to 3 match the literals used when sizing and writing and the MergeFrom
        /// tags 8, 16 and 24.
        /// </summary>
        public const int charIdFieldNumber = 1;
        private bool hasCharId;
        private int charId_ = 0;
        public const int charTypeFieldNumber = 2;
        private bool hasCharType;
        private int charType_ = 0;
        public const int skillIdFieldNumber = 3;
        private bool hasSkillId;
        private int skillId_ = 0;
    private int memoizedSerializedSize = -1;
    #endregion

        public bool HasCharId { 
            get{return hasCharId;} 
        }
        public int CharId { 
            get{return charId_;}
            set{SetCharId(value);}
        }
        public void SetCharId(int value) {
            hasCharId = true;
            charId_ = value;
        }

        public bool HasCharType { 
            get{return hasCharType;} 
        }
        public int CharType { 
            get{return charType_;}
            set{SetCharType(value);}
        }
        public void SetCharType(int value) {
            hasCharType = true;
            charType_ = value;
        }

        public bool HasSkillId { 
            get{return hasSkillId;} 
        }
        public int SkillId { 
            get{return skillId_;}
            set{SetSkillId(value);}
        }
        public void SetSkillId(int value) {
            hasSkillId = true;
            skillId_ = value;
        }
    /// <summary>
    /// With CharId = 127, CharType = 128 and SkillId unset, field 1 takes 1 + 1 = 2 bytes, since
    /// 127 fits in one 7-bit group. Field 2 takes 1 + 2 = 3, for a total of 5.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasCharId) {
            size += CodedOutputStream.ComputeInt32Size(1, CharId);
        }
        if (HasCharType) {
            size += CodedOutputStream.ComputeInt32Size(2, CharType);
        }
        if (HasSkillId) {
            size += CodedOutputStream.ComputeInt32Size(3, SkillId);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(CodedOutputStream output) {
        int size = SerializedSize();
        if (HasCharId) {
            output.WriteInt32(1, CharId);
        }
        if (HasCharType) {
            output.WriteInt32(2, CharType);
        }
        if (HasSkillId) {
            output.WriteInt32(3, SkillId);
        }
    }
    /// <summary>
    /// Fills _base rather than this and returns it at tag 0. A repeated tag overwrites the earlier
    /// value, and fields not in the stream are left as they were.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        GCSkillCDStart rk_builder = (GCSkillCDStart)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return rk_builder;
            }
            default: {
              break;
            }
            case 8: {
              rk_builder.CharId = input.ReadInt32();
              break;
            }
            case 16: {
              rk_builder.CharType = input.ReadInt32();
              break;
            }
            // Tag 24 is field 3 (3 << 3). SkillId goes through its setter, so HasSkillId becomes
            // true.
            case 24: {
              rk_builder.SkillId = input.ReadInt32();
              break;
            }
          }
        }
    }
    public override bool IsInitialized() {
        return true;
    }
    }
}
