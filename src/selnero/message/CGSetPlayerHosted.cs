/*
 * Wraps a single optional int32 Hosted as protobuf field 1 of a PacketDistributed message,
 * serialized only after its setter has marked it present.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGSetPlayerHosted : PacketDistributed {
        #region "Defines"
    public const int hostedFieldNumber = 1;
    /// <summary>
    /// Set only by SetHosted, so an unassigned Hosted adds no bytes to the size or the output.
    /// </summary>
    private bool hasHosted;
    public bool HasHosted {
      get { return hasHosted; }
    } 
    private int hosted_ = 0;
    public int Hosted {
      get { return hosted_; }
      set { SetHosted(value); }
    }
    public void SetHosted(int value) {
      hasHosted = true;
      hosted_ = value;
    }
    #endregion
    #region Serializable Methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Hosted = 1 costs 1 tag byte + 1 varint byte = 2 bytes; a negative value takes 11.
      if (HasHosted) {
        size += CodedOutputStream.ComputeInt32Size(1, Hosted);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasHosted) {
        output.WriteInt32(1, Hosted);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGSetPlayerHosted result = (CGSetPlayerHosted)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch(tag) {
          case 0: {
            return result;
          }
          
          // Tag 8 is field 1 with the varint wire type, mirroring WriteInt32(1, Hosted) in
          // WriteTo.
          case 8:
          {
            result.Hosted = input.ReadInt32();
            break;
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
