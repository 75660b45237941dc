/*
 * Holds a reward made of two optional int32 counters and a list of nested Msg_DropItem messages,
 * and converts it to and from protocol buffer wire format. Setters mark a field as present.
 * SerializedSize adds up the bytes for present fields and every item, then caches the total.
 * WriteTo emits fields in ascending field number and gives each item a length prefix. MergeFrom
 * reads tags until it gets 0, overwriting the scalars and appending items onto the object passed
 * in.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class Msg_SMZTRewardData : PacketDistributed {

    #region implements message RewardData

    #region gold

    public const int goldFieldNumber = 1;
    /// <summary>
    /// Becomes true on the first SetGold, even for 0, so an explicit 0 is still written; nothing
    /// here sets it back to false.
    /// </summary>
    private bool hasGold;
    private int gold_ = 0;

    public bool HasGold {
      get { return hasGold; }
    }

    public int Gold {
      get { return gold_; }
      set { SetGold(value); }
    }
    public void SetGold(int value) {
      hasGold = true;
      gold_ = value;
    }
    #endregion

    #region exp

    public const int expFieldNumber = 2;
    private bool hasExp;
    private int exp_ = 0;

    public bool HasExp {
      get { return hasExp; }
    }

    public int Exp {
      get { return exp_; }
      set { SetExp(value); }
    }
    public void SetExp(int value) {
      hasExp = true;
      exp_ = value;
    }
    #endregion

    #region items
    public const int itemsFieldNumber = 3;
    /// <summary>
    /// Repeated field 3: entries keep the order they were added or read in, and duplicates are
    /// kept.
    /// </summary>
    private PopsicleList<Msg_DropItem> items_ = new PopsicleList<Msg_DropItem>();

    public IList<Msg_DropItem> itemsList {
      get { return Lists.AsReadOnly(items_); }
    }

    public int itemsCount {
      get { return items_.Count; }
    }

    public Msg_DropItem GetItems(int index) {
      return items_[index];
    }

    public void AddItems(Msg_DropItem value) {
      items_.Add(value);
    }

    #endregion

    /// <summary>
    /// -1 marks the size as not yet computed; after the first SerializedSize call, the cached total
    /// is returned as is.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasGold) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, Gold);
        }
        if (HasExp) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Exp);
        }
        foreach (Msg_DropItem element in itemsList) {
          int subMessageSize = element.SerializedSize();
          // Each item costs one tag byte, a varint length and its body; a 5-byte item adds 1 + 1 +
          // 5 = 7.
          size += pb::CodedOutputStream.ComputeTagSize(3) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)subMessageSize) + subMessageSize;
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGold) {
        output.WriteInt32(1, Gold);
      }
      if (HasExp) {
        output.WriteInt32(2, Exp);
      }
      foreach (Msg_DropItem element in itemsList) {
        output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base)  {
      Msg_SMZTRewardData result = (Msg_SMZTRewardData)_base;
      while (true) {
        uint tag = input.ReadTag();
        // A tag is the field number shifted left three bits plus the wire type: 8 is field 1
        // varint, 16 is field 2 varint, 26 is field 3 length-delimited. Field numbers start at 1,
        // so 0 names no field and ends the loop.
        switch (tag) {
          case 0:
            return result;
          case 8: {
              result.Gold = input.ReadInt32();
              break;
            }
          case 16: {
              result.Exp = input.ReadInt32();
              break;
            }
          case 26: {
              Msg_DropItem element = new Msg_DropItem();
              input.ReadMessage(element);
              // Appended, so merging into an object that already holds items adds to them rather
              // than replacing them.
              result.AddItems(element);
              break;
            }
        }
      }
    }

    public override bool IsInitialized() {
        // True only when every nested item reports itself initialized; an empty list passes.
        foreach (Msg_DropItem element in itemsList) {
          if (!element.IsInitialized()) return false;
        }
        return true;
    }

    #endregion

  }

}
