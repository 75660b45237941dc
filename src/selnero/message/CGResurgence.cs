/*
 * Wraps a single optional int32 ReliveType as protobuf field 1 of a PacketDistributed message,
 * included in the size and the output only after its setter marks it present.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGResurgence : PacketDistributed {
        #region "Defines"
    public const int reliveTypeFieldNumber = 1;
    /// <summary>
    /// True only after SetReliveType; setting it through the property also goes through that
    /// method.
    /// </summary>
    private bool hasReliveType;
    public bool HasReliveType {
      get { return hasReliveType; }
    } 
    private int reliveType_ = 0;
    public int ReliveType {
      get { return reliveType_; }
      set { SetReliveType(value); }
    }
    public void SetReliveType(int value) {
      hasReliveType = true;
      reliveType_ = value;
    }
    #endregion
    #region Serializable Methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasReliveType) {
        // ReliveType = 2 costs 1 tag byte + 1 varint byte = 2 bytes.
        size += CodedOutputStream.ComputeInt32Size(1, ReliveType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasReliveType) {
        output.WriteInt32(1, ReliveType);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGResurgence result = (CGResurgence)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch(tag) {
          case 0: {
            return result;
          }
          
          case 8:
          {
            // Tag 8 decodes field 1 as a varint into the given instance.
            result.ReliveType = input.ReadInt32();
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
