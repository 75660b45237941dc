/*
 * Packet with two optional int32 fields, a return code (field 1) and GangTreePoint (field 2).
 * Setters raise per-field presence flags, SerializedSize adds only flagged fields and caches the
 * total, and WriteTo emits them in field order. MergeFrom decodes tags 8 and 16 into the given
 * instance until the input ends.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCClickGangTreeBubbleRet : PacketDistributed {
  #region Nested message types
  
  #endregion
  #region Field numbers
  public const int retCodeFieldNumber = 1;
  public const int gangTreePointFieldNumber = 2;
  #endregion

  #region Fields
  private bool hasRetCode;

  private int retCode_ = 0;
  private bool hasGangTreePoint;

  private int gangTreePoint_ = 0;
  #endregion
  public bool HasRetCode {
    get { return hasRetCode; }
  }
  public int RetCode {
    get { return retCode_; }
    set {
			SetRetCode(value);
		}
  }
  public void SetRetCode(int value)
  {
    hasRetCode = true;
    retCode_ = value;
  }
  public bool HasGangTreePoint {
    get { return hasGangTreePoint; }
  }
  public int GangTreePoint {
    get { return gangTreePoint_; }
    set {
			SetGangTreePoint(value);
		}
  }
  public void SetGangTreePoint(int value)
  {
    hasGangTreePoint = true;
    gangTreePoint_ = value;
  }
    
  /// <summary>
  /// -1 until computed. Set both fields before the first size or write call, since the cached total
  /// is not refreshed.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasRetCode) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
    }
    if (HasGangTreePoint) {
      // With RetCode 0 and GangTreePoint 150 both set, the size is 2 + (1 + 2) = 5 bytes.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, GangTreePoint);
    }
    memoizedSerializedSize = size;
    return size;
  }
  
  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
  {
    int size = SerializedSize();
    if (HasRetCode) {
      output.WriteInt32(1, RetCode);
    }
    if (HasGangTreePoint) {
      output.WriteInt32(2, GangTreePoint);
    }
  }

#region MessageDriver_MergeFrom

public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)

{
		GCClickGangTreeBubbleRet tmpHandler = (GCClickGangTreeBubbleRet) _base;
    while (true) {
      uint tmpTagFieldNumber = input.ReadTag();
      switch (tmpTagFieldNumber) {
        case 0: 
{
          return _base;
        }
        case 8: {
          tmpHandler.RetCode = input.ReadInt32();
          break;
        }
        // Tag 16 is field 2 as a varint (2 << 3 | 0).
        case 16: {
          tmpHandler.GangTreePoint = input.ReadInt32();
          break;
        }
      }
    }
  }
#endregion

  
  /// <summary>
  /// No required fields, so any instance counts as initialized.
  /// </summary>
  public override bool IsInitialized() {
    return true;
  }

	public GCClickGangTreeBubbleRet(){

	}
}
}
