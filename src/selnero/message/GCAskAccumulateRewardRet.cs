/*
 * Reply packet with an optional RetCode and a repeated int field, accumulateList, kept in a
 * PopsicleList. Callers read the list through a read-only view or by index, and add to it only
 * with AddAccumulateList. Encoding writes each element with its own field-2 tag, and decoding
 * appends one element for each such tag in the stream.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskAccumulateRewardRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int accumulateListFieldNumber = 2;
    /// <summary>
    /// Starts empty and is never replaced. A message without field 2 leaves Count at 0, and that
    /// adds nothing to the size.
    /// </summary>
    private pbc::PopsicleList<int> accumulateList_ = new pbc::PopsicleList<int>();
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

    public scg::IList<int> accumulateListList {
      // Wraps the live list, so callers can see later additions but cannot add through this view.
      get { return pbc::Lists.AsReadOnly(accumulateList_); }
    }
    public int accumulateListCount {
      get { return accumulateList_.Count; }
    }
    public int GetAccumulateList(int index) {
      // An index outside 0 to Count-1 throws, as list indexing does.
      return accumulateList_[index];
    }
    public void AddAccumulateList(int value) {
      accumulateList_.Add(value);
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      {
        int dataSize = 0;
        foreach (int element in accumulateListList) {
          // This counts only the value bytes. For example, elements 5 and 200 give 1 + 2 = 3.
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, because field 2 fits in a single-byte tag. The example
        // becomes 3 + 2 = 5 bytes.
        size += 1 * accumulateList_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (accumulateList_.Count > 0) {
        foreach (int element in accumulateListList) 
        {
          // Unpacked encoding writes tag and value for every element, which matches the
          // per-element tag counted in SerializedSize.
          output.WriteInt32(2, element);
        }
      }
    }

    private int retCode_ = 0;
    private int memoizedSerializedSize = -1;
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCAskAccumulateRewardRet mergeTarget = (global::selnero.message.GCAskAccumulateRewardRet)_base;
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
          case 16: {
            // Each tag 16 appends one value, so the elements keep the order in which they appear
            // in the stream.
            mergeTarget.AddAccumulateList(input.ReadInt32());
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }
  
}
