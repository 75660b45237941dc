/*
 * Holds a reply made only of a repeated list of Msg_CurActInfo entries under field 1, and converts
 * it to and from the protocol buffer wire format. Each entry is framed by its tag and byte length.
 * MergeFrom appends decoded entries in stream order.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetCurActInfo : PacketDistributed {
    public const int actListFieldNumber = 1;
    /// <summary>
    /// The only field. An instance with no entries serializes to 0 bytes.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_CurActInfo> actList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_CurActInfo>();
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_CurActInfo> actListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(actList_); }
    }
    public int actListCount {
      get { return actList_.Count; }
    }
    public global::selnero.message.Msg_CurActInfo GetActList(int index) {
      return actList_[index];
    }
    public void AddActList(global::selnero.message.Msg_CurActInfo value) {
      actList_.Add(value);
    }
    /// <summary>
    /// Computed on first use and then reused, so all entries should be added before that first use.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // Each entry adds 1 tag byte, a length varint and its body. Entries of 5 and 300 bytes add
      // (1 + 1 + 5) + (1 + 2 + 300) = 310.
      foreach (global::selnero.message.Msg_CurActInfo element in actListList) {
        int sizeactList = element.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) sizeactList) + sizeactList;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_CurActInfo element in actListList) {
        output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
		// Entries decoded here are appended after any already in the target instance.
		GCGetCurActInfo __base = (GCGetCurActInfo) _base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return __base;
            }
            default: {
              break;
            }
            // 10 is field 1 with wire type 2 (1 × 8 + 2).
            case 10: {
              selnero.message.Msg_CurActInfo subBuilder_actList = new selnero.message.Msg_CurActInfo();
              input.ReadMessage(subBuilder_actList);
              __base.AddActList(subBuilder_actList);
              break;
            }
          }
        }
      
    }

	/// <summary>
	/// True only when every entry reports itself complete.
	/// </summary>
	public override bool IsInitialized() {
		foreach (global::selnero.message.Msg_CurActInfo element in actListList) {
          if (!element.IsInitialized()) return false;
        }
		return true;
    }  
  }
  
}
