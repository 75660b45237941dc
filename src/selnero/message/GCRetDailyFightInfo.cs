/*
 * Encodes a reply with an optional int32 in field 1, a repeated list of Msg_DailyFightInfo
 * messages in field 2 and an optional int64 in field 3. Scalars are written only when their
 * has-flag is set, while each list entry is written as a tag, a length prefix and its own bytes.
 * MergeFrom decodes into the passed instance, overwriting scalars and appending list entries.
 * IsInitialized is true only when every list entry reports itself initialized.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCRetDailyFightInfo : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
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

    public const int fightInfoFieldNumber = 2;
    public System.Collections.Generic.IList<Msg_DailyFightInfo> fightInfoList {
      // Read-only view; new entries go through AddFightInfo.
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(fightInfo_); }
    }
    public int fightInfoCount {
      get { return fightInfo_.Count; }
    }
    /// <summary>
    /// An index outside 0 to fightInfoCount - 1 throws.
    /// </summary>
    public Msg_DailyFightInfo GetFightInfo(int index) {
      return fightInfo_[index];
    }

    public void AddFightInfo (Msg_DailyFightInfo value) {
      fightInfo_.Add(value);
    }

    public const int updateTimeFieldNumber = 3;
    private bool hasUpdateTime;
    public bool HasUpdateTime {
      get { return hasUpdateTime; }
    }
    public long UpdateTime {
      get { return updateTime_; }
      set { SetUpdateTime(value); }
    }
    public void SetUpdateTime(long value) {
      hasUpdateTime = true;
      updateTime_ = value;
    }

    private int retCode_ = 0;
    private Google.ProtocolBuffers.Collections.PopsicleList<Msg_DailyFightInfo> fightInfo_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_DailyFightInfo>();
    private long updateTime_ = 0L;
    /// <summary>
    /// -1 means not yet computed; the first total from SerializedSize is kept and returned on later
    /// calls.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      foreach (Msg_DailyFightInfo element in fightInfoList) {
        int msgSize = element.SerializedSize();
        // The field 2 tag fits in one byte, so a 130-byte entry costs 1 + 2 (130 needs two varint
        // bytes) + 130 = 133.
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
      }
      if (HasUpdateTime) {
        // Int64 values are varint-encoded, so a larger value costs more bytes, up to 10 for the
        // value part.
        size += pb::CodedOutputStream.ComputeInt64Size(3, UpdateTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      foreach (Msg_DailyFightInfo element in fightInfoList) {
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasUpdateTime) {
        output.WriteInt64(3, UpdateTime);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetDailyFightInfo _pb_base = (GCRetDailyFightInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _pb_base;
          }
          case 8: {
            _pb_base.RetCode = input.ReadInt32();
            break;
          }
          // 18 is field 2 with wire type 2 (2 << 3 | 2); a fresh Msg_DailyFightInfo is filled from
          // the length-prefixed bytes and appended.
          case 18: {
            Msg_DailyFightInfo subBuilder = new Msg_DailyFightInfo();
            input.ReadMessage(subBuilder);
            _pb_base.AddFightInfo(subBuilder);
            break;
          }
          // 24 is field 3 as a varint (3 << 3 | 0), read as a 64-bit value.
          case 24: {
            _pb_base.UpdateTime = input.ReadInt64();
            break;
          }
        }
      }
    }

    /// <summary>
    /// An empty list passes; one uninitialized entry makes the whole message fail.
    /// </summary>
    public override bool IsInitialized() {
      foreach (var item in fightInfoList) {
        if (!item.IsInitialized()) return false;
      }
      
      return true;
    }
}}
