/*
 * Encodes and decodes a packet with three optional fields: PlayerId (int64, field 1), BetCoins
 * (int32, field 2) and Seat (int32, field 3). Every setter raises that field's presence flag;
 * SerializedSize sums the present fields once and caches the total, WriteTo emits them in
 * field-number order, and MergeFrom maps tags 8, 16 and 24 onto the instance it is handed.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class CGWuKuiBet : PacketDistributed
  {
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    private long playerId_ = 0L;
    public const int betCoinsFieldNumber = 2;
    private bool hasBetCoins;
    private int betCoins_ = 0;
    public const int seatFieldNumber = 3;
    private bool hasSeat;
    private int seat_ = 0;
    /// <summary>
    /// -1 stands for a size not yet computed; SerializedSize fills it on first use and returns it
    /// thereafter.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public bool HasPlayerId
    {
      get
      {
        return this.hasPlayerId;
      }
    }

    public long PlayerId
    {
      get
      {
        return this.playerId_;
      }
      set
      {
        this.SetPlayerId(value);
      }
    }

    public bool HasBetCoins
    {
      get
      {
        return this.hasBetCoins;
      }
    }

    public int BetCoins
    {
      get
      {
        return this.betCoins_;
      }
      set
      {
        this.SetBetCoins(value);
      }
    }

    public bool HasSeat
    {
      get
      {
        return this.hasSeat;
      }
    }

    public int Seat
    {
      get
      {
        return this.seat_;
      }
      set
      {
        this.SetSeat(value);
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
        // Example: PlayerId 1, BetCoins 200 and Seat 2 give 2 + 3 + 2 = 7 bytes, since 200 needs a
        // two-byte varint.
        int num2 = 0;
        if (this.HasPlayerId)
        {
          num2 += CodedOutputStream.ComputeInt64Size(1, this.PlayerId);
        }
        if (this.HasBetCoins)
        {
          num2 += CodedOutputStream.ComputeInt32Size(2, this.BetCoins);
        }
        if (this.HasSeat)
        {
          num2 += CodedOutputStream.ComputeInt32Size(3, this.Seat);
        }
        this.memoizedSerializedSize = num2;
        num = num2;
      }
      return num;
    }

    public void SetPlayerId(long value)
    {
      this.hasPlayerId = true;
      this.playerId_ = value;
    }

    public void SetBetCoins(int value)
    {
      this.hasBetCoins = true;
      this.betCoins_ = value;
    }

    public void SetSeat(int value)
    {
      this.hasSeat = true;
      this.seat_ = value;
    }

    public override void WriteTo(CodedOutputStream output)
    {
      // Fills the size cache before writing; the returned value is unused.
      this.SerializedSize();
      if (this.HasPlayerId)
      {
        output.WriteInt64(1, this.PlayerId);
      }
      if (this.HasBetCoins)
      {
        output.WriteInt32(2, this.BetCoins);
      }
      if (this.HasSeat)
      {
        output.WriteInt32(3, this.Seat);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      CGWuKuiBet packet = (CGWuKuiBet)_base;
      while (true)
      {
        switch (input.ReadTag())
        {
          case 0:
            return packet;
          // Field 1 in this packet is 64-bit, so tag 8 is read with ReadInt64 to match PlayerId.
          case 8:
            packet.PlayerId = input.ReadInt64();
            break;
          // Tag 16 is field 2 and tag 24 field 3, both varint wire type.
          case 16:
            packet.BetCoins = input.ReadInt32();
            break;
          case 24:
            packet.Seat = input.ReadInt32();
            break;
        }
      }
    }

    /// <summary>
    /// None of the three fields is required, so the packet is always reported as initialized.
    /// </summary>
    public override bool IsInitialized()
    {
      return true;
    }
  }
}
