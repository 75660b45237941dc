/*
 * Reply packet with an optional RetCode, a repeated list of Msg_FashionData sub-messages and an
 * optional EquipedFashionId. Each list element is encoded as a length-delimited field 2, and the
 * ints as varints. The size, write and merge methods walk the fields in the same order, 1, 2, 3.
 * IsInitialized delegates to every list element.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskFashionListRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int fashionsFieldNumber = 2;
    /// <summary>
    /// Holds the decoded elements in stream order. It starts empty and is only appended to, through
    /// AddFashions.
    /// </summary>
    private pbc::PopsicleList<selnero.message.Msg_FashionData> fashions_ = new pbc::PopsicleList<selnero.message.Msg_FashionData>();
    public const int equipedFashionIdFieldNumber = 3;
    private bool hasEquipedFashionId;
    public bool HasRetCode {
      get {return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public scg::IList<selnero.message.Msg_FashionData> fashionsList {
      get { return pbc::Lists.AsReadOnly(fashions_); }
    }
    public int fashionsCount {
      get { return fashions_.Count; }
    }
    /// <summary>
    /// Returns the stored element itself. An index outside 0 to Count-1 throws.
    /// </summary>
    public selnero.message.Msg_FashionData GetFashions(int index) {
      return fashions_[index];
    }
    public void AddFashions(selnero.message.Msg_FashionData value) {
      fashions_.Add(value);
    }

    public bool HasEquipedFashionId {
      get {return hasEquipedFashionId; }
    }
    public int EquipedFashionId {
      get { return equipedFashionId_; }
      set { SetEquipedFashionId(value); }
    }
    public void SetEquipedFashionId(int value) {
      hasEquipedFashionId = true;
      equipedFashionId_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // Each element costs one tag byte, a varint length and its own serialized size. Elements of
      // 4 and 130 bytes give (1+1+4) + (1+2+130) = 139.
      foreach (selnero.message.Msg_FashionData element in fashionsList) {
        int msgSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
      }
      if (HasEquipedFashionId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, EquipedFashionId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      foreach (selnero.message.Msg_FashionData element in fashionsList) {
        // The length is written before the body. It comes from the element's SerializedSize, the
        // same value counted above.
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasEquipedFashionId) {
        output.WriteInt32(3, EquipedFashionId);
      }
    }

    private int retCode_ = 0;
    /// <summary>
    /// Keeps the value 0 until SetEquipedFashionId or a tag 24 sets it together with its flag.
    /// </summary>
    private int equipedFashionId_ = 0;
    private int memoizedSerializedSize = -1;
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCAskFashionListRet mergeTarget = (global::selnero.message.GCAskFashionListRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return mergeTarget;
          }
          default: {
            continue;
          }
          case 8: {
            mergeTarget.RetCode = input.ReadInt32();
            break;
          }
          // Tag 18 is field 2, length-delimited. Each occurrence decodes one Msg_FashionData and
          // appends it, so repeated tags build the list.
          case 18: {
            global::selnero.message.Msg_FashionData subMessage = new global::selnero.message.Msg_FashionData();
            input.ReadMessage(subMessage);
            mergeTarget.AddFashions(subMessage);
            break;
          }
          // Tag 24 is field 3 as a varint. A later occurrence overwrites an earlier one.
          case 24: {
            mergeTarget.EquipedFashionId = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      // Returns false as soon as any element reports false. An empty list passes.
      foreach (selnero.message.Msg_FashionData element in fashionsList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
  
}
