/*
 * Protobuf packet with one optional int64 field, WingId, as field 1. It has a presence-flagged
 * setter, a cached size, a conditional write, and a decode loop that maps tag 8 to ReadInt64.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCContendFightEnd : PacketDistributed {
  #region Nested message types
  
  #endregion
  #region Field numbers
  public const int wingIdFieldNumber = 1;
  #endregion

  #region Fields
  private bool hasWingId;

  /// <summary>
  /// A 64-bit value, so it is sized with ComputeInt64Size and read with ReadInt64 rather than their
  /// 32-bit forms.
  /// </summary>
  private long wingId_ = 0L;
  #endregion
  public bool HasWingId {
    get { return hasWingId; }
  }
  public long WingId {
    get { return wingId_; }
    set {
			SetWingId(value);
		}
  }
  public void SetWingId(long value)
  {
    hasWingId = true;
    wingId_ = value;
  }
    
  /// <summary>
  /// -1 until first computed, and later WingId changes do not update it.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasWingId) {
      // WingId 1000 costs 1 tag byte plus 2 varint bytes, 3 in total.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, WingId);
    }
    memoizedSerializedSize = size;
    return size;
  }
  
  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
  {
    int size = SerializedSize();
    if (HasWingId) {
      output.WriteInt64(1, WingId);
    }
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    GCContendFightEnd tmpHandler = (GCContendFightEnd)_base;
    while (true) {
      uint tmpTagFieldNumber = input.ReadTag();
      switch (tmpTagFieldNumber) {
        case 0: {
          return _base;
        }
        case 8: {
          tmpHandler.WingId = input.ReadInt64();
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
