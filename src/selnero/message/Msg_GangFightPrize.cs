/*
 * Holds three optional 32-bit integers, fields 1 to 3, and reads and writes them in the protocol
 * buffer wire format through the PacketDistributed overrides. Setters flag presence, which
 * controls what SerializedSize counts and what WriteTo emits. MergeFrom routes varint tags 8, 16
 * and 24 to those setters until ReadTag returns 0.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages

  [global::System.Serializable]
  public class Msg_GangFightPrize : PacketDistributed {
    #region Fields
    public const int itemCountFieldNumber = 1;
    private bool hasItemCount;
    /// <summary>
    /// Left out of the output until SetItemCount runs, even if the stored value is 0.
    /// </summary>
    private int itemCount_ = 0;

    public const int itemIdFieldNumber = 2;
    private bool hasItemId;
    private int itemId_ = 0;

    public const int typeFieldNumber = 3;
    private bool hasType;
    private int type_ = 0;

    /// <summary>
    /// Cached encoded size; -1 means not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    #region Properties
    public bool HasItemCount {
      get { return hasItemCount; }
    }
    public int ItemCount {
      get { return itemCount_; }
      set { SetItemCount(value); }
    }
    public void SetItemCount(int value) {
      hasItemCount = true;
      itemCount_ = value;
    }

    public bool HasItemId {
      get { return hasItemId; }
    }
    public int ItemId {
      get { return itemId_; }
      set { SetItemId(value); }
    }
    public void SetItemId(int value) {
      hasItemId = true;
      itemId_ = value;
    }

    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
      set { SetType(value); }
    }
    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }
    #endregion

    #region General Methods
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasItemCount) {
          // An ItemCount of 5 costs 2 bytes: tag 8 plus one varint byte. A negative count costs
          // 11.
          size += pb::CodedOutputStream.ComputeInt32Size(1, ItemCount);
        }
        if (HasItemId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, ItemId);
        }
        if (HasType) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, Type);
        }

        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasItemCount) {
        output.WriteInt32(1, ItemCount);
      }
      if (HasItemId) {
        output.WriteInt32(2, ItemId);
      }
      if (HasType) {
        output.WriteInt32(3, Type);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)  {
      // Decodes into _base cast to this type. A repeated tag overwrites the earlier value.
      Msg_GangFightPrize _this = (Msg_GangFightPrize)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.ItemCount = input.ReadInt32();
            break;
          }
          case 16: {
            _this.ItemId = input.ReadInt32();
            break;
          }
          case 24: {
            _this.Type = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// With no required fields, this never rejects a message.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }

  #endregion

}
#endregion Designer generated code
