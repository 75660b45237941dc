/*
 * Encodes and decodes a packet with one optional int32, StandType, as protobuf field 1.
 * SetStandType and the property setter mark the field present; SerializedSize counts it and
 * WriteTo writes it only then, and MergeFrom fills it from tag 8 on the instance it was passed.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class CGStandList : PacketDistributed
  {
    public const int standTypeFieldNumber = 1;
    private bool hasStandType;
    private int standType_ = 0;
    /// <summary>
    /// -1 marks the size as uncomputed; after the first SerializedSize call it holds the cached
    /// result.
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
        if (this.HasStandType)
        {
          // StandType 0 set explicitly still costs 2 bytes here, a tag byte and a one-byte varint.
          num2 += CodedOutputStream.ComputeInt32Size(1, this.StandType);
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

    public override void WriteTo(CodedOutputStream output)
    {
      this.SerializedSize();
      if (this.HasStandType)
      {
        output.WriteInt32(1, this.StandType);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      CGStandList packet = (CGStandList)_base;
      while (true)
      {
        switch (input.ReadTag())
        {
          case 0:
            return packet;
          // Tag 8 is field 1, varint wire type.
          case 8:
            packet.StandType = input.ReadInt32();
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
