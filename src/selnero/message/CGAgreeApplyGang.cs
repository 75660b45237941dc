/*
 * Encodes and decodes a reply to a gang join application, with a 64-bit target id and a 32-bit
 * agree flag, both optional. Setters mark a field present, SerializedSize sums and caches the
 * sizes of present fields, WriteTo emits them in order, and MergeFrom fills the given instance
 * through the setters.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 请求批准/拒绝加入帮派: TargetId (field 1), AgreeFlg (field 2).
/// </summary>
[global::System.Serializable]
public class CGAgreeApplyGang : PacketDistributed {

  #region Members
  public const int targetIdFieldNumber = 1;
  private bool hasTargetId;
  private long targetId_ = 0;
  public bool HasTargetId {
    get { return hasTargetId; }
  }
  public long TargetId {
    get { return targetId_; }
    set { SetTargetId(value); }
  }
  public void SetTargetId(long value) {
    hasTargetId = true;
    targetId_ = value;
  }
  public const int agreeFlgFieldNumber = 2;
  private bool hasAgreeFlg;
  private int agreeFlg_ = 0;
  public bool HasAgreeFlg {
    get { return hasAgreeFlg; }
  }
  public int AgreeFlg {
    get { return agreeFlg_; }
    set { SetAgreeFlg(value); }
  }
  public void SetAgreeFlg(int value) {
    hasAgreeFlg = true;
    agreeFlg_ = value;
  }
  #endregion

  #region Serialize
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasTargetId) {
      size += pb::CodedOutputStream.ComputeInt64Size(1, TargetId);
    }
    if (HasAgreeFlg) {
      // AgreeFlg has no range check; for example 1 encodes as tag 16 then byte 1, adding 2 bytes,
      // while a negative flag adds 11.
      size += pb::CodedOutputStream.ComputeInt32Size(2, AgreeFlg);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasTargetId) {
      output.WriteInt64(1, TargetId);
    }
    if (HasAgreeFlg) {
      output.WriteInt32(2, AgreeFlg);
    }
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAgreeApplyGang.
    CGAgreeApplyGang result = ((CGAgreeApplyGang)_base);
    while (true) {
      // Tag 8 is field 1 and tag 16 is field 2, both varints; a tag of 0 ends the loop and returns
      // the same object that was passed as _base.
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
        }
        case 8: {
          result.TargetId = input.ReadInt64();
          break;
        }
        case 16: {
          result.AgreeFlg = input.ReadInt32();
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
