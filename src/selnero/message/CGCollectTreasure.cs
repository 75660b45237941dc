/*
 * Wraps a single optional int32 CharId as field 1 of a protobuf PacketDistributed message, with
 * presence tracked by its setter so that serialization sends CharId only once it has been
 * assigned.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGCollectTreasure : PacketDistributed {
        #region "Defines"
    public const int charIdFieldNumber = 1;
    private bool hasCharId;
    public bool HasCharId {
      get { return hasCharId; }
    } 
    private int charId_ = 0;
    public int CharId {
      get { return charId_; }
      set { SetCharId(value); }
    }
    public void SetCharId(int value) {
      hasCharId = true;
      charId_ = value;
    }
    #endregion
    #region Serializable Methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasCharId) {
        // With CharId = 300 the varint needs two bytes, so the field costs 1 tag byte + 2 = 3
        // bytes.
        size += CodedOutputStream.ComputeInt32Size(1, CharId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCharId) {
        output.WriteInt32(1, CharId);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGCollectTreasure result = (CGCollectTreasure)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch(tag) {
          // A zero tag means ReadTag reached end of input, so the instance is returned with
          // whatever CharId it already had or has just received.
          case 0: {
            return result;
          }
          
          case 8:
          {
            result.CharId = input.ReadInt32();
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
