/*
 * A reply that holds a result code and an ordered list of integers in SignInList, encoded in the
 * protocol buffer wire format. SerializedSize computes the byte count once and caches it. WriteTo
 * writes RetCode as field 1 and then each list entry as a separate field 2. MergeFrom reads tags
 * into a target until tag 0, where repeated RetCode tags overwrite each other and list tags
 * append.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskSignInRewardRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int SignInListFieldNumber = 2;
    /// <summary>
    /// The list starts empty and only grows through AddSignInList or MergeFrom, and nothing in this
    /// class removes entries.
    /// </summary>
    private pbc::PopsicleList<int> SignInList_ = new pbc::PopsicleList<int>();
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
    /// This returns a read-only view, so entries go in through AddSignInList.
    /// </summary>
    public scg::IList<int> SignInListList {
      get { return pbc::Lists.AsReadOnly(SignInList_); }
    }
    public int SignInListCount {
      get { return SignInList_.Count; }
    }
    /// <summary>
    /// The index must be from 0 to SignInListCount - 1.
    /// </summary>
    public int GetSignInList(int index) {
      return SignInList_[index];
    }
    public void AddSignInList(int value) {
      SignInList_.Add(value);
    }

    public override int SerializedSize() {
      // memoizedSerializedSize stays -1 until the first call, and after that this returns the
      // stored size without looking at the fields again.
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      {
        // Each entry costs 1 tag byte plus its varint. For example, 7 entries each below 128 give
        // 14 bytes.
        int dataSize = 0;
        foreach (int element in SignInListList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * SignInList_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      // Calling SerializedSize here fills the size cache before anything is written, and its
      // result is not used.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // With no entries, only RetCode is written, if it has been set.
      if (SignInList_.Count > 0) {
        foreach (int element in SignInListList) 
        {
          output.WriteInt32(2, element);
        }
      }
    }

    private int retCode_ = 0;
    private int memoizedSerializedSize = -1;
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // The cast requires _base to be a GCAskSignInRewardRet, and the target is changed in place
      // and also returned.
      global::selnero.message.GCAskSignInRewardRet mergeTarget = (global::selnero.message.GCAskSignInRewardRet)_base;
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
            // Each tag 16 appends one entry, so reading two replies into one target joins their
            // lists.
            mergeTarget.AddSignInList(input.ReadInt32());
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
