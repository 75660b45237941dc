/*
 * Carries three optional int32 fields, ObjId, ObjType and PaopaoId, encoded as protocol buffers
 * fields 1 to 3. Presence flags raised by the setters decide what SerializedSize counts and
 * WriteTo writes. MergeFrom reads tags into a supplied instance until tag 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
    [Serializable]
    public class GCPaoPao : PacketDistributed
    {

    #region Member Variables
        /// <summary>
        /// These constants match the literal field numbers 1 to 3 used below and the tags 8, 16 and
        /// 24 in MergeFrom.
        /// </summary>
        public const int objIdFieldNumber = 1;
        private bool hasObjId;
        private int objId_ = 0;
        public const int objTypeFieldNumber = 2;
        private bool hasObjType;
        private int objType_ = 0;
        public const int paopaoIdFieldNumber = 3;
        private bool hasPaopaoId;
        private int paopaoId_ = 0;
    /// <summary>
    /// -1 until SerializedSize first runs; afterwards it holds the cached total, which is 0 if
    /// nothing is set.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

        public bool HasObjId { 
            get{return hasObjId;} 
        }
        public int ObjId { 
            get{return objId_;}
            set{SetObjId(value);}
        }
        public void SetObjId(int value) {
            hasObjId = true;
            objId_ = value;
        }

        public bool HasObjType { 
            get{return hasObjType;} 
        }
        public int ObjType { 
            get{return objType_;}
            set{SetObjType(value);}
        }
        public void SetObjType(int value) {
            hasObjType = true;
            objType_ = value;
        }

        public bool HasPaopaoId { 
            get{return hasPaopaoId;} 
        }
        public int PaopaoId { 
            get{return paopaoId_;}
            set{SetPaopaoId(value);}
        }
        public void SetPaopaoId(int value) {
            hasPaopaoId = true;
            paopaoId_ = value;
        }
    /// <summary>
    /// With ObjId = 16384 set and ObjType and PaopaoId unset, field 1 is 1 + 3 = 4 bytes, because
    /// 16384 is 2^14 and needs a third 7-bit group. The total is 4.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasObjId) {
            size += CodedOutputStream.ComputeInt32Size(1, ObjId);
        }
        if (HasObjType) {
            size += CodedOutputStream.ComputeInt32Size(2, ObjType);
        }
        if (HasPaopaoId) {
            size += CodedOutputStream.ComputeInt32Size(3, PaopaoId);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(CodedOutputStream output) {
        int size = SerializedSize();
        if (HasObjId) {
            output.WriteInt32(1, ObjId);
        }
        if (HasObjType) {
            output.WriteInt32(2, ObjType);
        }
        if (HasPaopaoId) {
            output.WriteInt32(3, PaopaoId);
        }
    }
    /// <summary>
    /// Decodes into _base, not this, and returns that instance when ReadTag gives 0. Fields absent
    /// from the stream keep the values _base already had.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        GCPaoPao rk_builder = (GCPaoPao)_base;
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
              rk_builder.ObjId = input.ReadInt32();
              break;
            }
            case 16: {
              rk_builder.ObjType = input.ReadInt32();
              break;
            }
            // Tag 24 is field 3 (3 << 3). Assigning through PaopaoId raises HasPaopaoId even for a
            // decoded 0.
            case 24: {
              rk_builder.PaopaoId = input.ReadInt32();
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
