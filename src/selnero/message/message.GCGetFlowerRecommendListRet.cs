/*
 * Holds a reply made of a return code and a list of nested Msg_RankItemInfo entries, and converts
 * it to and from protocol-buffer wire format. The return code is written only when flagged. Each
 * entry is written as a field-2 record made of a tag, a length varint and the entry's body.
 * SerializedSize caches its result, and MergeFrom appends each decoded entry to the _base instance
 * until the stream ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using selnero;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetFlowerRecommendListRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get {
        return hasRetCode;
      }
    }
    public int RetCode {
      get {
        return retCode_;
      }
      set {
        SetRetCode(value);
      }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    public const int playerListFieldNumber = 2;
    /// <summary>
    /// Filled only through AddPlayerList or MergeFrom, and exposed to callers read-only through
    /// playerListList.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_RankItemInfo> playerList_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_RankItemInfo>();
    public IList<global::selnero.message.Msg_RankItemInfo> playerListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(playerList_); }
    }
    public int playerListCount {
      get { return playerList_.Count; }
    }
    public global::selnero.message.Msg_RankItemInfo GetPlayerList(int index) {
      return playerList_[index];
    }
    public void AddPlayerList(global::selnero.message.Msg_RankItemInfo value) {
      playerList_.Add(value);
    }
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
    	int size = memoizedSerializedSize;
    	if (size != -1) return size;
    		size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      foreach (global::selnero.message.Msg_RankItemInfo element in playerListList) {
        int elementSize = element.SerializedSize();
        // Each entry adds a tag, its length varint and its body. An entry of 5 bytes adds 1 + 1 +
        // 5 = 7, and one of 130 bytes adds 1 + 2 + 130 = 133.
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) elementSize) + elementSize;
      }
    	memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // Entries are written in list order, each asked again for its size so the prefix matches the
      // body written by its WriteTo.
      foreach (global::selnero.message.Msg_RankItemInfo element in playerListList) {
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    	selnero.message.GCGetFlowerRecommendListRet _dest = (selnero.message.GCGetFlowerRecommendListRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _dest;
          }
          case 8: {
            _dest.RetCode = input.ReadInt32();
            break;
          }
          // Tag 18 is field 2, length-delimited. ReadMessage consumes the length prefix and fills
          // a new entry, which is then appended.
          case 18: {
        		global::selnero.message.Msg_RankItemInfo element = new global::selnero.message.Msg_RankItemInfo();
            input.ReadMessage(element);
            _dest.AddPlayerList(element);
    				break;
          }
        }
      }
    }
    /// <summary>
    /// Only the nested entries can be incomplete, so the first one that reports false makes the
    /// whole message false.
    /// </summary>
    public override bool IsInitialized() {
    	foreach (selnero.message.Msg_RankItemInfo msg in playerListList) {
    		if(!msg.IsInitialized()) return false;	
    	}
      return true;
    }
  }
}
