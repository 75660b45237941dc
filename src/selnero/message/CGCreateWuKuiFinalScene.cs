/*
 * Represents a packet that carries no fields: its encoded size is always zero, WriteTo emits no
 * bytes, and MergeFrom just reads tags until the input returns tag 0, then returns the instance it
 * was given cast to this type.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class CGCreateWuKuiFinalScene : PacketDistributed
  {
    /// <summary>
    /// Starts at -1 to mark the size as not yet computed; SerializedSize replaces it with 0 on its
    /// first call.
    /// </summary>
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
      CGCreateWuKuiFinalScene packet = (CGCreateWuKuiFinalScene)_base;
      while (true)
      {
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
