/*
 * Message holding an int32 TblId (field 1) and an int64 TimeStamp (field 2), both optional with
 * has-flags. Only fields whose flag is set are counted in SerializedSize and written by WriteTo,
 * and MergeFrom fills them from varint tags 8 and 16 through the setters, which also raise the
 * flags.
 */
namespace selnero.message {
  using System;

  using P = System.Reflection;
  using L = System.Linq.Enumerable;
  
  [Serializable]
  public class Msg_TitleData : PacketDistributed
  {
  public const int tblIdFieldNumber = 1;
  private bool hasTblId;
  public const int timeStampFieldNumber = 2;
  private bool hasTimeStamp;

  public bool HasTblId {
    get { return hasTblId; }
  }
  public int TblId{
    get { return tblId_; }
    set { SetTblId(value); }
  }
  public void SetTblId(int value) {
    hasTblId = true;
    tblId_ = value;
  }

  public bool HasTimeStamp {
    get { return hasTimeStamp; }
  }
  public long TimeStamp{
    get { return timeStamp_; }
    set { SetTimeStamp(value); }
  }
  /// <summary>
  /// Any assigned value, including 0, sets hasTimeStamp, so the field is then encoded.
  /// </summary>
  public void SetTimeStamp(long value) {
    hasTimeStamp = true;
    timeStamp_ = value;
  }

  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasTblId) {
      // Example: TblId = 300 needs a 2-byte varint, so with its 1-byte tag it adds 3 bytes.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, TblId);
    }
    if (HasTimeStamp) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, TimeStamp);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
    int size = SerializedSize();
    if (HasTblId) {
      output.WriteInt32(1, TblId);
    }
    if (HasTimeStamp) {
      output.WriteInt64(2, TimeStamp);
    }
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    Msg_TitleData _current__ = (Msg_TitleData)_base;
    while (true) {
      switch (input.ReadTag()) {
        case 0: {
          return _current__;
        }
        case 8: {
          _current__.TblId = input.ReadInt32();
          break;
        }
        case 16: {
          // Tag 16 is field 2 with varint wire type; a repeated tag overwrites the earlier value.
          _current__.TimeStamp = input.ReadInt64();
          break;
        }
      }
    }
  }

  public override bool IsInitialized() {
    return true;
  }   
  
  private int tblId_ = 0;
  private long timeStamp_ = 0;


  private int memoizedSerializedSize = -1;
  }
  
}
