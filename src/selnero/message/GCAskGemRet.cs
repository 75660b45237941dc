/*
 * Wraps one nested Msg_BodyGemData as field 1 and encodes it as a length-prefixed submessage.
 * Since bodyGemData_ starts as an empty instance, field 1 is always sized and written, set or not.
 * HasBodyGemData only controls whether IsInitialized consults the nested message. MergeFrom parses
 * each field 1 record into a new Msg_BodyGemData and assigns it through the setter.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskGemRet : PacketDistributed {

    #region Optional Field BodyGemData
    public const int bodyGemDataFieldNumber = 1;
    private bool hasBodyGemData;
    /// <summary>
    /// Being non-null from construction lets the size and write paths use BodyGemData before any
    /// SetBodyGemData call.
    /// </summary>
    private Msg_BodyGemData bodyGemData_ = new Msg_BodyGemData();
    public bool HasBodyGemData {
      get {
        return hasBodyGemData;
      }
    }
    public Msg_BodyGemData BodyGemData {
      get {
        return bodyGemData_;
      }set {
        SetBodyGemData(value);
      }
    }

    public void SetBodyGemData( Msg_BodyGemData value) {
      hasBodyGemData = true;
      bodyGemData_ = value;
    }

    #endregion

    #region Serialize and Compute Size

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1)
        return size;

      size = 0;
      { int msgSize = BodyGemData.SerializedSize();
        // The size is tag, then length varint, then body. For example, an empty BodyGemData gives
        // 1 + 1 + 0 = 2 bytes, and a 60-byte one gives 62.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize; }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      // The length prefix and the bytes BodyGemData.WriteTo writes both come from
      // BodyGemData.SerializedSize, so they agree.
      output.WriteRawVarint32((uint) BodyGemData.SerializedSize());
      BodyGemData.WriteTo(output);
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskGemRet _this = (GCAskGemRet) _base;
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
          // BodyGemData instead of merging into it.
          case 10: {
            Msg_BodyGemData subMessage = new Msg_BodyGemData();
            input.ReadMessage(subMessage);
            _this.BodyGemData = subMessage;
            break;
          }
        }
      }
    }

    #endregion
    public override bool IsInitialized() {
      // An unset BodyGemData counts as complete without being checked.
      if (HasBodyGemData) {
        if (!BodyGemData.IsInitialized()) return false;
      }
      return true;
    }
  }
}
