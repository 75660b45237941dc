/*
 * Carries one optional int32 build point count as field 1 and moves it to and from the protocol
 * buffers wire format, writing it only once it has been set.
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
  public class GCRefreshGangBuildPoint : PacketDistributed {
    #region Fields
    public const int gangBuildPointFieldNumber = 1;
    private bool hasGangBuildPoint;
    private int gangBuildPoint_ = 0;
    public bool HasGangBuildPoint {
      get { return hasGangBuildPoint; }
    }
    public int GangBuildPoint {
      get { return gangBuildPoint_; }
      set { SetGangBuildPoint(value); }
    }
    /// <summary>
    /// Sets the presence flag on every call, so a 0 is still serialized.
    /// </summary>
    public void SetGangBuildPoint(int value) {
      hasGangBuildPoint = true;
      gangBuildPoint_ = value;
    }
    #endregion
    #region Methods
    #region Serialize
    /// <summary>
    /// Holds -1 until the size is first computed; after that the cached figure is returned.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (HasGangBuildPoint) {
        // Tag byte plus varint: 127 fits in 2 bytes, while 128 needs 3.
        size += pb::CodedOutputStream.ComputeInt32Size(1, GangBuildPoint);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasGangBuildPoint) {
        output.WriteInt32(1, GangBuildPoint);
      }
    }
    #endregion
    #region MergeDeserializations
    /// <summary>
    /// Loops until the end-of-input tag 0; tag 8 carries field 1 as a varint, and the last
    /// occurrence wins.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCRefreshGangBuildPoint _this = (GCRefreshGangBuildPoint)_base;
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
            _this.GangBuildPoint = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// The single field is optional, so the packet is always initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
