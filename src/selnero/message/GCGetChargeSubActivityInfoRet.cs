/*
 * Holds a reply of an optional result code, an optional activity id, a repeated list of
 * Msg_SubActivity entries and an optional int, and converts it to and from the protocol buffer
 * wire format. Has-flags gate the scalars, and each list entry is framed by tag 3 and its length.
 * Sizing and writing follow field numbers 1 to 4, and MergeFrom reverses that by reading tags into
 * a given instance.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetChargeSubActivityInfoRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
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
    
    public const int activityIdFieldNumber = 2;
    private bool hasActivityId;
    private int activityId_ = 0;
    
    public bool HasActivityId {
      get { return hasActivityId; }
    }
    public int ActivityId {
      get {
        return activityId_;
      }
      set {
        SetActivityId(value);
      }
    }
    
    public void SetActivityId(int value) {
      hasActivityId = true;
      activityId_ = value;
    }
    
    public const int subActivityListFieldNumber = 3;
    /// <summary>
    /// Insertion order is kept and is the order of field 3 on the wire. The read-only
    /// subActivityListList view means entries are added only through AddSubActivityList.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_SubActivity> subActivityList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_SubActivity>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_SubActivity> subActivityListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(subActivityList_); }
    }
    public int subActivityListCount {
      get { return subActivityList_.Count; }
    }
    public global::selnero.message.Msg_SubActivity GetSubActivityList(int index) {
      return subActivityList_[index];
    }
    public void AddSubActivityList(global::selnero.message.Msg_SubActivity value) {
      subActivityList_.Add(value);
    }
    
    public const int kindFieldNumber = 4;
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
    /// Filled on the first SerializedSize call and reused from then on, so the entries and scalars
    /// should be final by then.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasActivityId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, ActivityId);
      }
      // Three sub-activities of 8 bytes each add 3 × (1 + 1 + 8) = 30 bytes. Kind is counted after
      // them because its field number is 4.
      foreach (global::selnero.message.Msg_SubActivity element in subActivityListList) {
        int sizesubActivityList = element.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) sizesubActivityList) + sizesubActivityList;
      }
      if (HasKind) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, Kind);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// The write order matches SerializedSize exactly. Each entry's length prefix comes from its
    /// own cached size.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasActivityId) {
        output.WriteInt32(2, ActivityId);
      }
      foreach (global::selnero.message.Msg_SubActivity element in subActivityListList) {
        output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasKind) {
        output.WriteInt32(4, Kind);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
		// Fills and returns the instance passed in. A repeated RetCode, ActivityId or Kind keeps
		// the last value, and list entries append.
		GCGetChargeSubActivityInfoRet __base = (GCGetChargeSubActivityInfoRet) _base;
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
            case 16: {
              __base.ActivityId = input.ReadInt32();
              break;
            }
            // 26 is field 3 with wire type 2 (3 × 8 + 2). Each occurrence adds one new
            // sub-activity at the end.
            case 26: {
              selnero.message.Msg_SubActivity subBuilder_subActivityList = new selnero.message.Msg_SubActivity();
              input.ReadMessage(subBuilder_subActivityList);
              __base.AddSubActivityList(subBuilder_subActivityList);
              break;
            }
            // 32 is field 4 as a varint.
            case 32: {
              __base.Kind = input.ReadInt32();
              break;
            }
          }
        }
      
    }

	/// <summary>
	/// False as soon as one sub-activity is incomplete. The scalar fields need no check.
	/// </summary>
	public override bool IsInitialized() {
		foreach (global::selnero.message.Msg_SubActivity element in subActivityListList) {
          if (!element.IsInitialized()) return false;
        }
		return true;
    }  
  }
  
}
