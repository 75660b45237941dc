/*
 * Encodes and decodes a reply to a gang invitation, carrying the gang's 64-bit id and a 32-bit
 * accept value, each optional. SerializedSize and WriteTo include only the fields whose setters
 * have been called, and MergeFrom writes decoded values back through the same setters, marking
 * them present.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 同意加入帮派: GangId (field 1), AcceptJoin (field 2).
/// </summary>
[global::System.Serializable]
public class CGAgreeInvite : PacketDistributed {

  #region Members
  public const int gangIdFieldNumber = 1;
  private bool hasGangId;
  private long gangId_ = 0;
  public bool HasGangId {
    get { return hasGangId; }
  }
  public long GangId {
    get { return gangId_; }
    set { SetGangId(value); }
  }
  public void SetGangId(long value) {
    hasGangId = true;
    gangId_ = value;
  }
  public const int acceptJoinFieldNumber = 2;
  private bool hasAcceptJoin;
  private int acceptJoin_ = 0;
  public bool HasAcceptJoin {
    get { return hasAcceptJoin; }
  }
  public int AcceptJoin {
    get { return acceptJoin_; }
    set { SetAcceptJoin(value); }
  }
  public void SetAcceptJoin(int value) {
    hasAcceptJoin = true;
    acceptJoin_ = value;
  }
  #endregion

  #region Serialize
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasGangId) {
      // A GangId of 300 needs a 2-byte varint, so with the tag this adds 3 bytes; a negative id
      // adds 11.
      size += pb::CodedOutputStream.ComputeInt64Size(1, GangId);
    }
    if (HasAcceptJoin) {
      size += pb::CodedOutputStream.ComputeInt32Size(2, AcceptJoin);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasGangId) {
      output.WriteInt64(1, GangId);
    }
    if (HasAcceptJoin) {
      output.WriteInt32(2, AcceptJoin);
    }
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAgreeInvite.
    CGAgreeInvite result = ((CGAgreeInvite)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
        }
        case 8: {
          result.GangId = input.ReadInt64();
          break;
        }
        case 16: {
          // AcceptJoin is read as a signed varint with no check on its value.
          result.AcceptJoin = input.ReadInt32();
          break;
        }
      }
    }
  }
  #endregion

  /// <summary>
  /// No field is required, so decoding never rejects a message for missing fields.
  /// </summary>
  public override bool IsInitialized() {
    return true;
  }
}
}
