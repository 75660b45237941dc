/*
 * Holds a reply with a repeated list of Msg_ManorInfo entries (field 1) and two optional int32
 * fields, RetCode (field 2) and SupNum (field 3), and converts it to and from protocol buffer wire
 * format. Callers fill it through the Add and Set methods. SerializedSize totals the encoded
 * length and caches it, and WriteTo writes the fields in field-number order. MergeFrom reads tags
 * into an existing instance until the stream yields tag 0. The size is cached the first time it is
 * computed, so all fields are expected to be set before SerializedSize or WriteTo is first called.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskContendRet : global::PacketDistributed {
    public const int infosFieldNumber = 1;
    /// <summary>
    /// Entries keep insertion order, and that is the order in which they are written and read back.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_ManorInfo> infos_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_ManorInfo>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_ManorInfo> infosList {
      // Returns a read-only view, so entries can only be added through AddInfos.
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly<global::selnero.message.Msg_ManorInfo>(infos_); }
    }
    public int infosCount {
      get { return infos_.Count; }
    }
    public global::selnero.message.Msg_ManorInfo GetInfos(int index) {
      return infos_[index];
    }
    public void AddInfos(global::selnero.message.Msg_ManorInfo value) {
      infos_.Add(value);
    }
    
    public const int retCodeFieldNumber = 2;
    /// <summary>
    /// The has-flag is kept apart from the value, so an explicit 0 is still written while an unset
    /// field is left out.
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
    
    public const int supNumFieldNumber = 3;
    private bool hasSupNum;
    private int supNum_ = 0;
    public bool HasSupNum {
      get { return hasSupNum; }
    }
    public int SupNum {
      get { return supNum_; }
      set { SetSupNum(value); }
    }
    public void SetSupNum(int value) {
      hasSupNum = true;
      supNum_ = value;
    }

    /// <summary>
    /// -1 means not yet computed, because any real size is 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (global::selnero.message.Msg_ManorInfo element in infosList) {
        int fieldSize = element.SerializedSize();
        // Each entry costs a tag, a varint length prefix and its own bytes: an entry of 5 bytes
        // adds 1 + 1 + 5 = 7.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) fieldSize) + fieldSize;
      }
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, RetCode);
      }
      if (HasSupNum) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, SupNum);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_ManorInfo element in infosList) {
        output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        // The length prefix comes before the nested bytes so that a reader knows where the entry
        // ends.
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasRetCode) {
        output.WriteInt32(2, RetCode);
      }
      if (HasSupNum) {
        output.WriteInt32(3, SupNum);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCAskContendRet result = (GCAskContendRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Each tag is field number * 8 + wire type: 10 is field 1 length-delimited, and 16 and 24
        // are fields 2 and 3 as varints.
        switch (tag) {
          case 0: {
            return result;
          }
          case 10: {
            global::selnero.message.Msg_ManorInfo element = new global::selnero.message.Msg_ManorInfo();
            input.ReadMessage(element);

            // Entries are appended to whatever the instance already holds, so merging into a
            // filled message extends its list.
            result.AddInfos(element);
            // This continue and the break in the other cases both lead back to reading the next
            // tag.
            continue;
          }
          case 16: {
            // Assigning through the property also sets the has-flag, so a decoded 0 is written
            // again on re-encoding.
            result.RetCode = input.ReadInt32();
            break;
          }
          case 24: {
            result.SupNum = input.ReadInt32();
            break;
          }
        }
      }
    }
    #region 添加初始化检查
    /// <summary>
    /// Only the nested entries are checked, so an empty list passes and the scalar fields never
    /// fail the check.
    /// </summary>
    public override bool IsInitialized() 
    {
        //需要检查的必选字段，每个最上层message的analysis产物上都需要有这个函数
        foreach (global::selnero.message.Msg_ManorInfo element in infos_)
        {
            if (!element.IsInitialized()) return false;
        }
        return true;
    }
    #endregion
  }
}
