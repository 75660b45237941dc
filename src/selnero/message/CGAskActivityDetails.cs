/*
 * Encodes and decodes a request for one activity's details, identified by an optional 32-bit
 * ActivityId. The id is written only after SetActivityId or the property setter has run, and
 * MergeFrom sets it the same way, so a decoded id reports HasActivityId.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 请求活动详情表: ActivityId (field 1).
/// </summary>
[global::System.Serializable]
public class CGAskActivityDetails : PacketDistributed {

  #region Members
  public const int activityIdFieldNumber = 1;
  private bool hasActivityId;
  private int activityId_ = 0;
  public bool HasActivityId {
    get { return hasActivityId; }
  }
  public int ActivityId {
    get { return activityId_; }
    set { SetActivityId(value); }
  }
  public void SetActivityId(int value) {
    hasActivityId = true;
    activityId_ = value;
  }
  #endregion

  #region Serialize
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasActivityId) {
      // An id of 1001 takes a 2-byte varint plus the tag, 3 bytes; a negative id takes 11.
      size += pb::CodedOutputStream.ComputeInt32Size(1, ActivityId);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasActivityId) {
      output.WriteInt32(1, ActivityId);
    }
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAskActivityDetails.
    CGAskActivityDetails result = ((CGAskActivityDetails)_base);
    while (true) {
      // Reads until ReadTag yields 0 at the end of input, then returns the instance passed in.
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
        }
        case 8: {
          result.ActivityId = input.ReadInt32();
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
