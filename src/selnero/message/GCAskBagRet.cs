/*
 * Wraps one nested Msg_BagData as field 1 and encodes it as a length-prefixed submessage. Because
 * bagData_ starts as an empty instance, field 1 is always sized and written, even if it was never
 * set. HasBagData only controls whether IsInitialized checks the nested message. MergeFrom builds
 * a new Msg_BagData for each field 1 record and stores it with the setter.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskBagRet : PacketDistributed {

    #region Optional Field BagData
    public const int bagDataFieldNumber = 1;
    private bool hasBagData;
    /// <summary>
    /// Being non-null from construction lets SerializedSize and WriteTo use BagData before any
    /// SetBagData call.
    /// </summary>
    private Msg_BagData bagData_ = new Msg_BagData();
    public bool HasBagData {
      get {
        return hasBagData;
      }
    }
    public Msg_BagData BagData {
      get {
        return bagData_;
      }set {
        SetBagData(value);
      }
    }

    public void SetBagData( Msg_BagData value) {
      hasBagData = true;
      bagData_ = value;
    }

    #endregion

    #region Serialize and Compute Size

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1)
        return size;

      size = 0;
      { int msgSize = BagData.SerializedSize();
        // The size is tag, then length varint, then body. An empty BagData costs 1 + 1 + 0 = 2
        // bytes, and a 300-byte one costs 1 + 2 + 300 = 303.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize; }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      // The length written here and the bytes BagData.WriteTo emits both come from
      // BagData.SerializedSize, so they agree.
      output.WriteRawVarint32((uint) BagData.SerializedSize());
      BagData.WriteTo(output);
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskBagRet _this = (GCAskBagRet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // Tag 10 is field 1 with length-delimited wire type. A later occurrence replaces the
          // earlier BagData.
          case 10: {
            Msg_BagData subMessage = new Msg_BagData();
            input.ReadMessage(subMessage);
            _this.BagData = subMessage;
            break;
          }
        }
      }
    }

    #endregion
    public override bool IsInitialized() {
      // An unset BagData counts as complete without being consulted.
      if (HasBagData) {
        if (!BagData.IsInitialized()) return false;
      }
      return true;
    }
  }
}
