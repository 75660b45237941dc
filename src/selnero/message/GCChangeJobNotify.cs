/*
 * Protobuf packet with a single optional int32 field 1. The field is encoded only when its
 * presence flag is set, and MergeFrom decodes it from tag 8 into the supplied instance.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCChangeJobNotify : PacketDistributed {
  #region Nested message types
  
  #endregion
  #region Field numbers
  public const int newJobFieldNumber = 1;
  #endregion

  #region Fields
  /// <summary>
  /// Set only through SetNewJob or the NewJob setter, which MergeFrom also uses, so a decoded field
  /// is marked present.
  /// </summary>
  private bool hasNewJob;

  private int newJob_ = 0;
  #endregion
  public bool HasNewJob {
    get { return hasNewJob; }
  }
  public int NewJob {
    get { return newJob_; }
    set {
			SetNewJob(value);
		}
  }
  public void SetNewJob(int value)
  {
    hasNewJob = true;
    newJob_ = value;
  }
    
  /// <summary>
  /// -1 means uncomputed. After the first computation this value is returned even if NewJob changes
  /// later.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasNewJob) {
      // NewJob 5 gives 1 tag byte plus 1 value byte, 2 in total.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, NewJob);
    }
    memoizedSerializedSize = size;
    return size;
  }
  
  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
  {
    int size = SerializedSize();
    if (HasNewJob) {
      output.WriteInt32(1, NewJob);
    }
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    GCChangeJobNotify tmpHandler = (GCChangeJobNotify)_base;
    while (true) {
      uint tmpTagFieldNumber = input.ReadTag();
      switch (tmpTagFieldNumber) {
        case 0: {
          return _base;
        }
        case 8: {
          tmpHandler.NewJob = input.ReadInt32();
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
