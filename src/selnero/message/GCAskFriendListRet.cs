/*
 * Holds an optional int32 Type (field 1) and a repeated list of Msg_FriendInfo entries (field 2),
 * and converts them to and from protocol buffer wire format. WriteTo writes Type first and then
 * each entry as a tag, a varint length and a body, matching the order in SerializedSize. MergeFrom
 * sets Type and appends entries until tag 0, so a second merge adds to the list and overwrites
 * Type. The encoded size is cached on first use.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskFriendListRet : global::PacketDistributed {
    public const int typeFieldNumber = 1;
    /// <summary>
    /// Lets an explicit Type of 0 be written while an unset Type is left out.
    /// </summary>
    private bool hasType;
    private int type_ = 0;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
      set { SetType(value); }
    }
    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }
    
    public const int friendListFieldNumber = 2;
    /// <summary>
    /// Order is kept from insertion through encoding and decoding.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_FriendInfo> friendList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_FriendInfo>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_FriendInfo> friendListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly<global::selnero.message.Msg_FriendInfo>(friendList_); }
    }
    public int friendListCount {
      get { return friendList_.Count; }
    }
    public global::selnero.message.Msg_FriendInfo GetFriendList(int index) {
      return friendList_[index];
    }
    public void AddFriendList(global::selnero.message.Msg_FriendInfo value) {
      friendList_.Add(value);
    }

    /// <summary>
    /// -1 is the marker for a size not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasType) {
        // Type costs a one-byte tag plus its varint, for example 2 bytes for a Type of 3.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Type);
      }
      foreach (global::selnero.message.Msg_FriendInfo element in friendListList) {
        int fieldSize = element.SerializedSize();
        // The field-2 tag is still one byte, so an entry of 20 bytes adds 1 + 1 + 20 = 22.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) fieldSize) + fieldSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasType) {
        output.WriteInt32(1, Type);
      }
      foreach (global::selnero.message.Msg_FriendInfo element in friendListList) {
        output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        // The length prefix lets a reader skip or bound each friend entry.
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCAskFriendListRet result = (GCAskFriendListRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          // Tag 8 is field 1 as a varint.
          case 8: {
            result.Type = input.ReadInt32();
            break;
          }
          // Tag 18 is field 2 (2 * 8) with wire type 2, length-delimited.
          case 18: {
            global::selnero.message.Msg_FriendInfo element = new global::selnero.message.Msg_FriendInfo();
            input.ReadMessage(element);

            result.AddFriendList(element);
            continue;
          }
        }
      }
    }
    #region 添加初始化检查
    /// <summary>
    /// Type is not checked; only the nested friend entries can make this false.
    /// </summary>
    public override bool IsInitialized() 
    {
        //需要检查的必选字段，每个最上层message的analysis产物上都需要有这个函数
        foreach (global::selnero.message.Msg_FriendInfo element in friendList_)
        {
            if (!element.IsInitialized()) return false;
        }
        return true;
    }
    #endregion
  }
}
