/*
 * Encodes and decodes a packet with one optional int32, Type, as protobuf field 1. Setting Type
 * through the property or SetType flags it present, which SerializedSize and WriteTo check before
 * counting or writing it; MergeFrom assigns Type from tag 8 on the instance it receives.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class CGRankList : PacketDistributed
  {
    public const int typeFieldNumber = 1;
    private bool hasType;
    private int type_ = 0;
    private int memoizedSerializedSize = -1;

    public bool HasType
    {
      get
      {
        return this.hasType;
      }
    }

    public int Type
    {
      get
      {
        return this.type_;
      }
      set
      {
        this.SetType(value);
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
        if (this.HasType)
        {
          // Tag byte plus varint: Type 2 costs 2 bytes, Type 300 costs 3 because 300 needs two
          // varint bytes.
          num2 += CodedOutputStream.ComputeInt32Size(1, this.Type);
        }
        this.memoizedSerializedSize = num2;
        num = num2;
      }
      return num;
    }

    public void SetType(int value)
    {
      this.hasType = true;
      this.type_ = value;
    }

    public override void WriteTo(CodedOutputStream output)
    {
      this.SerializedSize();
      if (this.HasType)
      {
        output.WriteInt32(1, this.Type);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      CGRankList packet = (CGRankList)_base;
      while (true)
      {
        switch (input.ReadTag())
        {
          case 0:
            return packet;
          // Tag 8 is field 1 with varint wire type; parsing sets HasType through the property
          // setter.
          case 8:
            packet.Type = input.ReadInt32();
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
