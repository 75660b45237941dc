/*
 * Holds two optional int32 fields, IsFinished and MissionId, and converts them to and from the
 * protobuf wire format as a PacketDistributed message. Each setter records that its field is
 * present, SerializedSize and WriteTo emit only present fields, and MergeFrom reads tags into an
 * existing instance until the input ends.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGBreakMusic : PacketDistributed {
        #region "Defines"
    public const int isFinishedFieldNumber = 1;
    /// <summary>
    /// Becomes true only through SetIsFinished, so a value left at its default of 0 is not sent,
    /// while an explicitly assigned 0 is.
    /// </summary>
    private bool hasIsFinished;
    public bool HasIsFinished {
      get { return hasIsFinished; }
    } 
    private int isFinished_ = 0;
    public int IsFinished {
      get { return isFinished_; }
      set { SetIsFinished(value); }
    }
    public void SetIsFinished(int value) {
      hasIsFinished = true;
      isFinished_ = value;
    }
    public const int missionIdFieldNumber = 2;
    private bool hasMissionId;
    public bool HasMissionId {
      get { return hasMissionId; }
    } 
    private int missionId_ = 0;
    public int MissionId {
      get { return missionId_; }
      set { SetMissionId(value); }
    }
    public void SetMissionId(int value) {
      hasMissionId = true;
      missionId_ = value;
    }
    #endregion
    #region Serializable Methods
    /// <summary>
    /// Minus one means not yet computed; the first SerializedSize call stores the total here and
    /// later calls return it directly.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasIsFinished) {
        // Each field costs one tag byte plus its varint: IsFinished = 5 gives 1 + 1 = 2 bytes,
        // while a negative value takes 10 varint bytes, giving 11.
        size += CodedOutputStream.ComputeInt32Size(1, IsFinished);
      }
      if (HasMissionId) {
        size += CodedOutputStream.ComputeInt32Size(2, MissionId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasIsFinished) {
        output.WriteInt32(1, IsFinished);
      }
      if (HasMissionId) {
        output.WriteInt32(2, MissionId);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGBreakMusic result = (CGBreakMusic)_base;
      while (true) {
        // Tag 8 is field 1 with the varint wire type ((1 << 3) | 0) and tag 16 is field 2; ReadTag
        // returns 0 at end of input, which ends the loop.
        uint tag = input.ReadTag();
        switch(tag) {
          case 0: {
            return result;
          }
          
          case 8:
          {
            result.IsFinished = input.ReadInt32();
            break;
          }
          
          case 16:
          {
            result.MissionId = input.ReadInt32();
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
