/*
 * Serializes a packet carrying one optional int32, ArenaId, under protobuf field 1. SetArenaId and
 * the property both set the presence flag that SerializedSize and WriteTo test, and MergeFrom
 * reads tags until tag 0, assigning ArenaId from each tag 8 on the passed-in instance.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class CGOnlineArenaMatch : PacketDistributed
  {
    public const int arenaIdFieldNumber = 1;
    private bool hasArenaId;
    private int arenaId_ = 0;
    private int memoizedSerializedSize = -1;

    public bool HasArenaId
    {
      get
      {
        return this.hasArenaId;
      }
    }

    public int ArenaId
    {
      get
      {
        return this.arenaId_;
      }
      set
      {
        this.SetArenaId(value);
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
        if (this.HasArenaId)
        {
          num2 += CodedOutputStream.ComputeInt32Size(1, this.ArenaId);
        }
        this.memoizedSerializedSize = num2;
        num = num2;
      }
      return num;
    }

    public void SetArenaId(int value)
    {
      this.hasArenaId = true;
      this.arenaId_ = value;
    }

    public override void WriteTo(CodedOutputStream output)
    {
      // Fills the size cache before writing; the returned count is not used here.
      this.SerializedSize();
      if (this.HasArenaId)
      {
        // An ArenaId set explicitly to 0 is still written as 2 bytes; one never set produces no
        // output.
        output.WriteInt32(1, this.ArenaId);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      CGOnlineArenaMatch packet = (CGOnlineArenaMatch)_base;
      while (true)
      {
        switch (input.ReadTag())
        {
          case 0:
            return packet;
          case 8:
            // The property setter marks the field present, so HasArenaId is true after parsing a
            // tag 8.
            packet.ArenaId = input.ReadInt32();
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
