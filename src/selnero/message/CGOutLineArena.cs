/*
 * Encodes and decodes a packet with two optional int32 fields, OutLineArenaType as field 1 and
 * ArenaId as field 2. Each has its own presence flag set by its setter; SerializedSize sums only
 * the present fields, WriteTo emits them in field-number order, and MergeFrom fills them from tags
 * 8 and 16 on the given instance.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class CGOutLineArena : PacketDistributed
  {
    public const int outLineArenaTypeFieldNumber = 1;
    private bool hasOutLineArenaType;
    private int outLineArenaType_ = 0;
    public const int arenaIdFieldNumber = 2;
    private bool hasArenaId;
    private int arenaId_ = 0;
    /// <summary>
    /// -1 marks an uncomputed size; the first SerializedSize call overwrites it and all later calls
    /// reuse it.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public bool HasOutLineArenaType
    {
      get
      {
        return this.hasOutLineArenaType;
      }
    }

    public int OutLineArenaType
    {
      get
      {
        return this.outLineArenaType_;
      }
      set
      {
        this.SetOutLineArenaType(value);
      }
    }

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
        // Example: OutLineArenaType 1 and ArenaId 3 cost 2 bytes each, 4 in total; with only
        // ArenaId set the sum is 2.
        int num2 = 0;
        if (this.HasOutLineArenaType)
        {
          num2 += CodedOutputStream.ComputeInt32Size(1, this.OutLineArenaType);
        }
        if (this.HasArenaId)
        {
          num2 += CodedOutputStream.ComputeInt32Size(2, this.ArenaId);
        }
        this.memoizedSerializedSize = num2;
        num = num2;
      }
      return num;
    }

    public void SetOutLineArenaType(int value)
    {
      this.hasOutLineArenaType = true;
      this.outLineArenaType_ = value;
    }

    public void SetArenaId(int value)
    {
      this.hasArenaId = true;
      this.arenaId_ = value;
    }

    public override void WriteTo(CodedOutputStream output)
    {
      this.SerializedSize();
      if (this.HasOutLineArenaType)
      {
        output.WriteInt32(1, this.OutLineArenaType);
      }
      if (this.HasArenaId)
      {
        output.WriteInt32(2, this.ArenaId);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      CGOutLineArena packet = (CGOutLineArena)_base;
      while (true)
      {
        switch (input.ReadTag())
        {
          case 0:
            return packet;
          case 8:
            packet.OutLineArenaType = input.ReadInt32();
            break;
          // Tag 16 is field 2 as varint (2 << 3 | 0); since each tag is matched on its own, the
          // two fields may arrive in either order.
          case 16:
            packet.ArenaId = input.ReadInt32();
            break;
        }
      }
    }

    /// <summary>
    /// No field is required, so any combination of present fields counts as initialized.
    /// </summary>
    public override bool IsInitialized()
    {
      return true;
    }
  }
}
