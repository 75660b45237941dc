/*
 * Carries six optional int32 fields, ImpactId, ImpactIndex, CharId, CharType, StackCount and
 * LifeTime, encoded as protocol buffers fields 1 to 6. Each field's setter raises its presence
 * flag, and that flag alone decides whether SerializedSize counts the field and WriteTo emits it,
 * so an explicit 0 is kept on the wire while an unset field is dropped. SerializedSize stores its
 * total in memoizedSerializedSize for later calls. MergeFrom decodes tags into a supplied instance
 * until ReadTag yields 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
    [Serializable]
    public class GCNewImpact : PacketDistributed
    {

    #region Member Variables
        /// <summary>
        /// Field numbers 1 to 6 here match the literals in sizing and writing and the MergeFrom
        /// tags 8 to 48, each being the number times 8.
        /// </summary>
        public const int impactIdFieldNumber = 1;
        private bool hasImpactId;
        private int impactId_ = 0;
        public const int impactIndexFieldNumber = 2;
        private bool hasImpactIndex;
        private int impactIndex_ = 0;
        public const int charIdFieldNumber = 3;
        private bool hasCharId;
        private int charId_ = 0;
        public const int charTypeFieldNumber = 4;
        private bool hasCharType;
        private int charType_ = 0;
        public const int stackCountFieldNumber = 5;
        private bool hasStackCount;
        private int stackCount_ = 0;
        public const int lifeTimeFieldNumber = 6;
        private bool hasLifeTime;
        private int lifeTime_ = 0;
    /// <summary>
    /// -1 means not computed; once SerializedSize runs, the stored total is returned without
    /// re-summing.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

        public bool HasImpactId { 
            get{return hasImpactId;} 
        }
        public int ImpactId { 
            get{return impactId_;}
            set{SetImpactId(value);}
        }
        public void SetImpactId(int value) {
            hasImpactId = true;
            impactId_ = value;
        }

        public bool HasImpactIndex { 
            get{return hasImpactIndex;} 
        }
        public int ImpactIndex { 
            get{return impactIndex_;}
            set{SetImpactIndex(value);}
        }
        public void SetImpactIndex(int value) {
            hasImpactIndex = true;
            impactIndex_ = value;
        }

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

        public bool HasStackCount { 
            get{return hasStackCount;} 
        }
        public int StackCount { 
            get{return stackCount_;}
            set{SetStackCount(value);}
        }
        public void SetStackCount(int value) {
            hasStackCount = true;
            stackCount_ = value;
        }

        public bool HasLifeTime { 
            get{return hasLifeTime;} 
        }
        public int LifeTime { 
            get{return lifeTime_;}
            set{SetLifeTime(value);}
        }
        public void SetLifeTime(int value) {
            hasLifeTime = true;
            lifeTime_ = value;
        }
    /// <summary>
    /// With all six set (ImpactId = 1, ImpactIndex = 0, CharId = 128, CharType = 1, StackCount = 3,
    /// LifeTime = -1), the sizes are 2, 2, 3, 2, 2 and 11 bytes. That is because 128 needs two
    /// varint groups and -1 is written as ten bytes, for a total of 22.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasImpactId) {
            size += CodedOutputStream.ComputeInt32Size(1, ImpactId);
        }
        if (HasImpactIndex) {
            size += CodedOutputStream.ComputeInt32Size(2, ImpactIndex);
        }
        if (HasCharId) {
            size += CodedOutputStream.ComputeInt32Size(3, CharId);
        }
        if (HasCharType) {
            size += CodedOutputStream.ComputeInt32Size(4, CharType);
        }
        if (HasStackCount) {
            size += CodedOutputStream.ComputeInt32Size(5, StackCount);
        }
        if (HasLifeTime) {
            size += CodedOutputStream.ComputeInt32Size(6, LifeTime);
        }
        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Writes present fields in ascending field-number order, each as a tag and a varint value,
    /// matching the byte count SerializedSize gives for the same flags.
    /// </summary>
    public override void WriteTo(CodedOutputStream output) {
        int size = SerializedSize();
        if (HasImpactId) {
            output.WriteInt32(1, ImpactId);
        }
        if (HasImpactIndex) {
            output.WriteInt32(2, ImpactIndex);
        }
        if (HasCharId) {
            output.WriteInt32(3, CharId);
        }
        if (HasCharType) {
            output.WriteInt32(4, CharType);
        }
        if (HasStackCount) {
            output.WriteInt32(5, StackCount);
        }
        if (HasLifeTime) {
            output.WriteInt32(6, LifeTime);
        }
    }
    /// <summary>
    /// Fills _base rather than this and returns it at tag 0. The cast throws if _base is another
    /// message type, and a field read twice keeps the later value.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        GCNewImpact rk_builder = (GCNewImpact)_base;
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
              rk_builder.ImpactId = input.ReadInt32();
              break;
            }
            case 16: {
              rk_builder.ImpactIndex = input.ReadInt32();
              break;
            }
            case 24: {
              rk_builder.CharId = input.ReadInt32();
              break;
            }
            case 32: {
              rk_builder.CharType = input.ReadInt32();
              break;
            }
            // Tag 40 is field 5 (5 << 3) and tag 48 below is field 6; both are stored through the
            // property setters, which raise the presence flags.
            case 40: {
              rk_builder.StackCount = input.ReadInt32();
              break;
            }
            case 48: {
              rk_builder.LifeTime = input.ReadInt32();
              break;
            }
          }
        }
    }
    /// <summary>
    /// Always true; no field is required for the message to be written.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }
    }
}
