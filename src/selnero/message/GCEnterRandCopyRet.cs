/*
 * Pairs an optional int32 result code with a repeated list of int32 ids and serializes both in
 * protocol buffers form. The list lives in a private PopsicleList that callers grow through
 * AddPlayerIdList and read through a read-only view, an index getter or the count. SerializedSize
 * and WriteTo treat the list as unpacked, with one tag per element, and MergeFrom appends one
 * element for each tag 16 it meets.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  #region 回复进入随机副本[GC->GW]((MSG_GCEnterRandCopyRet))
  [System.Serializable]
  public class GCEnterRandCopyRet : PacketDistributed {
    
    public const int retCodeFieldNumber = 1;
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
    
    public const int playerIdListFieldNumber = 2;
    private PopsicleList<int> playerIdList_ = new PopsicleList<int>();
    public IList<int> playerIdListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(playerIdList_); }
    }
    public int playerIdListCount {
      get { return playerIdList_.Count; }
    }
    public int GetPlayerIdList(int index) {
      return playerIdList_[index];
    }
    public void AddPlayerIdList(int value) {
      playerIdList_.Add(value);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      {
        // Elements are not packed: each costs its own varint plus a one-byte tag for field 2. The
        // list [5, 300] gives 3 data bytes plus 2 tag bytes, 5 in all, and an empty list adds
        // nothing.
        int dataSize = 0;
        foreach (int element in playerIdListList) {
          dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * playerIdList_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      } //if
      if (playerIdList_.Count > 0) {
        foreach (int element in playerIdListList) {
          output.WriteInt32(2, element);
        }
      } //if
    } //WriteTo
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCEnterRandCopyRet _this = (GCEnterRandCopyRet)_base;
      for (uint tag = input.ReadTag(); ; tag = input.ReadTag()) {
        switch(tag) {
          case 0:
            return _this;
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          } //case 8
          case 16: {
            // Each occurrence appends, so merging into an instance that already holds ids extends
            // its list rather than replacing it.
            _this.AddPlayerIdList(input.ReadInt32());
            break;
          } //case 16
        }
      }
    } //MergeFrom
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
}
