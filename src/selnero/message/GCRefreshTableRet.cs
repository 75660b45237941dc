/*
 * Carries a reply as a PacketDistributed protobuf message: two optional int32 values, RetCode and
 * RemainTimes, and two repeated int32 lists of item ids and item counts. The two lists are stored
 * separately and nothing here ties their lengths together, so pairing an id with a count by
 * position is left to the caller. Both lists are exposed read-only. Entries are added one at a
 * time through AddItemIds and AddItemCounts, which MergeFrom also uses while decoding.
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
  public class GCRefreshTableRet : PacketDistributed {
    #region Isolated symbols

    #endregion

    #region Fields

    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;

    public const int remainTimesFieldNumber = 2;
    private bool hasRemainTimes;
    private int remainTimes_ = 0;

    public const int itemIdsFieldNumber = 3;
    /// <summary>
    /// Repeated field 3. Each element is written with its own tag rather than as one packed block.
    /// </summary>
    private pbc::PopsicleList<int> itemIds_ = new pbc::PopsicleList<int>();

    public const int itemCountsFieldNumber = 4;
    private pbc::PopsicleList<int> itemCounts_ = new pbc::PopsicleList<int>();

    #endregion

    #region Properties

    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }

    public bool HasRemainTimes {
      get { return hasRemainTimes; }
    }
    public int RemainTimes {
      get { return remainTimes_; }
      set { SetRemainTimes(value); }
    }

    public scg::IList<int> itemIdsList {
      get { return pbc::Lists.AsReadOnly(itemIds_); }
    }
    public int itemIdsCount {
      get { return itemIds_.Count; }
    }
    public int GetItemIds(int index) {
      return itemIds_[index];
    }

    public scg::IList<int> itemCountsList {
      get { return pbc::Lists.AsReadOnly(itemCounts_); }
    }
    public int itemCountsCount {
      get { return itemCounts_.Count; }
    }
    public int GetItemCounts(int index) {
      return itemCounts_[index];
    }

    #endregion

    #region Methods

    #region Properties

    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public void SetRemainTimes(int value) {
      hasRemainTimes = true;
      remainTimes_ = value;
    }

    public void AddItemIds(int value) {
      itemIds_.Add(value);
    }

    public void AddItemCounts(int value) {
      itemCounts_.Add(value);
    }

    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasRetCode) {
          // A present field adds one tag byte plus its varint, even when its value is 0.
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasRemainTimes) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, RemainTimes);
        }
          {
          // Each list element costs its varint length plus one tag byte, since tags 3 and 4 fit in
          // a single byte. Example: itemIds of 5 and 300 give data of 1 + 2 = 3 bytes plus 2 tag
          // bytes, 5 in total. An empty list adds nothing.
          int dataSize = 0;
          foreach (int element in itemIdsList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += 1 * itemIds_.Count;
        }
          {
          int dataSize = 0;
          foreach (int element in itemCountsList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += 1 * itemCounts_.Count;
        }

        // The cache is never cleared by the setters or the Add methods, so finish filling the
        // message before the first call.
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasRemainTimes) {
        output.WriteInt32(2, RemainTimes);
      }
      // Elements are written in list order, each as tag 24 followed by its value, which matches
      // the per-element sizing above.
      if (itemIds_.Count > 0) {
        foreach (int element in itemIdsList) {
          output.WriteInt32(3, element);
        }
      }
      if (itemCounts_.Count > 0) {
        foreach (int element in itemCountsList) {
          output.WriteInt32(4, element);
        }
      }
    }
      
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRefreshTableRet _mergeTo_ = (GCRefreshTableRet) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              case 8: {
                _mergeTo_.RetCode = input.ReadInt32();
                break;
                }
              case 16: {
                _mergeTo_.RemainTimes = input.ReadInt32();
                break;
                }
              // Each tag 24 or 32 appends one value. Decoding into an instance that already holds
              // items therefore extends its lists instead of replacing them.
              case 24: {
                _mergeTo_.AddItemIds(input.ReadInt32());
                break;
                      }
              case 32: {
                _mergeTo_.AddItemCounts(input.ReadInt32());
                break;
                      }
            }
          }
      return _mergeTo_;
    }

    public override bool IsInitialized() {
        return true;
    }
    private int memoizedSerializedSize = -1;

    #endregion

  }

  #endregion
}
#pragma warning restore 1591, 0612
#endregion
