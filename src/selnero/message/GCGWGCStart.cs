/*
 * Defines a packet with no fields. Its serialized size is always 0, WriteTo emits nothing, and
 * MergeFrom reads tags until the end marker and returns the instance given as _base.
 */
namespace selnero.message {
  #region GCGWGCStart[GC->GW]((GCGWGCStart))
  [System.Serializable]
  public class GCGWGCStart : PacketDistributed {

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
    } //WriteTo
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCGWGCStart _this = (GCGWGCStart)_base;
      // Only tag 0 ends the loop, so the input stream has to run out before the method returns.
      for (uint tag = input.ReadTag(); ; tag = input.ReadTag()) {
        switch(tag) {
          case 0: {
            return _this;
          } //case 0
        }
      }
    } //MergeFrom
    public override bool IsInitialized() {
      return true;
    }   
  }
  #endregion
}
