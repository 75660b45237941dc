/*
 * Carries an optional int32 refresh type together with a repeated list of Msg_FriendInfo, and
 * encodes and decodes them in the protocol buffers wire format. The list grows only through
 * AddFriendList, which MergeFrom calls once for each field-2 record it decodes. Size counting and
 * writing both walk the list in the same insertion order, and IsInitialized depends on every
 * entry.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class GCRefreshFriendRet : PacketDistributed {
    #region Fields
    public const int refreshTypeFieldNumber = 1;
    private bool hasRefreshType;
    private int refreshType_ = 0;
    public bool HasRefreshType {
      get { return hasRefreshType; }
    }
    public int RefreshType {
      get { return refreshType_; }
      set { SetRefreshType(value); }
    }
    public void SetRefreshType(int value) {
      hasRefreshType = true;
      refreshType_ = value;
    }
    
    public const int friendListFieldNumber = 2;
    /// <summary>
    /// Backs repeated field 2. Insertion order is kept and duplicates are allowed.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_FriendInfo> friendList_ = new pbc::PopsicleList<global::selnero.message.Msg_FriendInfo>();
    /// <summary>
    /// Callers receive a read-only list; entries are added with AddFriendList.
    /// </summary>
    public scg::IList<global::selnero.message.Msg_FriendInfo> friendListList {
      get { return pbc::Lists.AsReadOnly(friendList_); }
    }
    public int friendListCount {
      get { return friendList_.Count; }
    }
    /// <summary>
    /// Valid indexes run from 0 to friendListCount - 1.
    /// </summary>
    public global::selnero.message.Msg_FriendInfo GetFriendList(int index) {
      return friendList_[index];
    }
    public void AddFriendList(global::selnero.message.Msg_FriendInfo value) {
      friendList_.Add(value);
    }
    #endregion
    #region Methods
    #region Serialize
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (HasRefreshType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RefreshType);
      }
      {
        // Per entry the cost is tag size plus length varint plus body: three entries of 10 bytes
        // each add 3 × (1 + 1 + 10) = 36 bytes.
        foreach (global::selnero.message.Msg_FriendInfo i in friendListList) {
          int subSize = i.SerializedSize();
          size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)subSize) + subSize;
        }
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasRefreshType) {
        output.WriteInt32(1, RefreshType);
      }
      foreach (global::selnero.message.Msg_FriendInfo i in friendListList) {
          // The wire type is length-delimited, and the prefix is the entry's own size, so the
          // reader can skip to the next record.
          output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint)i.SerializedSize());
          i.WriteTo(output);
      }
    }
    #endregion
    #region MergeDeserializations
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCRefreshFriendRet _this = (GCRefreshFriendRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          case 8: {
            _this.RefreshType = input.ReadInt32();
            break;
          }
          // Tag 18 means field 2, length-delimited. A new Msg_FriendInfo is read and appended, so
          // merging twice keeps the entries from both passes.
          case 18: {
            global::selnero.message.Msg_FriendInfo subBuilder = new global::selnero.message.Msg_FriendInfo();
            input.ReadMessage(subBuilder);
            _this.AddFriendList(subBuilder);
            break;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// Returns false at the first entry that fails its own check; an empty list counts as
    /// initialized.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_FriendInfo element in friendListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
