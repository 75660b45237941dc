/*
 * Holds a reply of three optional int fields followed by a repeated list of Msg_GangBaseInfo
 * entries, and converts it to and from the protocol buffer wire format. Scalars carry has-flags
 * that decide whether they are written. List entries are added one at a time and read back through
 * a read-only view. Each entry is framed on the wire as tag, byte length and body. MergeFrom
 * appends entries in the order they arrive, while scalars take the last value seen.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetAllGangInfo : PacketDistributed {
    public const int optFlgFieldNumber = 1;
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
    
    public const int curPageFieldNumber = 2;
    private bool hasCurPage;
    private int curPage_ = 0;
    
    public bool HasCurPage {
      get { return hasCurPage; }
    }
    public int CurPage {
      get {
        return curPage_;
      }
      set {
        SetCurPage(value);
      }
    }
    
    public void SetCurPage(int value) {
      hasCurPage = true;
      curPage_ = value;
    }
    
    public const int totalCountFieldNumber = 3;
    private bool hasTotalCount;
    private int totalCount_ = 0;
    
    public bool HasTotalCount {
      get { return hasTotalCount; }
    }
    public int TotalCount {
      get {
        return totalCount_;
      }
      set {
        SetTotalCount(value);
      }
    }
    
    public void SetTotalCount(int value) {
      hasTotalCount = true;
      totalCount_ = value;
    }
    
    public const int gangBaseInfoListFieldNumber = 4;
    /// <summary>
    /// Entries keep insertion order, and that is their order on the wire. AddGangBaseInfoList is
    /// the only way to add one, because gangBaseInfoListList hands out a read-only view.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_GangBaseInfo> gangBaseInfoList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_GangBaseInfo>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_GangBaseInfo> gangBaseInfoListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(gangBaseInfoList_); }
    }
    public int gangBaseInfoListCount {
      get { return gangBaseInfoList_.Count; }
    }
    public global::selnero.message.Msg_GangBaseInfo GetGangBaseInfoList(int index) {
      return gangBaseInfoList_[index];
    }
    public void AddGangBaseInfoList(global::selnero.message.Msg_GangBaseInfo value) {
      gangBaseInfoList_.Add(value);
    }
    /// <summary>
    /// Filled by the first SerializedSize call, which WriteTo also makes. Entries added after that
    /// call are not reflected in the cached value.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasOptFlg) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, OptFlg);
      }
      if (HasCurPage) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, CurPage);
      }
      if (HasTotalCount) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, TotalCount);
      }
      // Each entry adds its tag, a varint holding its length, and its bytes. An entry of 20 bytes
      // adds 1 + 1 + 20 = 22. One of 200 bytes adds 1 + 2 + 200 = 203, since 200 needs two varint
      // bytes. An empty list adds nothing.
      foreach (global::selnero.message.Msg_GangBaseInfo element in gangBaseInfoListList) {
        int sizegangBaseInfoList = element.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(4) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) sizegangBaseInfoList) + sizegangBaseInfoList;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasOptFlg) {
        output.WriteInt32(1, OptFlg);
      }
      if (HasCurPage) {
        output.WriteInt32(2, CurPage);
      }
      if (HasTotalCount) {
        output.WriteInt32(3, TotalCount);
      }
      // The length prefix has to precede the body, so each entry's SerializedSize is called before
      // its WriteTo. The sizes come from the same cached values used for the total.
      foreach (global::selnero.message.Msg_GangBaseInfo element in gangBaseInfoListList) {
        output.WriteTag(4, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
		// Merging into an instance that already holds entries keeps them and adds the decoded ones
		// after them. Scalar fields are overwritten instead.
		GCGetAllGangInfo __base = (GCGetAllGangInfo) _base;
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
              __base.OptFlg = input.ReadInt32();
              break;
            }
            case 16: {
              __base.CurPage = input.ReadInt32();
              break;
            }
            case 24: {
              __base.TotalCount = input.ReadInt32();
              break;
            }
            // 34 is field 4 with wire type 2 (length-delimited). Each occurrence produces one new
            // Msg_GangBaseInfo appended at the end of the list.
            case 34: {
              selnero.message.Msg_GangBaseInfo subBuilder_gangBaseInfoList = new selnero.message.Msg_GangBaseInfo();
              input.ReadMessage(subBuilder_gangBaseInfoList);
              __base.AddGangBaseInfoList(subBuilder_gangBaseInfoList);
              break;
            }
          }
        }
      
    }

	/// <summary>
	/// Reports false as soon as any entry is incomplete. An empty list passes.
	/// </summary>
	public override bool IsInitialized() {
		foreach (global::selnero.message.Msg_GangBaseInfo element in gangBaseInfoListList) {
          if (!element.IsInitialized()) return false;
        }
		return true;
    }  
  }
  
}
