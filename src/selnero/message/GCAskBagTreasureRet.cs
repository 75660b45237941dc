/*
 * Wraps one nested Msg_BagTreasure as field 1 and converts it to and from wire bytes as a
 * length-delimited submessage. The field is always sized and written, whether or not it was set,
 * because bagData_ starts as an empty instance. HasBagData only matters to IsInitialized.
 * MergeFrom reads each field 1 record into a fresh Msg_BagTreasure and stores it through the
 * setter.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskBagTreasureRet : PacketDistributed {

    #region Optional Field BagData
    public const int bagDataFieldNumber = 1;
    private bool hasBagData;
    /// <summary>
    /// This initial empty instance is what gets serialized when BagData was never set.
    /// </summary>
    private Msg_BagTreasure bagData_ = new Msg_BagTreasure();
    public bool HasBagData {
      get {
        return hasBagData;
      }
    }
    public Msg_BagTreasure BagData {
      get {
        return bagData_;
      }set {
        SetBagData(value);
      }
    }

    public void SetBagData( Msg_BagTreasure value) {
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
        // The size is one tag byte, plus a varint of the nested length, plus the nested bytes. For
        // example, a 20-byte body gives 1 + 1 + 20 = 22 bytes.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize; }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // This fills the cache for this message and for BagData before writing; the local is unused.
      int size = SerializedSize();
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) BagData.SerializedSize());
      BagData.WriteTo(output);
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskBagTreasureRet _this = (GCAskBagTreasureRet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // Tag 10 is field 1 with length-delimited type. Each occurrence replaces the earlier
          // BagData instead of merging into it.
          case 10: {
            Msg_BagTreasure subMessage = new Msg_BagTreasure();
            input.ReadMessage(subMessage);
            _this.BagData = subMessage;
            break;
          }
        }
      }
    }

    #endregion
    public override bool IsInitialized() {
      // The nested message is checked only when it was explicitly set or parsed.
      if (HasBagData) {
        if (!BagData.IsInitialized()) return false;
      }
      return true;
    }
  }
}
