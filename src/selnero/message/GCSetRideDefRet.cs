/*
 * Carries an optional ride index and an optional activation result, both 32-bit integers, encoded
 * as protocol buffer varint fields 1 and 2. Setters turn on has-flags, and only flagged fields are
 * sized and written. MergeFrom decodes into the packet it is handed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCSetRideDefRet : PacketDistributed {
    #region Fields
    public const int rideIndexFieldNumber = 1;
    private bool hasRideIndex;
    private int rideIndex_ = 0;
    public const int activeResultFieldNumber = 2;
    private bool hasActiveResult;
    private int activeResult_ = 0;
    /// <summary>
    /// Cached encoded length. -1 forces SerializedSize to compute it once, after which the stored
    /// value is returned as is.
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
    public bool HasActiveResult {
      get { return hasActiveResult; }
    }
    public int ActiveResult {
      get { return activeResult_; }
      set { SetActiveResult(value); }
    }
    public void SetActiveResult(int value) {
      hasActiveResult = true;
      activeResult_ = value;
    }
    
    #endregion
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Example: RideIndex 2 and ActiveResult 0, both set, give (1 + 1) + (1 + 1) = 4 bytes. If
      // only RideIndex were set, the total would be 2.
      if (HasRideIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RideIndex);
      }
      if (HasActiveResult) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ActiveResult);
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
      if (HasActiveResult) {
        output.WriteInt32(2, ActiveResult);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _instance) {
      // _instance must be a GCSetRideDefRet or the cast throws. Decoded values go into it, not
      // into this object, and it is returned at end of input.
      GCSetRideDefRet _instance_Builder = (GCSetRideDefRet)_instance;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _instance;
          }
          case 8: {
            _instance_Builder.RideIndex = input.ReadInt32();
            break;
          }
          // 16 is field 2 shifted left three bits, with varint wire type 0.
          case 16: {
            _instance_Builder.ActiveResult = input.ReadInt32();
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
