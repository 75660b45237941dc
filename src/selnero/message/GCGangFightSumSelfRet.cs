/*
 * Carries a repeated list of nested prize messages (field 1) and three optional int32 values:
 * Bekilled (2), Money (3) and Contribute (4). Prizes are added with AddPrize and read through a
 * read-only view, while each scalar is sent only after its setter marks it present. SerializedSize
 * and WriteTo both handle prizes first as tag, length and body, then the scalars in field order.
 * MergeFrom appends a new prize for each tag 10 and assigns scalars from tags 16, 24 and 32.
 * IsInitialized depends only on the prizes.
 */
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;

namespace selnero.message {
  [System.Serializable]
  public class GCGangFightSumSelfRet : PacketDistributed {
    #region Nested classes
    #region Metadata
    #endregion
    #endregion

    #region Fields
    public const int prizeFieldNumber = 1;
    /// <summary>
    /// Prizes stay in insertion or input order, and each read appends a new element.
    /// </summary>
    private PopsicleList<Msg_GangFightPrize> prize_ = new PopsicleList<Msg_GangFightPrize>();
    public const int bekilledFieldNumber = 2;
    /// <summary>
    /// Set by SetBekilled, and 0 is written once set.
    /// </summary>
    private bool hasBekilled;
    private int bekilled_ = 0;
    public const int moneyFieldNumber = 3;
    private bool hasMoney;
    private int money_ = 0;
    public const int contributeFieldNumber = 4;
    private bool hasContribute;
    private int contribute_ = 0;
    #endregion

    #region Properties
    public IList<Msg_GangFightPrize> prizeList {
      // Read-only view, and new prizes go through AddPrize.
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(prize_); }
    }
    public int prizeCount {
      get { return prize_.Count; }
    }
    public Msg_GangFightPrize GetPrize(int index) {
      return prize_[index];
    }
    public void AddPrize(Msg_GangFightPrize value) {
      prize_.Add(value);
    }

    public bool HasBekilled {
      get { return hasBekilled; }
    }
    public int Bekilled {
      get { return bekilled_; }
      set { SetBekilled(value); }
    }
    public void SetBekilled(int value) {
      hasBekilled = true;
      bekilled_ = value;
    }

    public bool HasMoney {
      get { return hasMoney; }
    }
    public int Money {
      get { return money_; }
      set { SetMoney(value); }
    }
    public void SetMoney(int value) {
      hasMoney = true;
      money_ = value;
    }

    public bool HasContribute {
      get { return hasContribute; }
    }
    public int Contribute {
      get { return contribute_; }
      set { SetContribute(value);
      }
    }
    public void SetContribute(int value) {
      hasContribute = true;
      contribute_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // The first computed size is cached and returned on later calls.
        if (size != -1) return size;

        size = 0;
        foreach (Msg_GangFightPrize element in prizeList) {
          // A prize costs a tag byte, a length varint and its body, e.g. a 10-byte prize gives 1 +
          // 1 + 10 = 12.
          int messageSize = element.SerializedSize();
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + 
              Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
        }
        if (HasBekilled) {
          // Each present int32 adds one tag byte plus its varint, e.g. Money = 1000 gives 1 + 2 =
          // 3.
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Bekilled);
        }
        if (HasMoney) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, Money);
        }
        if (HasContribute) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, Contribute);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      foreach (Msg_GangFightPrize message in prizeList) {
        // Tag, then the prize length from its SerializedSize, then its bytes, and the length must
        // equal the body for the reader to resume at the right place.
        output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) message.SerializedSize());
        message.WriteTo(output);
      }
      bool prizeMemoizationNotUsed = false;
      if (HasBekilled) {
        output.WriteInt32(2, Bekilled);
      }
      if (HasMoney) {
        output.WriteInt32(3, Money);
      }
      if (HasContribute) {
        output.WriteInt32(4, Contribute);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      GCGangFightSumSelfRet resultBase = (GCGangFightSumSelfRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return resultBase;
          }
          default: {
            break;
          }
          case 10: {
            // A new prize instance is filled by ReadMessage from the length-delimited bytes, then
            // appended.
            selnero.message.Msg_GangFightPrize subBuilder = new selnero.message.Msg_GangFightPrize();
            input.ReadMessage(subBuilder);
            resultBase.AddPrize(subBuilder);
            break;
          }
          // Tags 16, 24 and 32 are fields 2, 3 and 4 as varints, and a repeat overwrites the
          // earlier value.
          case 16: {
            resultBase.Bekilled = input.ReadInt32();
            break;
          }
          case 24: {
            resultBase.Money = input.ReadInt32();
            break;
          }
          case 32: {
            resultBase.Contribute = input.ReadInt32();
            break;
          }
        }
      }
    }
    #region MessageLite methods
    public override bool IsInitialized() {
        // False as soon as one prize is not initialized, and an empty list gives true.
        foreach (Msg_GangFightPrize element in prizeList) {
          if (!element.IsInitialized()) return false;
        }
        return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
} // End of Class GCGangFightSumSelfRet
} // End of Namespace
