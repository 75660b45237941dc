/*
 * Holds a repeated list of Msg_StrengthData submessages as field 1, with no other fields. Callers
 * build the list with AddStrengthData and read it through a read-only view, a count and an index
 * getter. Each element goes on the wire as its own length-prefixed field 1 record, in list order.
 * MergeFrom appends one element per record, so parsing into a non-empty instance extends the list.
 * The size is cached once and never reset, so all elements must be added before the first size or
 * write call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskEquipStrengthRet : PacketDistributed {

    #region Repeated Field StrengthData
    public const int strengthDataFieldNumber = 1;
    /// <summary>
    /// Backing store for field 1, reachable only through AddStrengthData and the read-only
    /// accessors below.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_StrengthData> strengthData_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_StrengthData>();
    public scg::IList<global::selnero.message.Msg_StrengthData> strengthDataList {
      get {
        // Returns a read-only wrapper, so callers cannot change the list through it.
        return pbc::Lists.AsReadOnly(strengthData_);
      }
    }
    
    public int strengthDataCount {
      get {
        return strengthData_.Count;
      }
    }
    /// <summary>
    /// The index must lie in the range 0 to strengthDataCount - 1.
    /// </summary>
    public global::selnero.message.Msg_StrengthData GetStrengthData(int index) {
      return strengthData_[index];
    }

    public void AddStrengthData( global::selnero.message.Msg_StrengthData value) {
      strengthData_.Add(value);
    }

    #endregion

    #region Serialize and Compute Size

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1)
        return size;

      size = 0;
      // Each element adds tag + length varint + body. For example, three 4-byte elements give 3 ×
      // (1 + 1 + 4) = 18 bytes. An empty list gives 0.
      foreach (global::selnero.message.Msg_StrengthData element in strengthDataList) {
        { int msgSize = element.SerializedSize();
          size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize; }
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_StrengthData element in strengthDataList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        // The prefix comes from the element's own SerializedSize, matching the bytes
        // element.WriteTo emits next.
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskEquipStrengthRet _this = (GCAskEquipStrengthRet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // Tag 10 is field 1 with length-delimited type, and each record becomes a new element
          // appended at the end.
          case 10: {
            global::selnero.message.Msg_StrengthData subMessage = new global::selnero.message.Msg_StrengthData();
            input.ReadMessage(subMessage);
            _this.AddStrengthData(subMessage);
            break;
          }
        }
      }
    }

    #endregion
    public override bool IsInitialized() {
      // Returns false as soon as one element is not initialized, and true for an empty list.
      foreach (global::selnero.message.Msg_StrengthData element in strengthDataList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
}
