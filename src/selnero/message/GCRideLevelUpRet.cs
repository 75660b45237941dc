/*
 * Carries three optional 32-bit integers, a ride index, a template id and a level-up result, and
 * converts them to and from the protocol buffer wire format. Setters record presence in a
 * has-flag. SerializedSize and WriteTo handle only flagged fields, in field-number order.
 * MergeFrom reads tags until the stream ends and assigns through the same setters, so decoded
 * fields count as present.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCRideLevelUpRet : PacketDistributed {
    #region Fields
    public const int rideIndexFieldNumber = 1;
    /// <summary>
    /// False until SetRideIndex runs. Setting 0 still turns it on, so an explicit zero is sent
    /// while a never-set field is left out of the output.
    /// </summary>
    private bool hasRideIndex;
    private int rideIndex_ = 0;
    public const int templeteIdFieldNumber = 2;
    private bool hasTempleteId;
    private int templeteId_ = 0;
    public const int levelupResultFieldNumber = 3;
    private bool hasLevelupResult;
    private int levelupResult_ = 0;
    /// <summary>
    /// -1 means not yet computed. SerializedSize stores its total here and returns it unchanged on
    /// later calls.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion
    #region Properties
    public bool HasRideIndex {
      get { return hasRideIndex; }
    }
    public int RideIndex {
      get { return rideIndex_; }
      set { SetRideIndex(value); }
    }
    public void SetRideIndex(int value) {
      hasRideIndex = true;
      rideIndex_ = value;
    }
    public bool HasTempleteId {
      get { return hasTempleteId; }
    }
    public int TempleteId {
      get { return templeteId_; }
      set { SetTempleteId(value); }
    }
    public void SetTempleteId(int value) {
      hasTempleteId = true;
      templeteId_ = value;
    }
    public bool HasLevelupResult {
      get { return hasLevelupResult; }
    }
    public int LevelupResult {
      get { return levelupResult_; }
      set { SetLevelupResult(value); }
    }
    public void SetLevelupResult(int value) {
      hasLevelupResult = true;
      levelupResult_ = value;
    }
    
    #endregion
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // A present varint field costs a one-byte tag plus the value's varint length. RideIndex 300
      // gives 1 + 2 = 3 bytes, and a negative value is sign-extended to ten bytes, giving 11.
      if (HasRideIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RideIndex);
      }
      if (HasTempleteId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, TempleteId);
      }
      if (HasLevelupResult) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, LevelupResult);
      }
      memoizedSerializedSize = size;
      return size;
    }
    #region Methods
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRideIndex) {
        output.WriteInt32(1, RideIndex);
      }
      if (HasTempleteId) {
        output.WriteInt32(2, TempleteId);
      }
      if (HasLevelupResult) {
        output.WriteInt32(3, LevelupResult);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _instance) {
      GCRideLevelUpRet _instance_Builder = (GCRideLevelUpRet)_instance;
      while (true) {
        // A tag is the field number shifted left three bits, ORed with the wire type. All three
        // fields are varints (type 0), so fields 1, 2 and 3 arrive as 8, 16 and 24, and 0 marks
        // the end of input.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _instance;
          }
          case 8: {
            _instance_Builder.RideIndex = input.ReadInt32();
            break;
          }
          case 16: {
            _instance_Builder.TempleteId = input.ReadInt32();
            break;
          }
          case 24: {
            _instance_Builder.LevelupResult = input.ReadInt32();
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

#endregion Designer generated code
