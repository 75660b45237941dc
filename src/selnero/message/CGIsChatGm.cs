/*
 * Defines a PacketDistributed message with no fields. It measures 0 bytes, writes nothing, and
 * MergeFrom returns the given instance once ReadTag reports end of input.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGIsChatGm : PacketDistributed {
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
    /// The cast throws InvalidCastException if _base is another PacketDistributed type.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGIsChatGm result = (CGIsChatGm)_base;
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
