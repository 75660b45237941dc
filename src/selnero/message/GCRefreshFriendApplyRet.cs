/*
 * Carries an optional int32 refresh type and a list of Msg_FriendInfo entries, and converts both
 * to and from the protocol buffers wire format. Entries are added through AddApplyFriendList,
 * either by callers or by MergeFrom as it decodes each field-2 record. SerializedSize and WriteTo
 * walk the list in insertion order, writing each entry as a length-prefixed nested message.
 * IsInitialized passes only when every entry does.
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
  public class GCRefreshFriendApplyRet : PacketDistributed {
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
    
    public const int applyFriendListFieldNumber = 2;
    /// <summary>
    /// Repeated field 2. Entries keep their insertion order, and duplicates are kept.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_FriendInfo> applyFriendList_ = new pbc::PopsicleList<global::selnero.message.Msg_FriendInfo>();
    /// <summary>
    /// Exposes the list read-only, so any change has to go through AddApplyFriendList.
    /// </summary>
    public scg::IList<global::selnero.message.Msg_FriendInfo> applyFriendListList {
      get { return pbc::Lists.AsReadOnly(applyFriendList_); }
    }
    public int applyFriendListCount {
      get { return applyFriendList_.Count; }
    }
    /// <summary>
    /// index must lie between 0 and applyFriendListCount - 1.
    /// </summary>
    public global::selnero.message.Msg_FriendInfo GetApplyFriendList(int index) {
      return applyFriendList_[index];
    }
    public void AddApplyFriendList(global::selnero.message.Msg_FriendInfo value) {
      applyFriendList_.Add(value);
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
        // Each entry costs one tag byte, a varint holding its length, and its own bytes: an entry
        // of 20 bytes adds 22, and one of 200 bytes adds 203, because 200 needs a 2-byte varint.
        foreach (global::selnero.message.Msg_FriendInfo i in applyFriendListList) {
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
      foreach (global::selnero.message.Msg_FriendInfo i in applyFriendListList) {
          // The length prefix written here must equal the entry's SerializedSize, so the reader
          // knows where the nested message ends.
          output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint)i.SerializedSize());
          i.WriteTo(output);
      }
    }
    #endregion
    #region MergeDeserializations
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCRefreshFriendApplyRet _this = (GCRefreshFriendApplyRet)_base;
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
          // Tag 18 is field 2 with wire type 2, length-delimited. Each occurrence decodes into a
          // fresh Msg_FriendInfo that is appended to the list, so merging into a packet that
          // already has entries adds to them.
          case 18: {
            global::selnero.message.Msg_FriendInfo subBuilder = new global::selnero.message.Msg_FriendInfo();
            input.ReadMessage(subBuilder);
            _this.AddApplyFriendList(subBuilder);
            break;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// An empty list passes; otherwise the first entry that is not initialized makes the whole
    /// packet fail.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_FriendInfo element in applyFriendListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
