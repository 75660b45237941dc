using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  #region Messages
  /// <summary>
  /// Server reply carrying a computer opponent's details: a result code plus a nested player-info
  /// message.
  /// </summary>
  [global::System.Serializable]
  public class GCAskRobotDetailRet : PacketDistributed {
    #region Field numbers
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int baseInfoFieldNumber = 2;
    private bool hasBaseInfo;
    /// <summary>
    /// The nested message starts as an empty instance, so BaseInfo is never null unless a caller
    /// assigns null.
    /// </summary>
    private Msg_RobotPlayerInfo baseInfo_ = new Msg_RobotPlayerInfo();
    #endregion

    public bool HasRetCode {
      get {
        return hasRetCode;
      }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public bool HasBaseInfo {
      get {
        return hasBaseInfo;
      }
    }
    public Msg_RobotPlayerInfo BaseInfo {
      get { return baseInfo_; }
      set { SetBaseInfo(value); }
    }
    public void SetBaseInfo(Msg_RobotPlayerInfo value) {
      hasBaseInfo = true;
      baseInfo_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      {
        // The nested message is counted whether or not HasBaseInfo is set. An empty one still
        // costs 2 bytes: one tag byte and a zero length.
        int msgSize = BaseInfo.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // The nested message is written as tag 2 (length-delimited), then its byte length as a
      // varint, then its bytes. The length must equal what BaseInfo.SerializedSize reports.
      output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) BaseInfo.SerializedSize());
      BaseInfo.WriteTo(output);
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCAskRobotDetailRet _object = (GCAskRobotDetailRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _object;
          }
          default: {
            break;
          }
          case 8: {
            _object.RetCode = input.ReadInt32();
            break;
          }
          // 18 = field 2 × 8 + wire type 2 (length-delimited).
          case 18: {
            // A fresh instance is read and then assigned, so a second occurrence of field 2
            // replaces the first rather than merging into it.
            Msg_RobotPlayerInfo __innerObject = new Msg_RobotPlayerInfo();
            input.ReadMessage(__innerObject);
            _object.BaseInfo = __innerObject;
            break;
          }
        }
      }
    }

    private int memoizedSerializedSize = -1;

    /// <summary>
    /// The nested message is checked only when it was explicitly set.
    /// </summary>
    public override bool IsInitialized() {
      if (HasBaseInfo) {
        if (!BaseInfo.IsInitialized()) return false;
      }
      return true;
    }
  }

  #endregion

}
