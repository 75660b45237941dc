/*
 * Packet with two optional int32 fields, AllowAward (field 1) and HasGetAward (field 2). Each
 * setter flags its field present, SerializedSize sums and caches only flagged fields, and WriteTo
 * emits them in field order. MergeFrom decodes tags 8 and 16 into the passed-in instance until the
 * input ends.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCContendPrizeRet : PacketDistributed {
  #region Nested message types

  #endregion
  #region Field numbers
  public const int allowAwardFieldNumber = 1;
  public const int hasGetAwardFieldNumber = 2;
  #endregion

  #region Fields
  private bool hasAllowAward;
  private int allowAward_ = 0;
  /// <summary>
  /// Presence flag for the HasGetAward value, not the value itself; HasHasGetAward reports it.
  /// </summary>
  private bool hasHasGetAward;
  private int hasGetAward_ = 0;
  #endregion
  public bool HasAllowAward {
    get { return hasAllowAward; }
  }
  public int AllowAward {
    get { return allowAward_; }
    set {
      SetAllowAward(value);
    }
  }
  public void SetAllowAward(int value) {
    hasAllowAward = true;
    allowAward_ = value;
  }
  public bool HasHasGetAward {
    get { return hasHasGetAward; }
  }
  public int HasGetAward {
    get { return hasGetAward_; }
    set {
      SetHasGetAward(value);
    }
  }
  public void SetHasGetAward(int value) {
    hasHasGetAward = true;
    hasGetAward_ = value;
  }
  
  /// <summary>
  /// -1 marks the size as uncomputed, so set both fields before the first size or write call.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasAllowAward) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, AllowAward);
    }
    if (HasHasGetAward) {
      // With both set to 1 the total is 2 + 2 = 4 bytes, and with only AllowAward set it is 2.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, HasGetAward);
    }
    memoizedSerializedSize = size;
    return size;
  }
  
  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
  {
    int size = SerializedSize();
    if (HasAllowAward) {
      output.WriteInt32(1, AllowAward);
    }
    if (HasHasGetAward) {
      output.WriteInt32(2, HasGetAward);
    }
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    GCContendPrizeRet tmpHandler = (GCContendPrizeRet)_base;
    while (true) {
      uint tmpTagFieldNumber = input.ReadTag();
      switch (tmpTagFieldNumber) {
        case 0: {
          return _base;
        }
        case 8: {
          tmpHandler.AllowAward = input.ReadInt32();
          break;
        }
        // Tag 16 is field 2 with varint wire type.
        case 16: {
          tmpHandler.HasGetAward = input.ReadInt32();
          break;
        }
      }
    }
  }

	public override bool IsInitialized ()
	{
		return true;
	}
}
}
