/*
 * Holds a reply of an optional 64-bit id, an optional int and a repeated list of
 * Msg_gangApplyMembers entries, and converts it to and from the protocol buffer wire format.
 * Setters raise has-flags that gate which scalars are written. The list grows only through
 * AddApplyMemList. Sizing and writing both walk the fields in number order, and MergeFrom decodes
 * tags from a stream into a target instance.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetApplyMembers : PacketDistributed {
    public const int oneUidFieldNumber = 1;
    private bool hasOneUid;
    private long oneUid_ = 0L;
    
    public bool HasOneUid {
      get { return hasOneUid; }
    }
    public long OneUid {
      get {
        return oneUid_;
      }
      set {
        SetOneUid(value);
      }
    }
    
    public void SetOneUid(long value) {
      hasOneUid = true;
      oneUid_ = value;
    }
    
    public const int optFlgFieldNumber = 2;
    private bool hasOptFlg;
    private int optFlg_ = 0;
    
    public bool HasOptFlg {
      get { return hasOptFlg; }
    }
    public int OptFlg {
      get {
        return optFlg_;
      }
      set {
        SetOptFlg(value);
      }
    }
    
    public void SetOptFlg(int value) {
      hasOptFlg = true;
      optFlg_ = value;
    }
    
    public const int applyMemListFieldNumber = 3;
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_gangApplyMembers> applyMemList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_gangApplyMembers>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_gangApplyMembers> applyMemListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(applyMemList_); }
    }
    public int applyMemListCount {
      get { return applyMemList_.Count; }
    }
    public global::selnero.message.Msg_gangApplyMembers GetApplyMemList(int index) {
      return applyMemList_[index];
    }
    public void AddApplyMemList(global::selnero.message.Msg_gangApplyMembers value) {
      applyMemList_.Add(value);
    }
    /// <summary>
    /// Computed once and then reused, so the id, the flag and every entry should be in place before
    /// the first SerializedSize or WriteTo call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasOneUid) {
        // The id is sized as an int64 varint plus one tag byte. For example, 100000 needs 17 bits,
        // so three varint bytes, and 4 bytes in all.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, OneUid);
      }
      if (HasOptFlg) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, OptFlg);
      }
      // Entries follow the two scalars. Each adds its tag, a length varint and its body, so two
      // entries of 10 bytes add 2 × (1 + 1 + 10) = 24.
      foreach (global::selnero.message.Msg_gangApplyMembers element in applyMemListList) {
        int sizeapplyMemList = element.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) sizeapplyMemList) + sizeapplyMemList;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasOneUid) {
        output.WriteInt64(1, OneUid);
      }
      if (HasOptFlg) {
        output.WriteInt32(2, OptFlg);
      }
      // Writes in the same order that SerializedSize counts: field 1, field 2, then each entry
      // framed by tag 3 and its length.
      foreach (global::selnero.message.Msg_gangApplyMembers element in applyMemListList) {
        output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
		// The instance passed in is filled and returned, and it must be a GCGetApplyMembers for
		// the cast to succeed. Repeated scalars keep the last value, while list entries
		// accumulate.
		GCGetApplyMembers __base = (GCGetApplyMembers) _base;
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
              __base.OneUid = input.ReadInt64();
              break;
            }
            case 16: {
              __base.OptFlg = input.ReadInt32();
              break;
            }
            // 26 is field 3 with wire type 2. Every occurrence decodes into a fresh entry appended
            // to the list.
            case 26: {
              selnero.message.Msg_gangApplyMembers subBuilder_applyMemList = new selnero.message.Msg_gangApplyMembers();
              input.ReadMessage(subBuilder_applyMemList);
              __base.AddApplyMemList(subBuilder_applyMemList);
              break;
            }
          }
        }
      
    }

	/// <summary>
	/// True only when every entry reports itself complete, and the check stops at the first one
	/// that does not.
	/// </summary>
	public override bool IsInitialized() {
		foreach (global::selnero.message.Msg_gangApplyMembers element in applyMemListList) {
          if (!element.IsInitialized()) return false;
        }
		return true;
    }  
  }
  
}
