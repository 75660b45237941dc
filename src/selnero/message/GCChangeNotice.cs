/*
 * Packet holding an optional int32 (field 1) and an optional string (field 2) in protobuf form.
 * Setters record presence, SerializedSize sums and caches the encoded length of present fields,
 * and WriteTo emits them in field order. MergeFrom fills the given instance from tags 8 and 18.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCChangeNotice : PacketDistributed {
  #region Nested message types
  
  #endregion
  #region Field numbers
  public const int optFlgFieldNumber = 1;
  public const int newNoticeFieldNumber = 2;
  #endregion

  #region Fields
  private bool hasOptFlg;

  private int optFlg_ = 0;
  private bool hasNewNotice;

  /// <summary>
  /// Starts as an empty string with no presence flag, so it is omitted. Once set, even to an empty
  /// string, it is written as a tag plus a zero length.
  /// </summary>
  private string newNotice_ = "";
  #endregion
  public bool HasOptFlg {
    get { return hasOptFlg; }
  }
  public int OptFlg {
    get { return optFlg_; }
    set {
			SetOptFlg(value);
		}
  }
  public void SetOptFlg(int value)
  {
    hasOptFlg = true;
    optFlg_ = value;
  }
  public bool HasNewNotice {
    get { return hasNewNotice; }
  }
  public string NewNotice {
    get { return newNotice_; }
    set {
			SetNewNotice(value);
		}
  }
  public void SetNewNotice(string value)
  {
    hasNewNotice = true;
    newNotice_ = value;
  }
    
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasOptFlg) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, OptFlg);
    }
    if (HasNewNotice) {
      // Encoded as tag, length varint and UTF-8 bytes, so "abc" takes 1 + 1 + 3 = 5 bytes.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, NewNotice);
    }
    memoizedSerializedSize = size;
    return size;
  }
  
  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
  {
    int size = SerializedSize();
    if (HasOptFlg) {
      output.WriteInt32(1, OptFlg);
    }
    if (HasNewNotice) {
      output.WriteString(2, NewNotice);
    }
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    GCChangeNotice tmpHandler = (GCChangeNotice)_base;
    while (true) {
      uint tmpTagFieldNumber = input.ReadTag();
      switch (tmpTagFieldNumber) {
        case 0: {
          return _base;
        }
        case 8: {
          tmpHandler.OptFlg = input.ReadInt32();
          break;
        }
        // Tag 18 is field 2 with length-delimited wire type (2 << 3 | 2).
        case 18: {
          tmpHandler.NewNotice = input.ReadString();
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
