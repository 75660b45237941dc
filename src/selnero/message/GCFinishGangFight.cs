/*
 * Encodes a result message made of a repeated list of Msg_gangFihtFinishMembers entries (field 1)
 * followed by optional MVP details and a result string (fields 2 to 7) in protocol buffer wire
 * format. Each list entry is written as its own length-delimited record, and SerializedSize and
 * WriteTo visit the list first and then the optional fields in number order. MergeFrom appends
 * each decoded entry to the _base instance's list and sets scalar fields from their tags, while
 * IsInitialized depends only on the list entries.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCFinishGangFight : PacketDistributed {
    /// <summary>
    /// Backing list for field 1; entries are added only through AddMembers, and readers see it
    /// through a read-only wrapper.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<selnero.message.Msg_gangFihtFinishMembers> members_ = new Google.ProtocolBuffers.Collections.PopsicleList<selnero.message.Msg_gangFihtFinishMembers>();
    public const int membersFieldNumber = 1;
    /// <summary>
    /// Returns a read-only view over members_, so callers cannot add or remove entries through it.
    /// </summary>
    public IList<selnero.message.Msg_gangFihtFinishMembers> membersList {
      get { return pb::Collections.Lists.AsReadOnly(members_); }
    }
    public int membersCount {
      get { return members_.Count; }
    }
    /// <summary>
    /// The index must lie in 0 to membersCount - 1.
    /// </summary>
    public selnero.message.Msg_gangFihtFinishMembers GetMembers(int index) {
      return members_[index];
    }
    /// <summary>
    /// Appends without checking for duplicates; entries keep insertion order, which is also the
    /// order they are written.
    /// </summary>
    public void AddMembers(selnero.message.Msg_gangFihtFinishMembers value) {
      members_.Add(value);
    }
    
    private bool hasMvpName;
    public const int mvpNameFieldNumber = 2;
    private string mvpName_ = "";
    public bool HasMvpName {
      get { return hasMvpName; }
    }
    public string MvpName {
      get { return mvpName_; }
      set { SetMvpName(value); }
    }
    public void SetMvpName(string value) {
      hasMvpName = true;
      mvpName_ = value;
    }
    
    private bool hasMvpLvl;
    public const int mvpLvlFieldNumber = 3;
    private int mvpLvl_ = 0;
    public bool HasMvpLvl {
      get { return hasMvpLvl; }
    }
    public int MvpLvl {
      get { return mvpLvl_; }
      set { SetMvpLvl(value); }
    }
    public void SetMvpLvl(int value) {
      hasMvpLvl = true;
      mvpLvl_ = value;
    }
    
    private bool hasMvpPro;
    public const int mvpProFieldNumber = 4;
    private int mvpPro_ = 0;
    public bool HasMvpPro {
      get { return hasMvpPro; }
    }
    public int MvpPro {
      get { return mvpPro_; }
      set { SetMvpPro(value); }
    }
    public void SetMvpPro(int value) {
      hasMvpPro = true;
      mvpPro_ = value;
    }
    
    private bool hasMvpSexId;
    public const int mvpSexIdFieldNumber = 5;
    private int mvpSexId_ = 0;
    public bool HasMvpSexId {
      get { return hasMvpSexId; }
    }
    public int MvpSexId {
      get { return mvpSexId_; }
      set { SetMvpSexId(value); }
    }
    public void SetMvpSexId(int value) {
      hasMvpSexId = true;
      mvpSexId_ = value;
    }
    
    private bool hasMvpGangNm;
    public const int mvpGangNmFieldNumber = 6;
    private string mvpGangNm_ = "";
    public bool HasMvpGangNm {
      get { return hasMvpGangNm; }
    }
    public string MvpGangNm {
      get { return mvpGangNm_; }
      set { SetMvpGangNm(value); }
    }
    public void SetMvpGangNm(string value) {
      hasMvpGangNm = true;
      mvpGangNm_ = value;
    }
    
    private bool hasResult;
    public const int resultFieldNumber = 7;
    private string result_ = "";
    public bool HasResult {
      get { return hasResult; }
    }
    public string Result {
      get { return result_; }
      set { SetResult(value); }
    }
    public void SetResult(string value) {
      hasResult = true;
      result_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (selnero.message.Msg_gangFihtFinishMembers element in membersList) {
        int msgSize = element.SerializedSize();
        // Each entry costs its own tag plus length prefix: two entries of 20 and 200 bytes give (1
        // + 1 + 20) + (1 + 2 + 200) = 225 bytes, and an empty list adds nothing.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      if (HasMvpName) {
        // String fields add tag + length varint + UTF-8 bytes; fields 2 to 7 all use a one-byte
        // tag.
        size += pb::CodedOutputStream.ComputeStringSize(2, MvpName);
      }
      if (HasMvpLvl) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, MvpLvl);
      }
      if (HasMvpPro) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, MvpPro);
      }
      if (HasMvpSexId) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, MvpSexId);
      }
      if (HasMvpGangNm) {
        size += pb::CodedOutputStream.ComputeStringSize(6, MvpGangNm);
      }
      if (HasResult) {
        size += pb::CodedOutputStream.ComputeStringSize(7, Result);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      // Writes one record per entry: tag 1 with wire type 2, then the entry's size, then its
      // bytes, matching the cost counted in SerializedSize.
      foreach (selnero.message.Msg_gangFihtFinishMembers element in membersList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasMvpName) {
        output.WriteString(2, MvpName);
      }
      if (HasMvpLvl) {
        output.WriteInt32(3, MvpLvl);
      }
      if (HasMvpPro) {
        output.WriteInt32(4, MvpPro);
      }
      if (HasMvpSexId) {
        output.WriteInt32(5, MvpSexId);
      }
      if (HasMvpGangNm) {
        output.WriteString(6, MvpGangNm);
      }
      if (HasResult) {
        output.WriteString(7, Result);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCFinishGangFight _this = (GCFinishGangFight)_base;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // 10 is field 1, length-delimited; each occurrence decodes one entry into a fresh
          // object.
          case 10: {
            selnero.message.Msg_gangFihtFinishMembers subBuilder_ = new selnero.message.Msg_gangFihtFinishMembers();
            input.ReadMessage(subBuilder_);
            // Appends rather than replaces, so decoding into an instance that already holds
            // entries adds to them.
            _this.AddMembers(subBuilder_);
            break;
          }
          // 18, 24, 32, 40, 50 and 58 are fields 2 to 7: (n << 3) | 0 for the int32 fields and (n
          // << 3) | 2 for the strings.
          case 18: {
            _this.MvpName = input.ReadString();
            break;
          }
          case 24: {
            _this.MvpLvl = input.ReadInt32();
            break;
          }
          case 32: {
            _this.MvpPro = input.ReadInt32();
            break;
          }
          case 40: {
            _this.MvpSexId = input.ReadInt32();
            break;
          }
          case 50: {
            _this.MvpGangNm = input.ReadString();
            break;
          }
          case 58: {
            _this.Result = input.ReadString();
            break;
          }
        }
      }
      // Returns _base, now holding the appended entries and any decoded scalar fields.
      return _this;
    }
    
    public override bool IsInitialized() {
      // Only list entries are checked; the optional fields cannot make the message fail this test,
      // and an empty list passes.
      foreach (selnero.message.Msg_gangFihtFinishMembers element in membersList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
  
}
