/*
 * Protobuf packet holding one optional int32 return code as field 1. A flag tracks presence, the
 * encoded size is cached, and a tag loop in MergeFrom fills the given instance until the input
 * ends.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCBuyTimeLimitGoodRet : PacketDistributed {
  #region Nested message types

  #endregion
  #region Field numbers
  public const int retCodeFieldNumber = 1;
  #endregion

  #region Fields
  private bool hasRetCode;
  private int retCode_ = 0;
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
  public void SetRetCode(int value) {
    hasRetCode = true;
    retCode_ = value;
  }
  
  /// <summary>
  /// Cached after the first SerializedSize call and not cleared here, so later RetCode changes are
  /// not reflected in the returned size.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasRetCode) {
      // Tag plus varint value; for example, RetCode 200 needs 1 + 2 = 3 bytes.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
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
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    GCBuyTimeLimitGoodRet tmpHandler = (GCBuyTimeLimitGoodRet)_base;
    while (true) {
      uint tmpTagFieldNumber = input.ReadTag();
      // ReadTag yields 0 at end of input, which returns the same object that was passed in.
      switch (tmpTagFieldNumber) {
        case 0: {
          return _base;
        }
        case 8: {
          tmpHandler.RetCode = input.ReadInt32();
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
