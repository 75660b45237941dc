/*
 * Carries one optional int32, RetCode, as protocol buffers field 1. The setter raises its presence
 * flag, SerializedSize caches the encoded length, WriteTo writes the field only when the flag is
 * set, and MergeFrom reads tag 8 into a supplied instance until tag 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
    [Serializable]
    public class GCTakeOffSkill : PacketDistributed
    {

    #region Member Variables
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        private int retCode_ = 0;
    private int memoizedSerializedSize = -1;
    #endregion

        public bool HasRetCode { 
            get{return hasRetCode;} 
        }
        public int RetCode { 
            get{return retCode_;}
            set{SetRetCode(value);}
        }
        public void SetRetCode(int value) {
            hasRetCode = true;
            retCode_ = value;
        }
    /// <summary>
    /// RetCode = -1 gives 1 tag byte plus 10 varint bytes, 11 in total, because negative int32
    /// values are sign-extended; an unset RetCode gives 0.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasRetCode) {
            size += CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(CodedOutputStream output) {
        int size = SerializedSize();
        if (HasRetCode) {
            output.WriteInt32(1, RetCode);
        }
    }
    /// <summary>
    /// Returns the _base instance it filled; a decoded 0 still marks RetCode as present.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        GCTakeOffSkill rk_builder = (GCTakeOffSkill)_base;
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
              rk_builder.RetCode = input.ReadInt32();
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
