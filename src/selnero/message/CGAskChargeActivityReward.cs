/*
 * Encodes and decodes a request to claim a charge activity reward, carrying three optional 32-bit
 * values: ActivityId, Kind and ActivitySort. Each setter marks its field present, SerializedSize
 * adds the sizes of present fields and caches the sum, WriteTo writes them as fields 1 to 3 in
 * that order, and MergeFrom reads tags 8, 16 and 24 into the given instance through the setters.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 请求大R活动领取按钮: ActivityId (field 1), Kind (field 2), ActivitySort (field 3).
/// </summary>
[global::System.Serializable]
public class CGAskChargeActivityReward : PacketDistributed {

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
  public const int kindFieldNumber = 2;
  private bool hasKind;
  private int kind_ = 0;
  public bool HasKind {
    get { return hasKind; }
  }
  public int Kind {
    get { return kind_; }
    set { SetKind(value); }
  }
  public void SetKind(int value) {
    hasKind = true;
    kind_ = value;
  }
  public const int activitySortFieldNumber = 3;
  private bool hasActivitySort;
  private int activitySort_ = 0;
  public bool HasActivitySort {
    get { return hasActivitySort; }
  }
  public int ActivitySort {
    get { return activitySort_; }
    set { SetActivitySort(value); }
  }
  public void SetActivitySort(int value) {
    hasActivitySort = true;
    activitySort_ = value;
  }
  #endregion

  #region Serialize
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    // Example: ActivityId 12, Kind 1 and ActivitySort 300 give 2 + 2 + 3 = 7 bytes, since 300
    // needs a 2-byte varint.
    size = 0;
    if (HasActivityId) {
      size += pb::CodedOutputStream.ComputeInt32Size(1, ActivityId);
    }
    if (HasKind) {
      size += pb::CodedOutputStream.ComputeInt32Size(2, Kind);
    }
    if (HasActivitySort) {
      size += pb::CodedOutputStream.ComputeInt32Size(3, ActivitySort);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    // Fields are written in number order, 1 then 2 then 3, each only if its Has flag is set.
    if (HasActivityId) {
      output.WriteInt32(1, ActivityId);
    }
    if (HasKind) {
      output.WriteInt32(2, Kind);
    }
    if (HasActivitySort) {
      output.WriteInt32(3, ActivitySort);
    }
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAskChargeActivityReward.
    CGAskChargeActivityReward result = ((CGAskChargeActivityReward)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
        }
        case 8: {
          result.ActivityId = input.ReadInt32();
          break;
        }
        case 16: {
          result.Kind = input.ReadInt32();
          break;
        }
        // Tag 24 is (3 << 3) | 0, field 3 as a varint; if a tag repeats, the later value replaces
        // the earlier one.
        case 24: {
          result.ActivitySort = input.ReadInt32();
          break;
        }
      }
    }
  }
  #endregion

  /// <summary>
  /// No field is required, so a message with only some of the three set is still accepted.
  /// </summary>
  public override bool IsInitialized() {
    return true;
  }
}
}
