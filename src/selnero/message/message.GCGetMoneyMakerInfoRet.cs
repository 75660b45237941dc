/*
 * Holds a reply made of a single nested Msg_MoneyMakerInfo, and converts it to and from
 * protocol-buffer wire format. The nested message is always written as field 1 with a length
 * prefix, whether or not it was set. SerializedSize caches its total, and MergeFrom replaces the
 * nested message with the one it decodes.
 */
using System;
using selnero;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetMoneyMakerInfoRet : PacketDistributed {
    public const int infoFieldNumber = 1;
    private bool hasInfo;
    /// <summary>
    /// Starts as an empty instance, so writing works without a null check. Setting it to null would
    /// break SerializedSize and WriteTo, which call into it without checking HasInfo.
    /// </summary>
    private global::selnero.message.Msg_MoneyMakerInfo info_ = new global::selnero.message.Msg_MoneyMakerInfo();
    public bool HasInfo {
      get {
        return hasInfo;
      }
    }
    public global::selnero.message.Msg_MoneyMakerInfo Info {
      get {
        return info_;
      }
      set {
        SetInfo(value);
      }
    }
    public void SetInfo(global::selnero.message.Msg_MoneyMakerInfo value) {
      hasInfo = true;
      info_ = value;
    }
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
    	int size = memoizedSerializedSize;
    	if (size != -1) return size;
    		size = 0;
      {
        // The total is one tag byte, a varint of the body's length, and the body. A 10-byte body
        // gives 12.
        int subsize = Info.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) subsize) + subsize;
      }
    	memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) Info.SerializedSize());
      Info.WriteTo(output);
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    	selnero.message.GCGetMoneyMakerInfoRet _dest = (selnero.message.GCGetMoneyMakerInfoRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _dest;
          }
          // Tag 10 is field 1, length-delimited. A freshly read message replaces Info through the
          // setter, which also raises HasInfo, instead of merging into the old one.
          case 10: {
        		global::selnero.message.Msg_MoneyMakerInfo subBuilder = new global::selnero.message.Msg_MoneyMakerInfo();
            input.ReadMessage(subBuilder);
            _dest.Info = subBuilder;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Validity is checked only on a message that was explicitly set, even though the default one
    /// is also written.
    /// </summary>
    public override bool IsInitialized() {
      if (HasInfo) {
        if (!Info.IsInitialized()) return false;
      }
      return true;
    }
  }
}
