/*
 * Carries two optional int32 fields, Type and Value, as protocol buffers fields 1 and 2. Setters
 * raise presence flags, which decide what SerializedSize counts and WriteTo writes. MergeFrom
 * decodes into a supplied instance until tag 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
    [Serializable]
    public class GCFightCampSync : PacketDistributed
    {

    #region Member Variables
        public const int typeFieldNumber = 1;
        private bool hasType;
        private int type_ = 0;
        public const int valueFieldNumber = 2;
        private bool hasValue;
        private int value_ = 0;
    /// <summary>
    /// -1 marks the size as not yet computed; the first SerializedSize call replaces it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

        public bool HasType { 
            get{return hasType;} 
        }
        public int Type { 
            get{return type_;}
            set{SetType(value);}
        }
        public void SetType(int value) {
            hasType = true;
            type_ = value;
        }

        public bool HasValue { 
            get{return hasValue;} 
        }
        public int Value { 
            get{return value_;}
            set{SetValue(value);}
        }
        public void SetValue(int value) {
            hasValue = true;
            value_ = value;
        }
    /// <summary>
    /// With Type = 2 and Value = 1000 both set, field 1 takes 1 + 1 = 2 bytes. Field 2 takes 1 + 2
    /// = 3 bytes, since 1000 needs two 7-bit groups, so the cached total is 5.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasType) {
            size += CodedOutputStream.ComputeInt32Size(1, Type);
        }
        if (HasValue) {
            size += CodedOutputStream.ComputeInt32Size(2, Value);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(CodedOutputStream output) {
        int size = SerializedSize();
        if (HasType) {
            output.WriteInt32(1, Type);
        }
        if (HasValue) {
            output.WriteInt32(2, Value);
        }
    }
    /// <summary>
    /// Reads into _base rather than this. Tag 8 sets Type and tag 16 sets Value, and both raise
    /// their presence flags through the setters; a repeated tag keeps the last value.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        GCFightCampSync rk_builder = (GCFightCampSync)_base;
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
              rk_builder.Type = input.ReadInt32();
              break;
            }
            case 16: {
              rk_builder.Value = input.ReadInt32();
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
