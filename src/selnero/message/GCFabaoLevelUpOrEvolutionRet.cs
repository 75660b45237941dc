/*
 * Combines an optional int32 result code, a nested Msg_FabaoInfo message and two optional int32
 * values, fields 1 to 4, and encodes them in protocol buffers form. The plain ints follow the
 * has-flag pattern, while the nested message is embedded as a length-delimited field whose byte
 * count comes from its own SerializedSize. MergeFrom decodes tag 18 into a new Msg_FabaoInfo, and
 * IsInitialized defers to that message when it is present.
 */
namespace selnero.message {
  #region 操作法宝 -----法宝上阵|下阵|升级|进阶 重数据同步[GC->GW](((MSG_GCFabaoLevelUpOrEvolutionRet)))
  [System.Serializable]
  public class GCFabaoLevelUpOrEvolutionRet : PacketDistributed {
    
    public const int retCodeFieldNumber = 1;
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
    
    public const int fabaoInfoFieldNumber = 2;
    private bool hasFabaoInfo;
    /// <summary>
    /// Starts as an empty Msg_FabaoInfo, so FabaoInfo is not null unless a caller assigns null. A
    /// null value would make SerializedSize and WriteTo throw, because both call into it.
    /// </summary>
    private global::selnero.message.Msg_FabaoInfo fabaoInfo_ = new global::selnero.message.Msg_FabaoInfo();
    public bool HasFabaoInfo {
      get { return hasFabaoInfo; }
    }
    public global::selnero.message.Msg_FabaoInfo FabaoInfo {
      get { return fabaoInfo_; }
      set { SetFabaoInfo(value); }
    }
    public void SetFabaoInfo(global::selnero.message.Msg_FabaoInfo value) {
      hasFabaoInfo = true;
      fabaoInfo_ = value;
    }
    
    public const int isDoubleFieldNumber = 3;
    private bool hasIsDouble;
    private int isDouble_ = 0;
    public bool HasIsDouble {
      get { return hasIsDouble; }
    }
    public int IsDouble {
      get { return isDouble_; }
      set { SetIsDouble(value); }
    }
    public void SetIsDouble(int value) {
      hasIsDouble = true;
      isDouble_ = value;
    }
    
    public const int costGoldFieldNumber = 4;
    private bool hasCostGold;
    private int costGold_ = 0;
    public bool HasCostGold {
      get { return hasCostGold; }
    }
    public int CostGold {
      get { return costGold_; }
      set { SetCostGold(value); }
    }
    public void SetCostGold(int value) {
      hasCostGold = true;
      costGold_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      {
        // Field 2 is counted whether or not HasFabaoInfo is set, as tag byte, varint length and
        // body. An empty nested message of size 0 still costs 1+1=2 bytes, and a 130-byte body
        // costs 1+2+130=133.
        int msgSize = FabaoInfo.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      if (HasIsDouble) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, IsDouble);
      }
      if (HasCostGold) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, CostGold);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      } //if
      // The length prefix must come before the body so a reader knows where the nested message
      // ends. It is taken from the nested SerializedSize, which has to match what
      // FabaoInfo.WriteTo then emits.
      output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) FabaoInfo.SerializedSize());
      FabaoInfo.WriteTo(output);
      if (HasIsDouble) {
        output.WriteInt32(3, IsDouble);
      } //if
      if (HasCostGold) {
        output.WriteInt32(4, CostGold);
      } //if
    } //WriteTo
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCFabaoLevelUpOrEvolutionRet _this = (GCFabaoLevelUpOrEvolutionRet)_base;
      for (uint tag = input.ReadTag(); ; tag = input.ReadTag()) {
        switch(tag) {
          case 0:
            return _this;
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          } //case 8
          // Tag 18 is field 2 with wire type 2 (2*8+2). A fresh sub-message is read and assigned,
          // so a repeated field 2 replaces the earlier FabaoInfo instead of merging into it.
          case 18: {
            global::selnero.message.Msg_FabaoInfo subBuilder = new global::selnero.message.Msg_FabaoInfo();
            input.ReadMessage(subBuilder);
            _this.FabaoInfo = subBuilder;
            break;
          } //case 18
          case 24: {
            _this.IsDouble = input.ReadInt32();
            break;
          } //case 24
          case 32: {
            _this.CostGold = input.ReadInt32();
            break;
          } //case 32
        }
      }
    } //MergeFrom
    public override bool IsInitialized() {
      // Only a nested message marked present is checked, not the default empty one that WriteTo
      // still sends.
      if (HasFabaoInfo) {
        if (!FabaoInfo.IsInitialized()) return false;
      }
      return true;
    }
  }
  #endregion
}
