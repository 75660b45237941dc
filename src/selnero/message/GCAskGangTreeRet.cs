/*
 * Encodes and decodes five optional int32 fields as varints in protocol buffer wire format:
 * RetCode (1), GangTreePoint (2), GangTreePray (3), GangTreePrayCD (4) and AskType (5). Every
 * field pairs a value with a has-flag that is raised by its setter. SerializedSize counts only
 * flagged fields and caches the sum. WriteTo writes the flagged fields in field-number order, and
 * MergeFrom fills an existing instance until the stream gives tag 0, overwriting fields that
 * appear again. The fields are expected to be set before the size is first computed.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskGangTreeRet : global::PacketDistributed {
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Each field's has-flag decides whether it is written, independently of its value.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int gangTreePointFieldNumber = 2;
    private bool hasGangTreePoint;
    private int gangTreePoint_ = 0;
    public bool HasGangTreePoint {
      get { return hasGangTreePoint; }
    }
    public int GangTreePoint {
      get { return gangTreePoint_; }
      set { SetGangTreePoint(value); }
    }
    public void SetGangTreePoint(int value) {
      hasGangTreePoint = true;
      gangTreePoint_ = value;
    }
    
    public const int gangTreePrayFieldNumber = 3;
    private bool hasGangTreePray;
    private int gangTreePray_ = 0;
    public bool HasGangTreePray {
      get { return hasGangTreePray; }
    }
    public int GangTreePray {
      get { return gangTreePray_; }
      set { SetGangTreePray(value); }
    }
    public void SetGangTreePray(int value) {
      hasGangTreePray = true;
      gangTreePray_ = value;
    }
    
    public const int gangTreePrayCDFieldNumber = 4;
    private bool hasGangTreePrayCD;
    private int gangTreePrayCD_ = 0;
    public bool HasGangTreePrayCD {
      get { return hasGangTreePrayCD; }
    }
    public int GangTreePrayCD {
      get { return gangTreePrayCD_; }
      set { SetGangTreePrayCD(value); }
    }
    public void SetGangTreePrayCD(int value) {
      hasGangTreePrayCD = true;
      gangTreePrayCD_ = value;
    }
    
    public const int askTypeFieldNumber = 5;
    private bool hasAskType;
    private int askType_ = 0;
    public bool HasAskType {
      get { return hasAskType; }
    }
    public int AskType {
      get { return askType_; }
      set { SetAskType(value); }
    }
    public void SetAskType(int value) {
      hasAskType = true;
      askType_ = value;
    }

    /// <summary>
    /// -1 marks the cached size as not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // With all five fields set to values from 0 to 127, each costs a tag byte and a value
        // byte, 10 bytes in all; a negative value alone takes 11.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasGangTreePoint) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, GangTreePoint);
      }
      if (HasGangTreePray) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, GangTreePray);
      }
      if (HasGangTreePrayCD) {
        // Field 4 still has a one-byte tag, since tags stay one byte up to field 15.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, GangTreePrayCD);
      }
      if (HasAskType) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, AskType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        // Fields are written in the same order SerializedSize counts them, ascending by field
        // number.
        output.WriteInt32(1, RetCode);
      }
      if (HasGangTreePoint) {
        output.WriteInt32(2, GangTreePoint);
      }
      if (HasGangTreePray) {
        output.WriteInt32(3, GangTreePray);
      }
      if (HasGangTreePrayCD) {
        output.WriteInt32(4, GangTreePrayCD);
      }
      if (HasAskType) {
        output.WriteInt32(5, AskType);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCAskGangTreeRet result = (GCAskGangTreeRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags are field number * 8 with varint type 0: 8, 16, 24, 32 and 40 are fields 1 through
        // 5.
        switch (tag) {
          case 0: {
            return result;
          }
          case 8: {
            // Assigning through the property raises the has-flag, so the field will be written
            // again on re-encoding.
            result.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            result.GangTreePoint = input.ReadInt32();
            break;
          }
          case 24: {
            result.GangTreePray = input.ReadInt32();
            break;
          }
          case 32: {
            // A later tag for the same field replaces the earlier value.
            result.GangTreePrayCD = input.ReadInt32();
            break;
          }
          case 40: {
            result.AskType = input.ReadInt32();
            break;
          }
        }
      }
    }
    #region 添加初始化检查
    /// <summary>
    /// No nested messages exist here, so the check always passes.
    /// </summary>
    public override bool IsInitialized() 
    {
        //需要检查的必选字段，每个最上层message的analysis产物上都需要有这个函数
        return true;
    }
    #endregion
  }
}
