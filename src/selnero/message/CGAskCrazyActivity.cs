/*
 * Encodes and decodes a request for a limited-time activity, holding a single optional 32-bit Id.
 * SerializedSize and WriteTo include the id only after it has been set, and MergeFrom sets it
 * through the property so HasId becomes true.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 请求限时疯狂活动: Id (field 1).
/// </summary>
[global::System.Serializable]
public class CGAskCrazyActivity : PacketDistributed {

  #region Members
  public const int idFieldNumber = 1;
  private bool hasId;
  private int id_ = 0;
  public bool HasId {
    get { return hasId; }
  }
  public int Id {
    get { return id_; }
    set { SetId(value); }
  }
  /// <summary>
  /// Setting 0 still marks the id present, so it is sent as 2 bytes rather than omitted.
  /// </summary>
  public void SetId(int value) {
    hasId = true;
    id_ = value;
  }
  #endregion

  #region Serialize
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasId) {
      size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasId) {
      output.WriteInt32(1, Id);
    }
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAskCrazyActivity.
    CGAskCrazyActivity result = ((CGAskCrazyActivity)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
        }
        // Tag 8 is field 1 in varint form; if it repeats, the last value read wins.
        case 8: {
          result.Id = input.ReadInt32();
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
