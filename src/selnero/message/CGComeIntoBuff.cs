/*
 * Wraps one optional int32 CharId as protobuf field 1 of a PacketDistributed message. Its setter
 * marks it present, and only a present CharId is measured, written or counted.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGComeIntoBuff : PacketDistributed {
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
    /// <summary>
    /// Filled on the first SerializedSize call; WriteTo calls SerializedSize as well, so writing
    /// also fills this cache.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasCharId) {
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
      CGComeIntoBuff result = (CGComeIntoBuff)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch(tag) {
          case 0: {
            return result;
          }
          
          // Tag 8 is field 1 with the varint wire type, matching the WriteInt32(1, ...) call in
          // WriteTo.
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
