/*
 * Defines a PacketDistributed message with no fields. It measures 0 bytes, writes nothing, and
 * MergeFrom returns the given instance as soon as ReadTag reports end of input.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGCopyTimeOut : PacketDistributed {
        #region "Defines"
    #endregion
    #region Serializable Methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // After the first call the cached 0 is returned directly.
      if (size != -1) return size;

      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGCopyTimeOut result = (CGCopyTimeOut)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch(tag) {
          case 0: {
            return result;
          }
          
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
    #endregion

  }
}
