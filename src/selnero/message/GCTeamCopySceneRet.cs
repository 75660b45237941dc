/*
 * Carries a repeated list of Msg_TeamCopySenceInfo entries as field 1 in protocol buffer form.
 * Entries are added with AddTeamCopySenceList or by MergeFrom, which decodes each length-prefixed
 * entry into a fresh instance. SerializedSize and WriteTo walk the list in insertion order and
 * write each entry as tag, length and body. An empty list serializes to zero bytes.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;


namespace selnero.message
{
  [Serializable]
  public class GCTeamCopySceneRet : PacketDistributed {
    
    public const int teamCopySenceListFieldNumber = 1;
    private PopsicleList<Msg_TeamCopySenceInfo> teamCopySenceList_ = new PopsicleList<Msg_TeamCopySenceInfo>();

    /// <summary>
    /// Read-only view of the internal list; changes go through AddTeamCopySenceList.
    /// </summary>
    public IList<Msg_TeamCopySenceInfo> teamCopySenceListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(teamCopySenceList_); }
    }
    public int teamCopySenceListCount {
      get { return teamCopySenceList_.Count; }
    }
    public Msg_TeamCopySenceInfo GetTeamCopySenceList(int index) {
      return teamCopySenceList_[index];
    }
    public void AddTeamCopySenceList(Msg_TeamCopySenceInfo value) {
      teamCopySenceList_.Add(value);
    }
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (Msg_TeamCopySenceInfo element in teamCopySenceListList) {
        int messageSize = element.SerializedSize();
        // Each entry adds a tag byte, a varint of the entry length, then the entry itself. An
        // entry with CopySceneId 5 and TodayNum 2 is 4 bytes, so it adds 1 + 1 + 4 = 6.
        size += CodedOutputStream.ComputeTagSize(1) + CodedOutputStream.ComputeRawVarint32Size((uint)messageSize) + messageSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      foreach (Msg_TeamCopySenceInfo element in teamCopySenceListList) {
        output.WriteTag(1, WireFormat.WireType.LengthDelimited);
        // The length prefix reuses the entry's cached size, so the entry must not change between
        // this call and its own WriteTo.
        output.WriteRawVarint32((uint)element.SerializedSize());
        element.WriteTo(output);
      }
    }
    
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      GCTeamCopySceneRet retVal = (GCTeamCopySceneRet)_base;
      while (true) {
        switch (input.ReadTag()) {
          case 0: {
            return retVal;
          }
          // 10 is field 1 with wire type 2 (length-delimited); each occurrence adds a new entry,
          // so merging twice appends rather than replaces.
          case 10: {
            Msg_TeamCopySenceInfo subBuilder = new Msg_TeamCopySenceInfo();
            input.ReadMessage(subBuilder);
            retVal.AddTeamCopySenceList(subBuilder);
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      // True only when every entry reports itself complete; an empty list is complete.
      foreach (Msg_TeamCopySenceInfo element in teamCopySenceListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
}
