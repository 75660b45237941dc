/*
 * Encodes and decodes a friend-add request with four optional fields: a 64-bit friend id, two
 * 32-bit type codes and a player name. Each setter marks its field present, SerializedSize sums
 * the sizes of present fields and caches the total, and WriteTo emits them in field-number order.
 * MergeFrom reads tags until 0 and assigns through the property setters, so decoded fields are
 * also marked present.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 请求好友添加: FriendGuid (field 1), Type (field 2), SubType (field 3), PlayerName (field 4).
/// </summary>
[global::System.Serializable]
public class CGAddFriend : PacketDistributed {

  #region Members
  public const int friendGuidFieldNumber = 1;
  private bool hasFriendGuid;
  private long friendGuid_ = 0;
  public bool HasFriendGuid {
    get { return hasFriendGuid; }
  }
  public long FriendGuid {
    get { return friendGuid_; }
    set { SetFriendGuid(value); }
  }
  /// <summary>
  /// Marks the field present even when the value is 0, so assigning the default still puts tag 8
  /// and a one-byte value on the wire, 2 bytes in all.
  /// </summary>
  public void SetFriendGuid(long value) {
    hasFriendGuid = true;
    friendGuid_ = value;
  }
  public const int typeFieldNumber = 2;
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
  public const int subTypeFieldNumber = 3;
  private bool hasSubType;
  private int subType_ = 0;
  public bool HasSubType {
    get { return hasSubType; }
  }
  public int SubType {
    get { return subType_; }
    set { SetSubType(value); }
  }
  public void SetSubType(int value) {
    hasSubType = true;
    subType_ = value;
  }
  public const int playerNameFieldNumber = 4;
  private bool hasPlayerName;
  private string playerName_ = "";
  public bool HasPlayerName {
    get { return hasPlayerName; }
  }
  public string PlayerName {
    get { return playerName_; }
    set { SetPlayerName(value); }
  }
  public void SetPlayerName(string value) {
    hasPlayerName = true;
    playerName_ = value;
  }
  #endregion

  #region Serialize
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasFriendGuid) {
      // A negative FriendGuid costs 10 varint bytes plus the tag, 11 in total, while 5 costs 2.
      size += pb::CodedOutputStream.ComputeInt64Size(1, FriendGuid);
    }
    if (HasType) {
      size += pb::CodedOutputStream.ComputeInt32Size(2, Type);
    }
    if (HasSubType) {
      size += pb::CodedOutputStream.ComputeInt32Size(3, SubType);
    }
    if (HasPlayerName) {
      // The name is written as UTF-8 behind a length prefix; for example "abc" costs 1 tag byte, 1
      // length byte and 3 data bytes, 5 in all.
      size += pb::CodedOutputStream.ComputeStringSize(4, PlayerName);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasFriendGuid) {
      output.WriteInt64(1, FriendGuid);
    }
    if (HasType) {
      output.WriteInt32(2, Type);
    }
    if (HasSubType) {
      output.WriteInt32(3, SubType);
    }
    if (HasPlayerName) {
      output.WriteString(4, PlayerName);
    }
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAddFriend.
    CGAddFriend result = ((CGAddFriend)_base);
    while (true) {
      // Each tag is the field number shifted left by 3 and joined with the wire type, for example
      // 16 is (2 << 3) | 0.
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
        }
        case 8: {
          result.FriendGuid = input.ReadInt64();
          break;
        }
        // If a tag repeats in the input, the later value overwrites the earlier one, so the last
        // occurrence wins.
        case 16: {
          result.Type = input.ReadInt32();
          break;
        }
        case 24: {
          result.SubType = input.ReadInt32();
          break;
        }
        // Tag 34 is field 4 with wire type 2, (4 << 3) | 2, a length-delimited string.
        case 34: {
          result.PlayerName = input.ReadString();
          break;
        }
      }
    }
  }
  #endregion

  /// <summary>
  /// No field is required, so a message with any subset of the four fields is accepted.
  /// </summary>
  public override bool IsInitialized() {
    return true;
  }
}
}
