/*
 * Encodes and decodes a packet with one optional int32, RankType, stored as protobuf field 1. Its
 * presence flag is set only by SetRankType or the property; SerializedSize and WriteTo skip the
 * field while it is absent, and MergeFrom reads it from tag 8 into the instance it was given.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class CGReflushRank : PacketDistributed
  {
    public const int rankTypeFieldNumber = 1;
    private bool hasRankType;
    private int rankType_ = 0;
    /// <summary>
    /// -1 is the not-yet-computed marker; SerializedSize stores the first result here and returns
    /// it from then on.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public bool HasRankType
    {
      get
      {
        return this.hasRankType;
      }
    }

    public int RankType
    {
      get
      {
        return this.rankType_;
      }
      set
      {
        this.SetRankType(value);
      }
    }

    public override int SerializedSize()
    {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      int num;
      if (memoizedSerializedSize != -1)
      {
        num = memoizedSerializedSize;
      }
      else
      {
        int num2 = 0;
        if (this.HasRankType)
        {
          num2 += CodedOutputStream.ComputeInt32Size(1, this.RankType);
        }
        this.memoizedSerializedSize = num2;
        num = num2;
      }
      return num;
    }

    public void SetRankType(int value)
    {
      this.hasRankType = true;
      this.rankType_ = value;
    }

    public override void WriteTo(CodedOutputStream output)
    {
      // Fills the size cache before the field is written; the returned value is discarded.
      this.SerializedSize();
      if (this.HasRankType)
      {
        output.WriteInt32(1, this.RankType);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      CGReflushRank packet = (CGReflushRank)_base;
      while (true)
      {
        switch (input.ReadTag())
        {
          case 0:
            return packet;
          case 8:
            packet.RankType = input.ReadInt32();
            break;
        }
      }
    }

    public override bool IsInitialized()
    {
      return true;
    }
  }
}
