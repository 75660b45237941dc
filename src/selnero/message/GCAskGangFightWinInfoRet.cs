/*
 * Holds an optional int64 WinGangId (field 1) and a repeated list of Msg_WinGangInfo entries named
 * wingGangInfo (field 2), and converts them to and from protocol buffer wire format.
 * SerializedSize adds up the varint-encoded id and the length-prefixed entries and caches the sum.
 * WriteTo emits the same fields in the same order. MergeFrom fills an existing instance from tags
 * until tag 0. Because the size is cached, all fields are expected to be set before the first size
 * or write call.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskGangFightWinInfoRet : global::PacketDistributed {
    public const int winGangIdFieldNumber = 1;
    private bool hasWinGangId;
    /// <summary>
    /// The id is a 64-bit value, so it is encoded and decoded with the Int64 methods rather than
    /// Int32.
    /// </summary>
    private long winGangId_ = 0L;
    public bool HasWinGangId {
      get { return hasWinGangId; }
    }
    public long WinGangId {
      get { return winGangId_; }
      set { SetWinGangId(value); }
    }
    public void SetWinGangId(long value) {
      hasWinGangId = true;
      winGangId_ = value;
    }
    
    public const int wingGangInfoFieldNumber = 2;
    /// <summary>
    /// Entries are kept in insertion order, which is also their wire order.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_WinGangInfo> wingGangInfo_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_WinGangInfo>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_WinGangInfo> wingGangInfoList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly<global::selnero.message.Msg_WinGangInfo>(wingGangInfo_); }
    }
    public int wingGangInfoCount {
      get { return wingGangInfo_.Count; }
    }
    public global::selnero.message.Msg_WinGangInfo GetWingGangInfo(int index) {
      return wingGangInfo_[index];
    }
    public void AddWingGangInfo(global::selnero.message.Msg_WinGangInfo value) {
      wingGangInfo_.Add(value);
    }

    /// <summary>
    /// -1 marks a size that has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasWinGangId) {
        // A one-byte tag plus the varint: a WinGangId of 300 takes 2 varint bytes, so 3 in all.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, WinGangId);
      }
      foreach (global::selnero.message.Msg_WinGangInfo element in wingGangInfoList) {
        int fieldSize = element.SerializedSize();
        // Each entry adds a tag, a varint length and the body: a 4-byte entry adds 1 + 1 + 4 = 6.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) fieldSize) + fieldSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasWinGangId) {
        output.WriteInt64(1, WinGangId);
      }
      foreach (global::selnero.message.Msg_WinGangInfo element in wingGangInfoList) {
        output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        // The length prefix precedes each nested message so that the reader knows where it ends.
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCAskGangFightWinInfoRet result = (GCAskGangFightWinInfoRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          // Tag 8 is field 1 as a varint, read as a 64-bit integer.
          case 8: {
            result.WinGangId = input.ReadInt64();
            break;
          }
          // Tag 18 is field 2, length-delimited.
          case 18: {
            global::selnero.message.Msg_WinGangInfo element = new global::selnero.message.Msg_WinGangInfo();
            input.ReadMessage(element);

            // Decoded entries are appended after any already held.
            result.AddWingGangInfo(element);
            continue;
          }
        }
      }
    }
    #region 添加初始化检查
    /// <summary>
    /// Only the nested entries are checked, and WinGangId never affects the result.
    /// </summary>
    public override bool IsInitialized() 
    {
        //需要检查的必选字段，每个最上层message的analysis产物上都需要有这个函数
        foreach (global::selnero.message.Msg_WinGangInfo element in wingGangInfo_)
        {
            if (!element.IsInitialized()) return false;
        }
        return true;
    }
    #endregion
  }
}
