/*
 * Defines a packet with no fields: SerializedSize caches and returns zero, WriteTo writes nothing,
 * and MergeFrom reads tags until the input yields tag 0, then returns the passed instance cast to
 * this type.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class CGPVPMatchGiveUp : PacketDistributed
  {
    private int memoizedSerializedSize = -1;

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
        this.memoizedSerializedSize = num2;
        num = num2;
      }
      return num;
    }

    public override void WriteTo(CodedOutputStream output)
    {
      this.SerializedSize();
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      CGPVPMatchGiveUp packet = (CGPVPMatchGiveUp)_base;
      while (true)
      {
        // Only the tag is read on each pass; the loop stops on tag 0, the end-of-input marker.
        uint tag = input.ReadTag();
        if (tag == 0u)
        {
          break;
        }
      }
      return packet;
    }

    public override bool IsInitialized()
    {
      return true;
    }
  }
}
