/*
 * Wraps one nested Msg_BodyData as field 1 and encodes it as a length-prefixed submessage. Since
 * bodyData_ starts as an empty instance, SerializedSize and WriteTo always include field 1, set or
 * not. HasBodyData only decides whether IsInitialized asks the nested message. MergeFrom parses
 * each field 1 record into a new Msg_BodyData and assigns it through the setter.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskBodyRet : PacketDistributed {

    #region Optional Field BodyData
    public const int bodyDataFieldNumber = 1;
    private bool hasBodyData;
    /// <summary>
    /// Non-null from the start, so the size and write paths can use BodyData before any SetBodyData
    /// call.
    /// </summary>
    private Msg_BodyData bodyData_ = new Msg_BodyData();
    public bool HasBodyData {
      get {
        return hasBodyData;
      }
    }
    public Msg_BodyData BodyData {
      get {
        return bodyData_;
      }set {
        SetBodyData(value);
      }
    }

    public void SetBodyData( Msg_BodyData value) {
      hasBodyData = true;
      bodyData_ = value;
    }

    #endregion

    #region Serialize and Compute Size

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1)
        return size;

      size = 0;
      { int msgSize = BodyData.SerializedSize();
        // The size is tag, then length varint, then body. An empty BodyData gives 2 bytes, and a
        // 128-byte one gives 1 + 2 + 128 = 131 because lengths of 128 or more need two varint
        // bytes.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize; }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      // This prefix must equal the number of bytes BodyData.WriteTo writes next, and both come
      // from BodyData.SerializedSize.
      output.WriteRawVarint32((uint) BodyData.SerializedSize());
      BodyData.WriteTo(output);
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskBodyRet _this = (GCAskBodyRet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // Tag 10 is field 1 with length-delimited type. A later record replaces the earlier
          // BodyData.
          case 10: {
            Msg_BodyData subMessage = new Msg_BodyData();
            input.ReadMessage(subMessage);
            _this.BodyData = subMessage;
            break;
          }
        }
      }
    }

    #endregion
    public override bool IsInitialized() {
      // An unset BodyData is treated as complete.
      if (HasBodyData) {
        if (!BodyData.IsInitialized()) return false;
      }
      return true;
    }
  }
}
