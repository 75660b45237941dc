/*
 * Carries an optional int32 status as field 1 and an optional int32 time value as field 2, and
 * converts them to and from the protocol buffers wire format. Only fields marked present by their
 * setters are counted, written and restored.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class GCRefreshGangFightStatus : PacketDistributed {
    #region Fields
    public const int curStatusFieldNumber = 1;
    private bool hasCurStatus;
    private int curStatus_ = 0;
    public bool HasCurStatus {
      get { return hasCurStatus; }
    }
    public int CurStatus {
      get { return curStatus_; }
      set { SetCurStatus(value); }
    }
    /// <summary>
    /// Marks presence even for 0, so a status of 0 is sent explicitly rather than left out.
    /// </summary>
    public void SetCurStatus(int value) {
      hasCurStatus = true;
      curStatus_ = value;
    }
    
    public const int leftTimeFieldNumber = 2;
    private bool hasLeftTime;
    private int leftTime_ = 0;
    public bool HasLeftTime {
      get { return hasLeftTime; }
    }
    public int LeftTime {
      get { return leftTime_; }
      set { SetLeftTime(value); }
    }
    public void SetLeftTime(int value) {
      hasLeftTime = true;
      leftTime_ = value;
    }
    #endregion
    #region Methods
    #region Serialize
    /// <summary>
    /// Stores the first computed size; -1 marks it as not computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (HasCurStatus) {
        // For example, status 2 with a time of 3600 costs 2 + 3 = 5 bytes; the time alone would
        // cost 3.
        size += pb::CodedOutputStream.ComputeInt32Size(1, CurStatus);
      }
      if (HasLeftTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, LeftTime);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      // Field order and checks mirror SerializedSize, so the same bytes are counted and written.
      if (HasCurStatus) {
        output.WriteInt32(1, CurStatus);
      }
      if (HasLeftTime) {
        output.WriteInt32(2, LeftTime);
      }
    }
    #endregion
    #region MergeDeserializations
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCRefreshGangFightStatus _this = (GCRefreshGangFightStatus)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Tag 8 is field 1 and tag 16 is field 2, both varint; a later duplicate replaces the
          // earlier value.
          case 8: {
            _this.CurStatus = input.ReadInt32();
            break;
          }
          case 16: {
            _this.LeftTime = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// Both fields are optional, so any state passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
