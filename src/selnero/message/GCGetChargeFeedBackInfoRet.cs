/*
 * Holds a reply of an optional result code, a repeated list of Msg_ActivityInfo entries and four
 * optional int fields, and converts it to and from the protocol buffer wire format. Has-flags
 * raised by the setters decide which scalars are counted and written. The list is framed entry by
 * entry with a tag and length. SerializedSize caches its result, and WriteTo and the nested
 * entries rely on that cached total. MergeFrom reads tags into a given instance until the stream
 * ends.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetChargeFeedBackInfoRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Set only by SetRetCode or the RetCode setter. Once raised, field 1 is written even when the
    /// code is 0.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get {
        return retCode_;
      }
      set {
        SetRetCode(value);
      }
    }
    
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int activityListFieldNumber = 2;
    /// <summary>
    /// Entries are kept in insertion order and written in that order under field 2. The public
    /// activityListList view is read-only, so additions go through AddActivityList.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_ActivityInfo> activityList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_ActivityInfo>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_ActivityInfo> activityListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(activityList_); }
    }
    public int activityListCount {
      get { return activityList_.Count; }
    }
    public global::selnero.message.Msg_ActivityInfo GetActivityList(int index) {
      return activityList_[index];
    }
    public void AddActivityList(global::selnero.message.Msg_ActivityInfo value) {
      activityList_.Add(value);
    }
    
    public const int chargeAmountFieldNumber = 3;
    private bool hasChargeAmount;
    private int chargeAmount_ = 0;
    
    public bool HasChargeAmount {
      get { return hasChargeAmount; }
    }
    public int ChargeAmount {
      get {
        return chargeAmount_;
      }
      set {
        SetChargeAmount(value);
      }
    }
    
    public void SetChargeAmount(int value) {
      hasChargeAmount = true;
      chargeAmount_ = value;
    }
    
    public const int chargePlayersCountFieldNumber = 4;
    private bool hasChargePlayersCount;
    private int chargePlayersCount_ = 0;
    
    public bool HasChargePlayersCount {
      get { return hasChargePlayersCount; }
    }
    public int ChargePlayersCount {
      get {
        return chargePlayersCount_;
      }
      set {
        SetChargePlayersCount(value);
      }
    }
    
    public void SetChargePlayersCount(int value) {
      hasChargePlayersCount = true;
      chargePlayersCount_ = value;
    }
    
    public const int chargeCountDailyFieldNumber = 5;
    private bool hasChargeCountDaily;
    private int chargeCountDaily_ = 0;
    
    public bool HasChargeCountDaily {
      get { return hasChargeCountDaily; }
    }
    public int ChargeCountDaily {
      get {
        return chargeCountDaily_;
      }
      set {
        SetChargeCountDaily(value);
      }
    }
    
    public void SetChargeCountDaily(int value) {
      hasChargeCountDaily = true;
      chargeCountDaily_ = value;
    }
    
    public const int kindFieldNumber = 6;
    private bool hasKind;
    private int kind_ = 0;
    
    public bool HasKind {
      get { return hasKind; }
    }
    public int Kind {
      get {
        return kind_;
      }
      set {
        SetKind(value);
      }
    }
    
    public void SetKind(int value) {
      hasKind = true;
      kind_ = value;
    }
    /// <summary>
    /// Holds -1 until the first SerializedSize call and the computed total afterward. Later changes
    /// to fields or entries do not recompute it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // Each activity entry adds its tag, the varint of its length and the body itself. A 130-byte
      // entry needs a two-byte length, so it adds 1 + 2 + 130 = 133.
      foreach (global::selnero.message.Msg_ActivityInfo element in activityListList) {
        int sizeactivityList = element.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) sizeactivityList) + sizeactivityList;
      }
      if (HasChargeAmount) {
        // Each present int adds 1 tag byte plus its varint. ChargeAmount 5000 needs 13 bits, so 2
        // varint bytes and 3 bytes total. A negative value is sign-extended to a 10-byte varint.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, ChargeAmount);
      }
      if (HasChargePlayersCount) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, ChargePlayersCount);
      }
      if (HasChargeCountDaily) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, ChargeCountDaily);
      }
      if (HasKind) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, Kind);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Writes RetCode, then every activity entry, then fields 3 to 6, matching the order in which
    /// SerializedSize counted them.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      foreach (global::selnero.message.Msg_ActivityInfo element in activityListList) {
        output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasChargeAmount) {
        output.WriteInt32(3, ChargeAmount);
      }
      if (HasChargePlayersCount) {
        output.WriteInt32(4, ChargePlayersCount);
      }
      if (HasChargeCountDaily) {
        output.WriteInt32(5, ChargeCountDaily);
      }
      if (HasKind) {
        output.WriteInt32(6, Kind);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
		// Decodes into the instance passed in, which must be this packet type. Scalars take the
		// last occurrence, and activity entries accumulate after any already present.
		GCGetChargeFeedBackInfoRet __base = (GCGetChargeFeedBackInfoRet) _base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return __base;
            }
            default: {
              break;
            }
            case 8: {
              __base.RetCode = input.ReadInt32();
              break;
            }
            // 18 is field 2 with wire type 2. Each occurrence decodes one Msg_ActivityInfo and
            // appends it.
            case 18: {
              selnero.message.Msg_ActivityInfo subBuilder_activityList = new selnero.message.Msg_ActivityInfo();
              input.ReadMessage(subBuilder_activityList);
              __base.AddActivityList(subBuilder_activityList);
              break;
            }
            // 24, 32, 40 and 48 are fields 3 to 6 as varints (field × 8 + 0).
            case 24: {
              __base.ChargeAmount = input.ReadInt32();
              break;
            }
            case 32: {
              __base.ChargePlayersCount = input.ReadInt32();
              break;
            }
            case 40: {
              __base.ChargeCountDaily = input.ReadInt32();
              break;
            }
            case 48: {
              __base.Kind = input.ReadInt32();
              break;
            }
          }
        }
      
    }

	/// <summary>
	/// Only the nested activity entries can be incomplete. An empty list always passes.
	/// </summary>
	public override bool IsInitialized() {
		foreach (global::selnero.message.Msg_ActivityInfo element in activityListList) {
          if (!element.IsInitialized()) return false;
        }
		return true;
    }  
  }
  
}
