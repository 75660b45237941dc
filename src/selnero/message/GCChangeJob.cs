/*
 * Packet with three optional protobuf fields: two int32 values (fields 1 and 2) and an int64
 * target id (field 3). Each setter raises its own presence flag, and SerializedSize and WriteTo
 * visit only fields whose flag is set, in field-number order. MergeFrom decodes tags 8, 16 and 24
 * into the matching setters on the passed-in instance.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCChangeJob : PacketDistributed {
  #region Nested message types
  
  #endregion
  #region Field numbers
  public const int optFlgFieldNumber = 1;
  public const int newJobFieldNumber = 2;
  public const int targetIdFieldNumber = 3;
  #endregion

  #region Fields
  /// <summary>
  /// Presence flags decide what is serialized, so an unset field and a field set to 0 differ on the
  /// wire: the first is omitted, and the second costs two bytes.
  /// </summary>
  private bool hasOptFlg;

  private int optFlg_ = 0;
  private bool hasNewJob;

  private int newJob_ = 0;
  private bool hasTargetId;

  private long targetId_ = 0L;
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
  public bool HasTargetId {
    get { return hasTargetId; }
  }
  public long TargetId {
    get { return targetId_; }
    set {
			SetTargetId(value);
		}
  }
  public void SetTargetId(long value)
  {
    hasTargetId = true;
    targetId_ = value;
  }
    
  /// <summary>
  /// Holds -1 until computed. The setters leave it untouched, so set all three fields before the
  /// first size or write call.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasOptFlg) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, OptFlg);
    }
    if (HasNewJob) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, NewJob);
    }
    if (HasTargetId) {
      // A TargetId of 1 takes 1 + 1 = 2 bytes, while a negative id takes 11, since int64 varints
      // of negative values use ten bytes.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(3, TargetId);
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
    if (HasNewJob) {
      output.WriteInt32(2, NewJob);
    }
    if (HasTargetId) {
      output.WriteInt64(3, TargetId);
    }
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    GCChangeJob tmpHandler = (GCChangeJob)_base;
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
        case 16: {
          tmpHandler.NewJob = input.ReadInt32();
          break;
        }
        case 24: {
          tmpHandler.TargetId = input.ReadInt64();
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
