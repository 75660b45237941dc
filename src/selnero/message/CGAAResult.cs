/*
 * Wraps one optional int32, Result, as protobuf field 1. The setter flags it as present, the size
 * and write paths include it only then, and MergeFrom assigns it through that same setter when tag
 * 8 arrives.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 请求提交试卷: Result (field 1).
/// </summary>
[global::System.Serializable]
public class CGAAResult : PacketDistributed {

  #region Members
  public const int resultFieldNumber = 1;
  private bool hasResult;
  private int result_ = 0;
  public bool HasResult {
    get { return hasResult; }
  }
  public int Result {
    get { return result_; }
    set { SetResult(value); }
  }
  public void SetResult(int value) {
    hasResult = true;
    result_ = value;
  }
  #endregion

  #region Serialize
  /// <summary>
  /// Starts at -1 for not computed; the first SerializedSize call stores its result here and later
  /// calls return the stored value.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    // For example, Result 300 needs a two-byte varint, so with its one-byte tag the message is 3
    // bytes.
    if (HasResult) {
      size += pb::CodedOutputStream.ComputeInt32Size(1, Result);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasResult) {
      output.WriteInt32(1, Result);
    }
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAAResult.
    CGAAResult result = ((CGAAResult)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
        }
        case 8: {
          result.Result = input.ReadInt32();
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
