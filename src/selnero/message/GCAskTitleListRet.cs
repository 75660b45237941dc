/*
 * Holds a reply with a return code, a list of nested Msg_TitleData messages and an optional
 * integer, and encodes and decodes it in protocol buffer wire format. SerializedSize adds up the
 * scalar fields and, for each nested message, that message's own size plus its framing, then
 * caches the total. WriteTo emits fields in order 1, 2, 3 and frames each nested message with a
 * tag and a length prefix. MergeFrom builds one new Msg_TitleData per list entry on the instance
 * passed as _base.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  
  #region Messages
  [global::System.Serializable]
  public class GCAskTitleListRet : PacketDistributed {
    #region Constructors and field initializers

    public GCAskTitleListRet() { }

    #endregion
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;

    #region Properties

    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Raises the presence flag even for 0, so a zero code is still sent.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      foreach (Msg_TitleData element in titlesList) {
        int subsize = element.SerializedSize();
        // Each entry costs a one-byte tag for field 2, a varint length and the body. A 5-byte
        // title takes 1 + 1 + 5 = 7 bytes, and a 200-byte title takes 1 + 2 + 200 = 203.
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)subsize) + subsize;
      }
      if (HasEquipedTitleId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, EquipedTitleId);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      foreach (Msg_TitleData element in titlesList) {
        // The length prefix must equal the bytes element.WriteTo produces, because a reader uses
        // it to find where the nested message ends.
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasEquipedTitleId) {
        output.WriteInt32(3, EquipedTitleId);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCAskTitleListRet, or the cast throws.
	GCAskTitleListRet this_ = (GCAskTitleListRet)(object)_base;
      while (true) {
        // ReadTag returns 0 at the end of input, which ends the loop.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          case 8: {
            this_.RetCode = input.ReadInt32();
            break;
          }
          // Tag 18 is field 2 with wire type 2, length-delimited, whereas 8 and 24 are varint
          // fields 1 and 3.
          case 18: {
            // A fresh object is made per entry, so list entries never share state.
            Msg_TitleData temp = new Msg_TitleData();
            input.ReadMessage(temp);
            this_.AddTitles(temp);
            break;
          }
          case 24: {
            this_.EquipedTitleId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #endregion
    #region Fields
    public const int titlesFieldNumber = 2;
    private pbc::PopsicleList<Msg_TitleData> titles_ = new pbc::PopsicleList<Msg_TitleData>();
    #endregion
    #region Fields
    public const int equipedTitleIdFieldNumber = 3;
    private bool hasEquipedTitleId;
    private int equipedTitleId_ = 0;
    #endregion
    
    #region Properties
      
    public scg::IList<Msg_TitleData> titlesList {
      // Returns a read-only view, and entries are added through AddTitles.
      get { return pbc::Lists.AsReadOnly(titles_); }
    }
    public int titlesCount {
      get { return titles_.Count; }
    }
    public Msg_TitleData GetTitles(int index) {
      return titles_[index];
    }
    public void AddTitles(Msg_TitleData value) {
      titles_.Add(value);
    }
    public bool HasEquipedTitleId {
      get { return hasEquipedTitleId; }
    }
    public int EquipedTitleId {
      get { return equipedTitleId_; }
      set { SetEquipedTitleId(value); }
    }
    public void SetEquipedTitleId(int value) {
      hasEquipedTitleId = true;
      equipedTitleId_ = value;
    }
        private int memoizedSerializedSize = -1;

    /// <summary>
    /// Fails as soon as any nested title reports itself uninitialized; an empty list passes.
    /// </summary>
    public override bool IsInitialized() {
      foreach (Msg_TitleData element in titlesList)
        if (!element.IsInitialized())
          return false;
      return true;
    }
    #endregion
  }
  
  #endregion
}

#endregion Designer generated code
