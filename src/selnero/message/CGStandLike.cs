/*
 * Encodes and decodes a packet with three optional fields: StandType (int32, field 1), Rank
 * (int32, field 2) and PlayerGuid (int64, field 3). Each setter also sets that field's presence
 * flag; SerializedSize adds only present fields and caches the total, WriteTo emits them in
 * field-number order, and MergeFrom maps tags 8, 16 and 24 onto the fields of the instance it is
 * given.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class CGStandLike : PacketDistributed
  {
    public const int standTypeFieldNumber = 1;
    private bool hasStandType;
    private int standType_ = 0;
    public const int rankFieldNumber = 2;
    private bool hasRank;
    private int rank_ = 0;
    public const int playerGuidFieldNumber = 3;
    private bool hasPlayerGuid;
    private long playerGuid_ = 0L;
    /// <summary>
    /// -1 means not yet computed; the first SerializedSize call stores the total here for reuse by
    /// later calls.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public bool HasStandType
    {
      get
      {
        return this.hasStandType;
      }
    }

    public int StandType
    {
      get
      {
        return this.standType_;
      }
      set
      {
        this.SetStandType(value);
      }
    }

    public bool HasRank
    {
      get
      {
        return this.hasRank;
      }
    }

    public int Rank
    {
      get
      {
        return this.rank_;
      }
      set
      {
        this.SetRank(value);
      }
    }

    public bool HasPlayerGuid
    {
      get
      {
        return this.hasPlayerGuid;
      }
    }

    public long PlayerGuid
    {
      get
      {
        return this.playerGuid_;
      }
      set
      {
        this.SetPlayerGuid(value);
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
        // Example: StandType 1, Rank 10 and PlayerGuid 300 give 2 + 2 + 3 = 7 bytes; fields never
        // set contribute nothing.
        int num2 = 0;
        if (this.HasStandType)
        {
          num2 += CodedOutputStream.ComputeInt32Size(1, this.StandType);
        }
        if (this.HasRank)
        {
          num2 += CodedOutputStream.ComputeInt32Size(2, this.Rank);
        }
        if (this.HasPlayerGuid)
        {
          // The int64 varint takes up to ten bytes, so with the tag byte a large or negative
          // PlayerGuid can cost 11.
          num2 += CodedOutputStream.ComputeInt64Size(3, this.PlayerGuid);
        }
        this.memoizedSerializedSize = num2;
        num = num2;
      }
      return num;
    }

    public void SetStandType(int value)
    {
      this.hasStandType = true;
      this.standType_ = value;
    }

    public void SetRank(int value)
    {
      this.hasRank = true;
      this.rank_ = value;
    }

    public void SetPlayerGuid(long value)
    {
      this.hasPlayerGuid = true;
      this.playerGuid_ = value;
    }

    public override void WriteTo(CodedOutputStream output)
    {
      this.SerializedSize();
      if (this.HasStandType)
      {
        output.WriteInt32(1, this.StandType);
      }
      if (this.HasRank)
      {
        output.WriteInt32(2, this.Rank);
      }
      if (this.HasPlayerGuid)
      {
        output.WriteInt64(3, this.PlayerGuid);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      CGStandLike packet = (CGStandLike)_base;
      while (true)
      {
        switch (input.ReadTag())
        {
          case 0:
            return packet;
          case 8:
            packet.StandType = input.ReadInt32();
            break;
          case 16:
            packet.Rank = input.ReadInt32();
            break;
          // Tag 24 is field 3 as varint (3 << 3 | 0), read as a 64-bit value to match PlayerGuid.
          case 24:
            packet.PlayerGuid = input.ReadInt64();
            break;
        }
      }
    }

    /// <summary>
    /// No field is required, so true is returned whatever is present.
    /// </summary>
    public override bool IsInitialized()
    {
      return true;
    }
  }
}
