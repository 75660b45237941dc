/*
 * Represents a log entry with an int id, a 64-bit time and two strings, as a protobuf-style
 * message. Setters mark fields present, and SerializedSize caches the total size of the present
 * fields. WriteTo emits the present fields in order 1 to 4. MergeFrom decodes varint and
 * length-delimited tags back into the message given as _base.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message
{
  [Serializable]
  public class Msg_LogData : PacketDistributed{
    public const int idFieldNumber = 1;
    private bool hasId;
    
    int id_ = 0;
    public bool HasId {
      get { return hasId; }
    }
    public int Id {
      get { return id_; }
      set { SetId(value); }
    }
    public void SetId(int value) {
      hasId = true;
      id_ = value;
    }

    public const int timeFieldNumber = 2;
    private bool hasTime;
    
    long time_ = 0;
    public bool HasTime {
      get { return hasTime; }
    }
    public long Time {
      get { return time_; }
      set { SetTime(value);}
    }
    public void SetTime(long value) {
      hasTime = true;
      time_ = value;
    }

    public const int logTypeFieldNumber = 3;
    private bool hasLogType;
    
    /// <summary>
    /// LogType defaults to an empty string with its presence flag off, so an untouched LogType is
    /// not written. Setting it to the empty string does mark it present.
    /// </summary>
    string logType_ = "";
    public bool HasLogType {
      get { return hasLogType; }
    }
    public string LogType {
      get { return logType_; }
      set { SetLogType(value);}
    }
    public void SetLogType(string value) {
      hasLogType = true;
      logType_ = value;
    }

    public const int logStrFieldNumber = 4;
    private bool hasLogStr;
    
    string logStr_ = "";
    public bool HasLogStr {
      get { return hasLogStr; }
    }
    public string LogStr {
      get { return logStr_; }
      set { SetLogStr(value);}
    }
    public void SetLogStr(string value) {
      hasLogStr = true;
      logStr_ = value;
    }

    /// <summary>
    /// A value of -1 means not computed. Once the total is cached, later calls return it without
    /// reading the fields again.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasId) {
        size += CodedOutputStream.ComputeInt32Size(1, Id);
      }
      if (HasTime) {
        size += CodedOutputStream.ComputeInt64Size(2, Time);
      }
      if (HasLogType) {
        // A string costs one tag byte, a varint length and its UTF-8 bytes. LogType "abc" gives 1
        // + 1 + 3 = 5 bytes.
        size += CodedOutputStream.ComputeStringSize(3, LogType);
      }
      if (HasLogStr) {
        size += CodedOutputStream.ComputeStringSize(4, LogStr);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      // This call fills the size cache if it is still -1 before the fields are written.
      int size = SerializedSize();
      if (HasId) {
        output.WriteInt32(1, Id);
      }
      if (HasTime) {
        output.WriteInt64(2, Time);
      }
      if (HasLogType) {
        output.WriteString(3, LogType);
      }
      if (HasLogStr) {
        output.WriteString(4, LogStr);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      Msg_LogData _this = (Msg_LogData)(_base);
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.Id = input.ReadInt32();
            break;
          }
          case 16: {
            _this.Time = input.ReadInt64();
            break;
          }
          // Tags 26 and 34 are fields 3 and 4 with wire type 2, length-delimited (3 × 8 + 2 and 4
          // × 8 + 2). Tags 8 and 16 are the varint fields 1 and 2.
          case 26: {
            _this.LogType = input.ReadString();
            break;
          }
          case 34: {
            _this.LogStr = input.ReadString();
            break;
          }
        }
      }            
    }

    public override bool IsInitialized() {
        return true;
    }
  }
}
