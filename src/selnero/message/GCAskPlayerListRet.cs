/*
 * Holds a reply whose only content is a repeated list of Msg_CharInfo under field 1. Each element
 * is framed on the wire by its own tag and length prefix. SerializedSize sums those frames, and
 * WriteTo emits them in list order. MergeFrom appends one element per field-1 occurrence, so the
 * order on the wire is preserved. Callers read through the read-only charListList view and add
 * through AddCharList.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class GCAskPlayerListRet : PacketDistributed {
    #region Construction
    public GCAskPlayerListRet() {}
    #endregion
    #region Fields
    /// <summary>
    /// Backing list; outside code sees it only through a read-only wrapper and changes it only by
    /// appending.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_CharInfo> charList_ = new pbc::PopsicleList<global::selnero.message.Msg_CharInfo>();
    #endregion
    #region Standard message methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // An empty list contributes 0 bytes. Example: elements of 4 and 200 bytes cost (1+1+4) +
      // (1+2+200) = 209 bytes.
      foreach (global::selnero.message.Msg_CharInfo element in charListList) {
        int msg_size = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msg_size) + msg_size;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();

      foreach (global::selnero.message.Msg_CharInfo element in charListList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }
    
    #endregion
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCAskPlayerListRet self=(GCAskPlayerListRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return self;
          }
          default: {
            break;
          }
          // 10 is field 1 with wire type 2; each occurrence yields one decoded element.
          case 10: {
            global::selnero.message.Msg_CharInfo subBuilder = new global::selnero.message.Msg_CharInfo();
            input.ReadMessage(subBuilder);
            self.AddCharList(subBuilder);
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // A single element that reports false makes the whole message report false; an empty list
      // passes.
      foreach (global::selnero.message.Msg_CharInfo element in charListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }

    #region Extensions
    #endregion
    public const int charListFieldNumber = 1;
    public scg::IList<global::selnero.message.Msg_CharInfo> charListList {
      // The wrapper rejects changes, so additions must go through AddCharList.
      get { return pbc::Lists.AsReadOnly(charList_); }
    }
    public int charListCount {
      get { return charList_.Count; }
    }
    /// <summary>
    /// index must lie between 0 and charListCount - 1.
    /// </summary>
    public global::selnero.message.Msg_CharInfo GetCharList(int index) {
      return charList_[index];
    }
    public void AddCharList(global::selnero.message.Msg_CharInfo value) {
      charList_.Add(value);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
