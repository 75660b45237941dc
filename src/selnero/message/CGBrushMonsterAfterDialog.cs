/*
 * Carries an optional DialogID and TriggerType as protobuf int32 fields 1 and 2 of a
 * PacketDistributed message. Assigning either property goes through its setter, which records
 * presence. The size and write methods include only present fields, and MergeFrom decodes tags
 * back into the instance it is given.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGBrushMonsterAfterDialog : PacketDistributed {
        #region "Defines"
    public const int dialogIDFieldNumber = 1;
    private bool hasDialogID;
    public bool HasDialogID {
      get { return hasDialogID; }
    } 
    private int dialogID_ = 0;
    public int DialogID {
      get { return dialogID_; }
      set { SetDialogID(value); }
    }
    public void SetDialogID(int value) {
      hasDialogID = true;
      dialogID_ = value;
    }
    public const int triggerTypeFieldNumber = 2;
    /// <summary>
    /// Set only by SetTriggerType, so TriggerType is serialized once assigned, even when it is
    /// assigned 0.
    /// </summary>
    private bool hasTriggerType;
    public bool HasTriggerType {
      get { return hasTriggerType; }
    } 
    private int triggerType_ = 0;
    public int TriggerType {
      get { return triggerType_; }
      set { SetTriggerType(value); }
    }
    public void SetTriggerType(int value) {
      hasTriggerType = true;
      triggerType_ = value;
    }
    #endregion
    #region Serializable Methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasDialogID) {
        size += CodedOutputStream.ComputeInt32Size(1, DialogID);
      }
      if (HasTriggerType) {
        size += CodedOutputStream.ComputeInt32Size(2, TriggerType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasDialogID) {
        output.WriteInt32(1, DialogID);
      }
      if (HasTriggerType) {
        output.WriteInt32(2, TriggerType);
      }
    }
    /// <summary>
    /// Casts _base to this type, so passing another PacketDistributed type throws
    /// InvalidCastException; fields absent from the input keep their current values, and a field
    /// read twice ends with the last value.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGBrushMonsterAfterDialog result = (CGBrushMonsterAfterDialog)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch(tag) {
          case 0: {
            return result;
          }
          
          case 8:
          {
            result.DialogID = input.ReadInt32();
            break;
          }
          
          // Tag 16 is (2 << 3) | 0, field 2 encoded as a varint, matching WriteInt32(2, ...) in
          // WriteTo.
          case 16:
          {
            result.TriggerType = input.ReadInt32();
            break;
          }
          
        }
      }
    }
    /// <summary>
    /// No field is required, so any mix of set and unset fields passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion

  }
}
