/*
 * Holds three optional int32 values, State, RemainTime and IsJoinContend, as fields 1 to 3 and
 * converts them to and from the protocol buffer wire format. Each setter records presence in a
 * has-flag, and only fields whose flag is set are counted by SerializedSize and written by
 * WriteTo, in field-number order. MergeFrom fills the instance given as _base, so a field absent
 * from the input keeps its earlier value.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCContendState : PacketDistributed {
    private bool hasState;
    public const int stateFieldNumber = 1;
    private int state_ = 0;
    public bool HasState {
      get { return hasState; }
    }
    public int State {
      get { return state_; }
      set { SetState(value); }
    }
    public void SetState(int value) {
      hasState = true;
      state_ = value;
    }
    
    private bool hasRemainTime;
    public const int remainTimeFieldNumber = 2;
    private int remainTime_ = 0;
    public bool HasRemainTime {
      get { return hasRemainTime; }
    }
    public int RemainTime {
      get { return remainTime_; }
      set { SetRemainTime(value); }
    }
    public void SetRemainTime(int value) {
      hasRemainTime = true;
      remainTime_ = value;
    }
    
    private bool hasIsJoinContend;
    public const int isJoinContendFieldNumber = 3;
    private int isJoinContend_ = 0;
    public bool HasIsJoinContend {
      get { return hasIsJoinContend; }
    }
    public int IsJoinContend {
      get { return isJoinContend_; }
      set { SetIsJoinContend(value); }
    }
    public void SetIsJoinContend(int value) {
      hasIsJoinContend = true;
      isJoinContend_ = value;
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed, because 0 is a valid size for a message with no
    /// fields set; once stored, the value is returned by later calls without recounting.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasState) {
        // Each int32 costs one tag byte plus its varint: a State of 5 takes 2 bytes, 300 takes 3,
        // and any negative value takes 11 because it is sign-extended to 10 varint bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, State);
      }
      if (HasRemainTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, RemainTime);
      }
      if (HasIsJoinContend) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, IsJoinContend);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasState) {
        output.WriteInt32(1, State);
      }
      if (HasRemainTime) {
        output.WriteInt32(2, RemainTime);
      }
      if (HasIsJoinContend) {
        output.WriteInt32(3, IsJoinContend);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCContendState _this = (GCContendState)_base;
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; tags 8, 16 and 24 are
      // fields 1, 2 and 3 with varint wire type 0.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 8: {
            _this.State = input.ReadInt32();
            break;
          }
          case 16: {
            _this.RemainTime = input.ReadInt32();
            break;
          }
          case 24: {
            _this.IsJoinContend = input.ReadInt32();
            break;
          }
        }
      }
      return _this;
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  
}
