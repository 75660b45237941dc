/*
 * Carries a repeated list of Msg_ActivityInfo entries as field 1, each encoded length-delimited.
 * SerializedSize sums the length of every entry and caches the total, and WriteTo writes each
 * entry as a tag, a length and a body. MergeFrom appends decoded entries to the given instance
 * until tag 0 ends the input. Entries added after the size has been cached are not counted in it.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskCrazyActivityRet : global::PacketDistributed {
    public const int activitysFieldNumber = 1;
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_ActivityInfo> activitys_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_ActivityInfo>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_ActivityInfo> activitysList {
      // Returns a read-only view, so AddActivitys is the only way to add entries.
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly<global::selnero.message.Msg_ActivityInfo>(activitys_); }
    }
    public int activitysCount {
      get { return activitys_.Count; }
    }
    public global::selnero.message.Msg_ActivityInfo GetActivitys(int index) {
      return activitys_[index];
    }
    public void AddActivitys(global::selnero.message.Msg_ActivityInfo value) {
      activitys_.Add(value);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (global::selnero.message.Msg_ActivityInfo element in activitysList) {
        int fieldSize = element.SerializedSize();
        // Per entry: a one-byte tag, a varint length and the body, so a 200-byte entry adds 1 + 2
        // + 200 = 203.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) fieldSize) + fieldSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_ActivityInfo element in activitysList) {
        output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        // The length prefix must come before the nested bytes so that a reader can find where each
        // entry ends.
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCAskCrazyActivityRet result = (GCAskCrazyActivityRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          // Tag 10 is field 1 (1 * 8) with wire type 2, which is length-delimited.
          case 10: {
            global::selnero.message.Msg_ActivityInfo element = new global::selnero.message.Msg_ActivityInfo();
            input.ReadMessage(element);

            // This appends rather than replaces, so entries already in the instance stay ahead of
            // the decoded ones.
            result.AddActivitys(element);
            continue;
          }
        }
      }
    }
    #region 添加初始化检查
    /// <summary>
    /// The message is incomplete only if a nested entry is, and an empty list passes.
    /// </summary>
    public override bool IsInitialized() 
    {
        //需要检查的必选字段，每个最上层message的analysis产物上都需要有这个函数
        foreach (global::selnero.message.Msg_ActivityInfo element in activitys_)
        {
            if (!element.IsInitialized()) return false;
        }
        return true;
    }
    #endregion
  }
}
