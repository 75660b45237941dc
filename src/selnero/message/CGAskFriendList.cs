/*
 * Encodes and decodes a friend-list request that carries one optional 32-bit Type. The type is
 * serialized only once SetType or the property setter has marked it present, and decoding assigns
 * it through the same setter.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 请求好友列表: Type (field 1).
/// </summary>
[global::System.Serializable]
public class CGAskFriendList : PacketDistributed {

  #region Members
  public const int typeFieldNumber = 1;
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
  #endregion

  #region Serialize
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    // If Type was never set the total stays 0, and the message decodes back with HasType false.
    size = 0;
    if (HasType) {
      // Type 1 costs 2 bytes, tag 8 and one value byte; a negative type costs 11.
      size += pb::CodedOutputStream.ComputeInt32Size(1, Type);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasType) {
      output.WriteInt32(1, Type);
    }
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAskFriendList.
    CGAskFriendList result = ((CGAskFriendList)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
        }
        // A repeated tag 8 replaces the earlier Type, so the last value wins.
        case 8: {
          result.Type = input.ReadInt32();
          break;
        }
      }
    }
  }
  #endregion

  public override bool IsInitialized() {
    return true;
  }
}
}
