/*
 * Carries one optional int32 donation count as field 1 and serializes it to and from the protocol
 * buffers wire format once it has been set.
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
  public class GCRefreshGangDonateRet : PacketDistributed {
    #region Fields
    public const int gangDonateCountFieldNumber = 1;
    private bool hasGangDonateCount;
    private int gangDonateCount_ = 0;
    public bool HasGangDonateCount {
      get { return hasGangDonateCount; }
    }
    public int GangDonateCount {
      get { return gangDonateCount_; }
      set { SetGangDonateCount(value); }
    }
    /// <summary>
    /// Presence is recorded for every call, so a count of 0 is still sent.
    /// </summary>
    public void SetGangDonateCount(int value) {
      hasGangDonateCount = true;
      gangDonateCount_ = value;
    }
    #endregion
    #region Methods
    #region Serialize
    /// <summary>
    /// A value of -1 means not yet computed; otherwise it holds the cached byte count from the
    /// first call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (HasGangDonateCount) {
        // One tag byte plus the varint: a count of 3 gives 2 bytes, and 16384 gives 4.
        size += pb::CodedOutputStream.ComputeInt32Size(1, GangDonateCount);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasGangDonateCount) {
        output.WriteInt32(1, GangDonateCount);
      }
    }
    #endregion
    #region MergeDeserializations
    /// <summary>
    /// Reads until ReadTag returns 0; tag 8 is field 1 as a varint, and the last value read is
    /// kept.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCRefreshGangDonateRet _this = (GCRefreshGangDonateRet)_base;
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
            _this.GangDonateCount = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// The only field is optional, so the packet always passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
