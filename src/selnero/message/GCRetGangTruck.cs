/*
 * Carries a single optional int32 RetCode as a PacketDistributed protobuf message. The setter
 * raises hasRetCode, and SerializedSize and WriteTo include the field only when that flag is set.
 * MergeFrom reads the value back from tag 8.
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
  public class GCRetGangTruck : PacketDistributed {
    #region Isolated symbols

    #endregion

    #region Fields

    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;

    #endregion

    #region Properties

    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }

    #endregion

    #region Methods

    #region Properties

    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    #endregion

    /// <summary>
    /// Cached on the first call. An explicitly set RetCode of 0 gives 2 bytes, and an unset field
    /// gives 0 bytes.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }

        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }
      
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetGangTruck _mergeTo_ = (GCRetGangTruck) _base;
      uint tag;
      // Stops when ReadTag returns 0. Tag 8, field 1 as a varint, is the only tag matched.
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              case 8: {
                _mergeTo_.RetCode = input.ReadInt32();
                break;
                }
          }
        }
        return _mergeTo_;
    }

    /// <summary>
    /// Nothing is required, so this is always true.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }
    private int memoizedSerializedSize = -1;

    #endregion

  }

  #endregion
}
#pragma warning restore 1591, 0612
#endregion
