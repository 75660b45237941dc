/*
 * A reply that carries a result code and an ordered list of integer condition results, encoded in
 * the protocol buffer wire format. Setters and AddConditionRet fill the fields, and SerializedSize
 * computes and caches the byte count. WriteTo writes RetCode as field 1 and then each list entry
 * as its own field 2. MergeFrom reads tags back into a target instance until tag 0, replacing
 * RetCode and appending list entries.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskJieYiRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Only SetRetCode sets this, and SerializedSize and WriteTo leave field 1 out while it is
    /// false.
    /// </summary>
    private bool hasRetCode;
    public const int conditionRetFieldNumber = 2;
    private pbc::PopsicleList<int> conditionRet_ = new pbc::PopsicleList<int>();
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

    /// <summary>
    /// This returns a read-only view, so use AddConditionRet to add entries.
    /// </summary>
    public scg::IList<int> conditionRetList {
      get { return pbc::Lists.AsReadOnly(conditionRet_); }
    }
    public int conditionRetCount {
      get { return conditionRet_.Count; }
    }
    public int GetConditionRet(int index) {
      return conditionRet_[index];
    }
    public void AddConditionRet(int value) {
      conditionRet_.Add(value);
    }

    public override int SerializedSize() {
      // The first call stores the result in memoizedSerializedSize, where -1 means not yet
      // computed. Later calls return that stored value even after more setter or AddConditionRet
      // calls.
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      {
        // Each entry is 1 tag byte plus its varint. For example, [0, -1] gives (1+1) + (1+10) = 13
        // bytes.
        int dataSize = 0;
        foreach (int element in conditionRetList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * conditionRet_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // An empty list writes nothing, and the order of entries is kept.
      if (conditionRet_.Count > 0) {
        foreach (int element in conditionRetList) 
        {
          output.WriteInt32(2, element);
        }
      }
    }

    private int retCode_ = 0;
    private int memoizedSerializedSize = -1;
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCAskJieYiRet mergeTarget = (global::selnero.message.GCAskJieYiRet)_base;
      while (true) {
        // Tag 8 is field 1 and tag 16 is field 2, both varints, and tag 0 returns the target.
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
            // Each tag 16 appends one entry, so merging into an instance that already holds
            // entries adds to them.
            mergeTarget.AddConditionRet(input.ReadInt32());
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required, so this returns true for any content.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
}
