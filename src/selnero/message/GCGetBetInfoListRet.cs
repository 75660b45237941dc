/*
 * Holds a reply of an optional int, two repeated lists (Msg_MatchBetInfo as field 2 and
 * Msg_BetInfo as field 3) and three more optional ints, and converts it to and from the protocol
 * buffer wire format. Scalars are written only when their has-flag is set. Lists are written entry
 * by entry with a tag and length prefix. SerializedSize, WriteTo and MergeFrom all follow field
 * numbers 1 to 6, so the two lists sit between BetType and the trailing Update, RemainIntegral and
 * RetCode fields. Decoding appends list entries and overwrites scalars.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetBetInfoListRet : PacketDistributed {
    public const int betTypeFieldNumber = 1;
    private bool hasBetType;
    private int betType_ = 0;
    
    public bool HasBetType {
      get { return hasBetType; }
    }
    public int BetType {
      get {
        return betType_;
      }
      set {
        SetBetType(value);
      }
    }
    
    public void SetBetType(int value) {
      hasBetType = true;
      betType_ = value;
    }
    
    public const int matchListFieldNumber = 2;
    /// <summary>
    /// The field 2 entries are kept in insertion order, and that order is preserved on the wire.
    /// Callers can add entries but cannot change the list through matchListList.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_MatchBetInfo> matchList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_MatchBetInfo>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_MatchBetInfo> matchListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(matchList_); }
    }
    public int matchListCount {
      get { return matchList_.Count; }
    }
    public global::selnero.message.Msg_MatchBetInfo GetMatchList(int index) {
      return matchList_[index];
    }
    public void AddMatchList(global::selnero.message.Msg_MatchBetInfo value) {
      matchList_.Add(value);
    }
    
    public const int betListFieldNumber = 3;
    /// <summary>
    /// A separate list under field 3. Its entries are sized, written and decoded independently of
    /// matchList, after all of matchList.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_BetInfo> betList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_BetInfo>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_BetInfo> betListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(betList_); }
    }
    public int betListCount {
      get { return betList_.Count; }
    }
    public global::selnero.message.Msg_BetInfo GetBetList(int index) {
      return betList_[index];
    }
    public void AddBetList(global::selnero.message.Msg_BetInfo value) {
      betList_.Add(value);
    }
    
    public const int updateFieldNumber = 4;
    private bool hasUpdate;
    private int update_ = 0;
    
    public bool HasUpdate {
      get { return hasUpdate; }
    }
    public int Update {
      get {
        return update_;
      }
      set {
        SetUpdate(value);
      }
    }
    
    public void SetUpdate(int value) {
      hasUpdate = true;
      update_ = value;
    }
    
    public const int remainIntegralFieldNumber = 5;
    private bool hasRemainIntegral;
    private int remainIntegral_ = 0;
    
    public bool HasRemainIntegral {
      get { return hasRemainIntegral; }
    }
    public int RemainIntegral {
      get {
        return remainIntegral_;
      }
      set {
        SetRemainIntegral(value);
      }
    }
    
    public void SetRemainIntegral(int value) {
      hasRemainIntegral = true;
      remainIntegral_ = value;
    }
    
    public const int retCodeFieldNumber = 6;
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
    /// <summary>
    /// The first computed total is cached and returned afterward, so both lists and all scalars
    /// should be filled before it is asked for.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasBetType) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, BetType);
      }
      // Each list entry costs tag + length varint + body. For example, one 15-byte match entry and
      // two 40-byte bet entries add (1 + 1 + 15) + 2 × (1 + 1 + 40) = 101 bytes to whatever the
      // scalars contribute.
      foreach (global::selnero.message.Msg_MatchBetInfo element in matchListList) {
        int sizematchList = element.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) sizematchList) + sizematchList;
      }
      foreach (global::selnero.message.Msg_BetInfo element in betListList) {
        int sizebetList = element.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) sizebetList) + sizebetList;
      }
      if (HasUpdate) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, Update);
      }
      if (HasRemainIntegral) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, RemainIntegral);
      }
      // A negative int32 is encoded as a sign-extended 10-byte varint, so a negative RetCode costs
      // 11 bytes with its tag.
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Fields go out in number order: BetType, every match entry, every bet entry, then the three
    /// trailing scalars. Each entry's length is taken from its cached SerializedSize before its
    /// body is written.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasBetType) {
        output.WriteInt32(1, BetType);
      }
      foreach (global::selnero.message.Msg_MatchBetInfo element in matchListList) {
        output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      foreach (global::selnero.message.Msg_BetInfo element in betListList) {
        output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasUpdate) {
        output.WriteInt32(4, Update);
      }
      if (HasRemainIntegral) {
        output.WriteInt32(5, RemainIntegral);
      }
      if (HasRetCode) {
        output.WriteInt32(6, RetCode);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
		// Decodes into the instance passed as _base. The switch is keyed on the whole tag, so a
		// field is accepted only with the wire type listed below.
		GCGetBetInfoListRet __base = (GCGetBetInfoListRet) _base;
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
              __base.BetType = input.ReadInt32();
              break;
            }
            // 18 and 26 are fields 2 and 3 with wire type 2 (2 × 8 + 2 and 3 × 8 + 2). Each
            // occurrence becomes one new entry appended to its own list.
            case 18: {
              selnero.message.Msg_MatchBetInfo subBuilder_matchList = new selnero.message.Msg_MatchBetInfo();
              input.ReadMessage(subBuilder_matchList);
              __base.AddMatchList(subBuilder_matchList);
              break;
            }
            case 26: {
              selnero.message.Msg_BetInfo subBuilder_betList = new selnero.message.Msg_BetInfo();
              input.ReadMessage(subBuilder_betList);
              __base.AddBetList(subBuilder_betList);
              break;
            }
            // 32, 40 and 48 are fields 4, 5 and 6 as varints. A repeated occurrence replaces the
            // earlier value.
            case 32: {
              __base.Update = input.ReadInt32();
              break;
            }
            case 40: {
              __base.RemainIntegral = input.ReadInt32();
              break;
            }
            case 48: {
              __base.RetCode = input.ReadInt32();
              break;
            }
          }
        }
      
    }

	/// <summary>
	/// Checks every match entry before any bet entry and returns false on the first incomplete one.
	/// Two empty lists give true.
	/// </summary>
	public override bool IsInitialized() {
		foreach (global::selnero.message.Msg_MatchBetInfo element in matchListList) {
          if (!element.IsInitialized()) return false;
        }
		foreach (global::selnero.message.Msg_BetInfo element in betListList) {
          if (!element.IsInitialized()) return false;
        }
		return true;
    }  
  }
  
}
