/*
 * Carries a repeated list of nested Msg_DropIndex entries as field 1, each one length-delimited.
 * Callers add entries with AddItemIndexs and read them through a read-only view, by index or by
 * count. SerializedSize sums a tag, a length prefix and a body for each entry, and WriteTo emits
 * them in list order. MergeFrom appends one new entry per field-1 occurrence, keeping stream
 * order. IsInitialized requires every entry to be initialized. The size is cached after the first
 * call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

using ShjxCore;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class CGDropPickUp : PacketDistributed {
    public const int itemIndexsFieldNumber = 1;
    /// <summary>
    /// Backing list; only AddItemIndexs changes it from outside the class.
    /// </summary>
    private pbc::PopsicleList<Msg_DropIndex> itemIndexs_ = new pbc::PopsicleList<Msg_DropIndex>();
    public scg::IList<Msg_DropIndex> itemIndexsList {
      // Lists.AsReadOnly returns a view that cannot be modified, so callers must go through
      // AddItemIndexs.
      get { return pbc::Lists.AsReadOnly(itemIndexs_); }
    }
    public int itemIndexsCount {
      get { return itemIndexs_.Count; }
    }
    /// <summary>
    /// A bad index throws from the list indexer; there is no range check here.
    /// </summary>
    public Msg_DropIndex GetItemIndexs(int index) {
      return itemIndexs_[index];
    }
    public void AddItemIndexs(Msg_DropIndex value) {
      itemIndexs_.Add(value);
    }
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // An empty list adds nothing, so a packet with no entries is 0 bytes.
      foreach (Msg_DropIndex element in itemIndexsList) {
        int msgSize = (element.SerializedSize());
        // For example, entries of 3 and 200 bytes give (1 + 1 + 3) + (1 + 2 + 200) = 208 bytes.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      foreach (Msg_DropIndex element in itemIndexsList) {
        // Each entry gets its own tag and length, not one packed block.
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)element.SerializedSize());
        element.WriteTo(output);
      }
    }

    // @@protoc_insertion_point(class_scope:selnero.message.CGDropPickUp)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGDropPickUp _this = (CGDropPickUp)_base;

      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          case 10: {
            // A fresh entry is built per occurrence and appended, so duplicates in the stream
            // become separate list items.
            Msg_DropIndex subBuilder = new Msg_DropIndex();
            input.ReadMessage(subBuilder);
            _this.AddItemIndexs(subBuilder);
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // An empty list returns true.
      foreach (Msg_DropIndex element in itemIndexsList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
  #endregion
}
