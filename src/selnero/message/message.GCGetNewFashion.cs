/*
 * Holds a message made of a single nested Msg_FashionData, and converts it to and from
 * protocol-buffer wire format. Field 1 is always written with a length prefix, including the empty
 * default when SetFashion was never called. SerializedSize caches its total, and MergeFrom fills
 * the _base instance with a newly decoded value.
 */
using System;
using selnero;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetNewFashion : PacketDistributed {
    public const int fashionFieldNumber = 1;
    private bool hasFashion;
    /// <summary>
    /// Starts as an empty instance rather than null, so sizing and writing need no check. A null
    /// passed to SetFashion would make both calls fail.
    /// </summary>
    private global::selnero.message.Msg_FashionData fashion_ = new global::selnero.message.Msg_FashionData();
    public bool HasFashion {
      get {
        return hasFashion;
      }
    }
    public global::selnero.message.Msg_FashionData Fashion {
      get {
        return fashion_;
      }
      set {
        SetFashion(value);
      }
    }
    public void SetFashion(global::selnero.message.Msg_FashionData value) {
      hasFashion = true;
      fashion_ = value;
    }
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
    	int size = memoizedSerializedSize;
    	if (size != -1) return size;
    		size = 0;
      {
        // Counted unconditionally as a tag byte, a length varint and the body. A body over 127
        // bytes needs two length bytes.
        int subsize = Fashion.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) subsize) + subsize;
      }
    	memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) Fashion.SerializedSize());
      Fashion.WriteTo(output);
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    	selnero.message.GCGetNewFashion _dest = (selnero.message.GCGetNewFashion)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _dest;
          }
          // Tag 10 is field 1, length-delimited. The read message replaces Fashion instead of
          // being merged into it, and HasFashion becomes true.
          case 10: {
        		global::selnero.message.Msg_FashionData subBuilder = new global::selnero.message.Msg_FashionData();
            input.ReadMessage(subBuilder);
            _dest.Fashion = subBuilder;
            break;
          }
        }
      }
    }
    /// <summary>
    /// The nested message is checked only when HasFashion is set, so an untouched default always
    /// passes.
    /// </summary>
    public override bool IsInitialized() {
      if (HasFashion) {
        if (!Fashion.IsInitialized()) return false;
      }
      return true;
    }
  }
}
