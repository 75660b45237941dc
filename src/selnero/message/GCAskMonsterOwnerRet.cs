/*
 * Holds a character ID, an owner ID and an owner type as optional int32 fields 1 to 3, and moves
 * them between objects and protocol buffer bytes. Presence flags set by the setters decide which
 * fields SerializedSize counts and WriteTo writes, and the size is computed once and then cached.
 * MergeFrom decodes tags 8, 16 and 24 into those fields of the instance passed in, stopping at tag
 * 0.
 */
using Google.ProtocolBuffers.Collections;
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
namespace selnero.message{
  #region Messages

  [global::System.Serializable]
  public class GCAskMonsterOwnerRet : PacketDistributed {
    #region  Fields &  Properties 

    public const int charIdFieldNumber = 1;
    private bool hasCharId;
    public bool HasCharId {
      get { return hasCharId; }
    }
    public int CharId {
      get { return charId_; }
      set {
        SetCharId(value);
      }
    }
    public void SetCharId(int value) {
      hasCharId = true;
      charId_ = value;
    }
    public const int ownerIdFieldNumber = 2;
    private bool hasOwnerId;
    public bool HasOwnerId {
      get { return hasOwnerId; }
    }
    public int OwnerId {
      get { return ownerId_; }
      set {
        SetOwnerId(value);
      }
    }
    public void SetOwnerId(int value) {
      hasOwnerId = true;
      ownerId_ = value;
    }
    public const int ownerTypeFieldNumber = 3;
    private bool hasOwnerType;
    public bool HasOwnerType {
      get { return hasOwnerType; }
    }
    public int OwnerType {
      get { return ownerType_; }
      set {
        SetOwnerType(value);
      }
    }
    public void SetOwnerType(int value) {
      hasOwnerType = true;
      ownerType_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasCharId) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, CharId);
        }
        if (HasOwnerId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, OwnerId);
        }
        if (HasOwnerType) {
          // OwnerType = -1 costs 11 bytes: 1 tag byte and a 10-byte varint, because negative int32
          // values are sign-extended to 64 bits.
          size += pb::CodedOutputStream.ComputeInt32Size(3, OwnerType);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCharId) {
        output.WriteInt32(1, CharId);
      }
      if (HasOwnerId) {
        output.WriteInt32(2, OwnerId);
      }
      if (HasOwnerType) {
        output.WriteInt32(3, OwnerType);
      }
    }
    public override  PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
        GCAskMonsterOwnerRet result = (GCAskMonsterOwnerRet)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return result;
            }
            case 8: {
              result.CharId = input.ReadInt32();
              break;
            }
            case 16: {
              result.OwnerId = input.ReadInt32();
              break;
            }
            // 24 is field 3 as a varint (3*8+0).
            case 24: {
              result.OwnerType = input.ReadInt32();
              break;
            }
          }
        }
    }
    public override bool IsInitialized() {
      return true;
    }

    private int charId_ = 0;
    private int ownerId_ = 0;
    private int ownerType_ = 0;
    /// <summary>
    /// -1 means the size is not yet computed. After the first SerializedSize call the stored total
    /// is reused, and no setter resets it.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public GCAskMonsterOwnerRet() {
    }
  }
  #endregion

}
