/*
 * Holds one optional int32, Phase, as protobuf field 1. Assigning it marks it present,
 * SerializedSize and WriteTo include it only when present, and MergeFrom fills it from tag 8.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 请求参加答题: Phase (field 1).
/// </summary>
[global::System.Serializable]
public class CGAAJoin : PacketDistributed {

  #region Members
  public const int phaseFieldNumber = 1;
  private bool hasPhase;
  private int phase_ = 0;
  public bool HasPhase {
    get { return hasPhase; }
  }
  public int Phase {
    get { return phase_; }
    set { SetPhase(value); }
  }
  public void SetPhase(int value) {
    hasPhase = true;
    phase_ = value;
  }
  #endregion

  #region Serialize
  /// <summary>
  /// -1 means not yet computed; once a size is stored, later calls return it without looking at
  /// Phase again.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasPhase) {
      size += pb::CodedOutputStream.ComputeInt32Size(1, Phase);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasPhase) {
      output.WriteInt32(1, Phase);
    }
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAAJoin.
    CGAAJoin result = ((CGAAJoin)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
        }
        // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint); a read tag of
        // 0 marks the end of input and returns the message.
        case 8: {
          result.Phase = input.ReadInt32();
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
