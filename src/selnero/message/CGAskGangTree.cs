/*
 * Encodes and decodes a gang tree request whose only content is an optional 32-bit AskType.
 * AskType is written only after being set, and MergeFrom assigns it through the setter so
 * HasAskType turns true on decode.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 帮派神树 请求信息: AskType (field 1).
/// </summary>
[global::System.Serializable]
public class CGAskGangTree : PacketDistributed {

  #region Members
  public const int askTypeFieldNumber = 1;
  private bool hasAskType;
  private int askType_ = 0;
  public bool HasAskType {
    get { return hasAskType; }
  }
  public int AskType {
    get { return askType_; }
    set { SetAskType(value); }
  }
  /// <summary>
  /// There is no range check, so any int, including negative values, is accepted and later sent.
  /// </summary>
  public void SetAskType(int value) {
    hasAskType = true;
    askType_ = value;
  }
  #endregion

  #region Serialize
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasAskType) {
      // AskType 2 adds 2 bytes; a negative value adds 11, since int32 varints are sign-extended to
      // 10 bytes.
      size += pb::CodedOutputStream.ComputeInt32Size(1, AskType);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasAskType) {
      output.WriteInt32(1, AskType);
    }
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAskGangTree.
    CGAskGangTree result = ((CGAskGangTree)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
        }
        case 8: {
          result.AskType = input.ReadInt32();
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
