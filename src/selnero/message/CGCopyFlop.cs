/*
 * Wraps a single optional int32 Pos as protobuf field 1 of a PacketDistributed message, sent only
 * after its setter has marked it present.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGCopyFlop : PacketDistributed {
        #region "Defines"
    public const int posFieldNumber = 1;
    private bool hasPos;
    public bool HasPos {
      get { return hasPos; }
    } 
    private int pos_ = 0;
    public int Pos {
      get { return pos_; }
      set { SetPos(value); }
    }
    public void SetPos(int value) {
      hasPos = true;
      pos_ = value;
    }
    #endregion
    #region Serializable Methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPos) {
        // For Pos = 7: 1 tag byte + 1 varint byte = 2 bytes; values of 128 and above need a second
        // varint byte.
        size += CodedOutputStream.ComputeInt32Size(1, Pos);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPos) {
        output.WriteInt32(1, Pos);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGCopyFlop result = (CGCopyFlop)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch(tag) {
          case 0: {
            return result;
          }
          
          // Tag 8 decodes field 1 as a varint; each read goes through the setter, so Pos becomes
          // present.
          case 8:
          {
            result.Pos = input.ReadInt32();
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
