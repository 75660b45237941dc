/*
 * Carries one optional int32 count as field 1 and converts it to and from the protocol buffers
 * wire format, writing it only after it has been set.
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
  public class GCRefreshBeKilledCount : PacketDistributed {
    #region Fields
    public const int beKilledCountFieldNumber = 1;
    private bool hasBeKilledCount;
    private int beKilledCount_ = 0;
    public bool HasBeKilledCount {
      get { return hasBeKilledCount; }
    }
    public int BeKilledCount {
      get { return beKilledCount_; }
      set { SetBeKilledCount(value); }
    }
    /// <summary>
    /// Setting any value, 0 included, flips the presence flag, so the field is serialized from then
    /// on.
    /// </summary>
    public void SetBeKilledCount(int value) {
      hasBeKilledCount = true;
      beKilledCount_ = value;
    }
    #endregion
    #region Methods
    #region Serialize
    /// <summary>
    /// Holds the cached byte count; -1 means SerializedSize has not run yet.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (HasBeKilledCount) {
        // One tag byte plus the varint: a count of 5 gives 2 bytes, 200 gives 3 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, BeKilledCount);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasBeKilledCount) {
        output.WriteInt32(1, BeKilledCount);
      }
    }
    #endregion
    #region MergeDeserializations
    /// <summary>
    /// Reads until ReadTag returns 0 at end of input; tag 8 is field 1 as a varint, and a repeated
    /// tag overwrites the earlier value.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCRefreshBeKilledCount _this = (GCRefreshBeKilledCount)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          case 8: {
            _this.BeKilledCount = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// The only field is optional, so there is nothing to check.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
