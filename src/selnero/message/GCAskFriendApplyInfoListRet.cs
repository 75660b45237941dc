/*
 * Carries a repeated list of Msg_FriendInfo entries as field 1, each encoded length-delimited.
 * Entries are added through AddApplyFriendList and read through the read-only list, the count or
 * GetApplyFriendList. SerializedSize caches the total encoded length. WriteTo writes each entry as
 * a tag, a varint length and a body, and MergeFrom appends decoded entries until tag 0. Entries
 * added after the size has been cached are not counted in it.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskFriendApplyInfoListRet : global::PacketDistributed {
    public const int applyFriendListFieldNumber = 1;
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_FriendInfo> applyFriendList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_FriendInfo>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_FriendInfo> applyFriendListList {
      // The view cannot be modified, so additions go through AddApplyFriendList.
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly<global::selnero.message.Msg_FriendInfo>(applyFriendList_); }
    }
    public int applyFriendListCount {
      get { return applyFriendList_.Count; }
    }
    /// <summary>
    /// index must be from 0 to applyFriendListCount - 1.
    /// </summary>
    public global::selnero.message.Msg_FriendInfo GetApplyFriendList(int index) {
      return applyFriendList_[index];
    }
    public void AddApplyFriendList(global::selnero.message.Msg_FriendInfo value) {
      applyFriendList_.Add(value);
    }

    /// <summary>
    /// -1 means not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (global::selnero.message.Msg_FriendInfo element in applyFriendListList) {
        int fieldSize = element.SerializedSize();
        // Each entry adds a tag, a varint length and its bytes: a 10-byte entry adds 1 + 1 + 10 =
        // 12.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) fieldSize) + fieldSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_FriendInfo element in applyFriendListList) {
        output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        // The length is written before the body so that the reader can bound the nested message.
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCAskFriendApplyInfoListRet result = (GCAskFriendApplyInfoListRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          // Tag 10 is field 1 with wire type 2, length-delimited.
          case 10: {
            global::selnero.message.Msg_FriendInfo element = new global::selnero.message.Msg_FriendInfo();
            input.ReadMessage(element);

            // Decoded entries go after any already present, in stream order.
            result.AddApplyFriendList(element);
            continue;
          }
        }
      }
    }
    #region 添加初始化检查
    /// <summary>
    /// An empty list counts as initialized, and one failing entry fails the whole message.
    /// </summary>
    public override bool IsInitialized() 
    {
        //需要检查的必选字段，每个最上层message的analysis产物上都需要有这个函数
        foreach (global::selnero.message.Msg_FriendInfo element in applyFriendList_)
        {
            if (!element.IsInitialized()) return false;
        }
        return true;
    }
    #endregion
  }
}
