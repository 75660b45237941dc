/*
 * Carries four optional int32 fields, ImpactId, ImpactIndex, CharId and CharType, encoded as
 * protocol buffers fields 1 to 4. Each setter raises a presence flag, and that flag alone decides
 * whether SerializedSize counts the field and WriteTo writes it. MergeFrom reads tags into a
 * supplied instance until tag 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
    [Serializable]
    public class GCDelImpact : PacketDistributed
    {

    #region Member Variables
        /// <summary>
        /// These constants match the literal field numbers used in sizing and writing, and the
        /// MergeFrom tags 8, 16, 24 and 32 (field number times 8).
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
    /// <summary>
    /// Stays -1 until the first SerializedSize call; any other value is returned directly from then
    /// on.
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
    /// <summary>
    /// With ImpactId = 0 and CharType = 130 set and the rest unset, field 1 costs 2 bytes (a tag
    /// and a single zero byte). Field 4 costs 1 + 2 = 3, since 130 needs two 7-bit groups, giving
    /// 5. The explicit 0 is still counted because the flag decides, not the value.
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
        memoizedSerializedSize = size;
        return size;
    }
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
    }
    /// <summary>
    /// Fills _base rather than this and returns it once ReadTag yields 0. A cast failure throws if
    /// _base is another message type. A repeated tag overwrites the earlier value.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        GCDelImpact rk_builder = (GCDelImpact)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return rk_builder;
            }
            default: {
              break;
            }
            // Tag 8 is field 1 with wire type 0; each later case adds 8 per field number.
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
          }
        }
    }
    public override bool IsInitialized() {
        return true;
    }
    }
}
