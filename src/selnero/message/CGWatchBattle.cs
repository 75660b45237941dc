/*
 * Encodes and decodes a packet with one optional int32, Seat, stored as protobuf field 1. Seat
 * counts toward SerializedSize and is written by WriteTo only after SetSeat or the property setter
 * has flagged it present, and MergeFrom sets it from tag 8 on the instance it receives.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class CGWatchBattle : PacketDistributed
  {
    public const int seatFieldNumber = 1;
    private bool hasSeat;
    private int seat_ = 0;
    private int memoizedSerializedSize = -1;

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
        int num2 = 0;
        if (this.HasSeat)
        {
          // Seat 3 adds 2 bytes; a negative Seat is encoded in ten varint bytes, adding 11.
          num2 += CodedOutputStream.ComputeInt32Size(1, this.Seat);
        }
        this.memoizedSerializedSize = num2;
        num = num2;
      }
      return num;
    }

    public void SetSeat(int value)
    {
      this.hasSeat = true;
      this.seat_ = value;
    }

    public override void WriteTo(CodedOutputStream output)
    {
      // Caches the size before writing; the result is not used here.
      this.SerializedSize();
      if (this.HasSeat)
      {
        output.WriteInt32(1, this.Seat);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      CGWatchBattle packet = (CGWatchBattle)_base;
      while (true)
      {
        switch (input.ReadTag())
        {
          case 0:
            return packet;
          // A second tag 8 in the input overwrites the first value.
          case 8:
            packet.Seat = input.ReadInt32();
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
