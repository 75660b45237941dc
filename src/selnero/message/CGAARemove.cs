/*
 * Carries one optional int32, Questionid, as protobuf field 1. SetQuestionid records that it was
 * given, and only then do SerializedSize count it and WriteTo write it, while MergeFrom reads it
 * back from tag 8 until tag 0.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 请求答题CD: Questionid (field 1).
/// </summary>
[global::System.Serializable]
public class CGAARemove : PacketDistributed {

  #region Members
  public const int questionidFieldNumber = 1;
  private bool hasQuestionid;
  private int questionid_ = 0;
  public bool HasQuestionid {
    get { return hasQuestionid; }
  }
  public int Questionid {
    get { return questionid_; }
    set { SetQuestionid(value); }
  }
  public void SetQuestionid(int value) {
    hasQuestionid = true;
    questionid_ = value;
  }
  #endregion

  #region Serialize
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    // An unset Questionid adds nothing, so the message can be zero bytes; a set one costs one tag
    // byte plus its varint, e.g. 2 bytes for 100 and 11 for any negative value.
    if (HasQuestionid) {
      size += pb::CodedOutputStream.ComputeInt32Size(1, Questionid);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasQuestionid) {
      output.WriteInt32(1, Questionid);
    }
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAARemove.
    CGAARemove result = ((CGAARemove)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
        }
        case 8: {
          result.Questionid = input.ReadInt32();
          break;
        }
      }
    }
  }
  #endregion

  /// <summary>
  /// No field is required, so the message always counts as complete.
  /// </summary>
  public override bool IsInitialized() {
    return true;
  }
}
}
