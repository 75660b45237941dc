/*
 * Carries three optional int32 fields, MonsterId, ObjType and PlayerId, encoded as protocol
 * buffers fields 1 to 3. Each setter raises a presence flag, and SerializedSize and WriteTo skip
 * any field whose flag is false. SerializedSize caches its total, and MergeFrom fills a supplied
 * instance from the stream until ReadTag returns 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
    [Serializable]
    public class GCGiveupPursuit : PacketDistributed
    {

    #region Member Variables
        /// <summary>
        /// Field numbers 1, 2 and 3 match the literals in SerializedSize and WriteTo, and the
        /// MergeFrom tags 8, 16 and 24 (number times 8 for wire type 0).
        /// </summary>
        public const int monsterIdFieldNumber = 1;
        private bool hasMonsterId;
        private int monsterId_ = 0;
        public const int objTypeFieldNumber = 2;
        private bool hasObjType;
        private int objType_ = 0;
        public const int playerIdFieldNumber = 3;
        private bool hasPlayerId;
        private int playerId_ = 0;
    private int memoizedSerializedSize = -1;
    #endregion

        public bool HasMonsterId { 
            get{return hasMonsterId;} 
        }
        public int MonsterId { 
            get{return monsterId_;}
            set{SetMonsterId(value);}
        }
        public void SetMonsterId(int value) {
            hasMonsterId = true;
            monsterId_ = value;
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

        public bool HasPlayerId { 
            get{return hasPlayerId;} 
        }
        public int PlayerId { 
            get{return playerId_;}
            set{SetPlayerId(value);}
        }
        public void SetPlayerId(int value) {
            hasPlayerId = true;
            playerId_ = value;
        }
    /// <summary>
    /// Only present fields count. With MonsterId = 5 and PlayerId = 200000 set, field 1 is 2 bytes
    /// and field 3 is 1 + 3 = 4, since 200000 needs 18 bits, or three varint groups. The total is
    /// 6.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasMonsterId) {
            size += CodedOutputStream.ComputeInt32Size(1, MonsterId);
        }
        if (HasObjType) {
            size += CodedOutputStream.ComputeInt32Size(2, ObjType);
        }
        if (HasPlayerId) {
            size += CodedOutputStream.ComputeInt32Size(3, PlayerId);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(CodedOutputStream output) {
        int size = SerializedSize();
        if (HasMonsterId) {
            output.WriteInt32(1, MonsterId);
        }
        if (HasObjType) {
            output.WriteInt32(2, ObjType);
        }
        if (HasPlayerId) {
            output.WriteInt32(3, PlayerId);
        }
    }
    /// <summary>
    /// Decodes into _base, not this, and returns it when ReadTag reports 0. Fields missing from the
    /// stream keep whatever _base already held.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        GCGiveupPursuit rk_builder = (GCGiveupPursuit)_base;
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
              rk_builder.MonsterId = input.ReadInt32();
              break;
            }
            case 16: {
              rk_builder.ObjType = input.ReadInt32();
              break;
            }
            // Tag 24 is field 3 (3 << 3). The value goes through PlayerId, so HasPlayerId becomes
            // true even when the value is 0.
            case 24: {
              rk_builder.PlayerId = input.ReadInt32();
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
