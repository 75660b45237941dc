/*
 * Wraps one nested Msg_SearchSaleItemInfo as field 1 and encodes it as a length-prefixed
 * submessage. Unlike the scalar messages, field 1 is sized and written whether or not it was set,
 * because info_ starts as an empty instance. HasInfo only decides whether IsInitialized asks the
 * nested message. MergeFrom parses each occurrence of field 1 into a fresh instance and stores it
 * with the setter.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class CGSearchAuctionList : PacketDistributed {

    #region Optional Field Info
    public const int infoFieldNumber = 1;
    private bool hasInfo;
    /// <summary>
    /// Starting from a non-null instance lets SerializedSize and WriteTo call into Info before any
    /// SetInfo call.
    /// </summary>
    private Msg_SearchSaleItemInfo info_ = new Msg_SearchSaleItemInfo();
    public bool HasInfo {
      get {
        return hasInfo;
      }
    }
    public Msg_SearchSaleItemInfo Info {
      get {
        return info_;
      }set {
        SetInfo(value);
      }
    }

    public void SetInfo( Msg_SearchSaleItemInfo value) {
      hasInfo = true;
      info_ = value;
    }

    #endregion

    #region Serialize and Compute Size

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1)
        return size;

      size = 0;
      { int msgSize = Info.SerializedSize();
        // The size is tag, then length varint, then body. An empty Info gives 1 + 1 + 0 = 2 bytes,
        // and a 200-byte Info gives 1 + 2 + 200 = 203 bytes.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize; }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      // This length prefix must match the byte count that Info.WriteTo then emits, and both come
      // from Info.SerializedSize.
      output.WriteRawVarint32((uint) Info.SerializedSize());
      Info.WriteTo(output);
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      CGSearchAuctionList _this = (CGSearchAuctionList) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // Tag 10 is field 1 with length-delimited wire type (1 << 3 | 2). Each occurrence
          // replaces the previous Info instead of merging into it.
          case 10: {
            Msg_SearchSaleItemInfo subMessage = new Msg_SearchSaleItemInfo();
            input.ReadMessage(subMessage);
            _this.Info = subMessage;
            break;
          }
        }
      }
    }

    #endregion
    public override bool IsInitialized() {
      // An unset Info is treated as complete without consulting it.
      if (HasInfo) {
        if (!Info.IsInitialized()) return false;
      }
      return true;
    }
  }
}
