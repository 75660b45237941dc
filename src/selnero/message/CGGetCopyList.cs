/*
 * Defines a PacketDistributed message with no fields. It measures 0 bytes, writes nothing, and
 * MergeFrom returns the given instance once ReadTag yields tag 0 at end of input.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGGetCopyList : PacketDistributed {
        #region "Defines"
    #endregion
    #region Serializable Methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
    }
    /// <summary>
    /// Only the cast and the end-of-input tag matter here; with no fields, the instance comes back
    /// unchanged.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGGetCopyList result = (CGGetCopyList)_base;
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
