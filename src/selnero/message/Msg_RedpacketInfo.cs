/*
 * Carries a record of sender guid, send time, money sum, split count, money type, packet id and
 * player name, plus a list of nested Msg_RedpacketOneInfo messages, in protocol buffer form.
 * Scalars use a has-flag that the setter raises, and only flagged scalars are sized and written.
 * SerializedSize caches its total and counts each nested entry as tag, length varint and body.
 * WriteTo writes that same layout, asking each entry for its size to build the length prefix.
 * MergeFrom reads a stream into an existing instance and builds a fresh nested object for every
 * entry tag.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class Msg_RedpacketInfo : PacketDistributed {
    public const int senderGuidFieldNumber = 1;
    /// <summary>
    /// Only SetSenderGuid raises this flag, so assigning 0 still marks the field present and gets
    /// it written.
    /// </summary>
    private bool hasSenderGuid;
    private long senderGuid_ = 0L;
    public bool HasSenderGuid {
      get { return hasSenderGuid; }
    }
    public long SenderGuid {
      get { return senderGuid_; }
      set { SetSenderGuid(value); }
    }
    public void SetSenderGuid(long value) {
      hasSenderGuid = true;
      senderGuid_ = value;
    }

    public const int sendtimeFieldNumber = 2;
    private bool hasSendtime;
    private long sendtime_ = 0L;
    public bool HasSendtime {
      get { return hasSendtime; }
    }
    public long Sendtime {
      get { return sendtime_; }
      set { SetSendtime(value); }
    }
    public void SetSendtime(long value) {
      hasSendtime = true;
      sendtime_ = value;
    }

    public const int moneysumFieldNumber = 3;
    private bool hasMoneysum;
    private long moneysum_ = 0L;
    public bool HasMoneysum {
      get { return hasMoneysum; }
    }
    public long Moneysum {
      get { return moneysum_; }
      set { SetMoneysum(value); }
    }
    public void SetMoneysum(long value) {
      hasMoneysum = true;
      moneysum_ = value;
    }

    public const int splitnumFieldNumber = 4;
    private bool hasSplitnum;
    private int splitnum_ = 0;
    public bool HasSplitnum {
      get { return hasSplitnum; }
    }
    public int Splitnum {
      get { return splitnum_; }
      set { SetSplitnum(value); }
    }
    public void SetSplitnum(int value) {
      hasSplitnum = true;
      splitnum_ = value;
    }

    public const int moneytypeFieldNumber = 5;
    private bool hasMoneytype;
    private int moneytype_ = 0;
    public bool HasMoneytype {
      get { return hasMoneytype; }
    }
    public int Moneytype {
      get { return moneytype_; }
      set { SetMoneytype(value); }
    }
    public void SetMoneytype(int value) {
      hasMoneytype = true;
      moneytype_ = value;
    }

    /// <summary>
    /// Field 6 holds nested messages in length-delimited form. Entries keep the order they were
    /// added in, and duplicates are kept.
    /// </summary>
    public const int infosFieldNumber = 6;
    private pbc::PopsicleList<global::selnero.message.Msg_RedpacketOneInfo> infos_ = new pbc::PopsicleList<global::selnero.message.Msg_RedpacketOneInfo>();
    public scg::IList<global::selnero.message.Msg_RedpacketOneInfo> infosList {
      get { return pbc::Lists.AsReadOnly(infos_); }
    }
    public int infosCount {
      get { return infos_.Count; }
    }
    public global::selnero.message.Msg_RedpacketOneInfo GetInfos(int index) {
      return infos_[index];
    }
    public void AddInfos(global::selnero.message.Msg_RedpacketOneInfo value) {
      infos_.Add(value);
    }

    public const int packetidFieldNumber = 7;
    private bool hasPacketid;
    private long packetid_ = 0L;
    public bool HasPacketid {
      get { return hasPacketid; }
    }
    public long Packetid {
      get { return packetid_; }
      set { SetPacketid(value); }
    }
    public void SetPacketid(long value) {
      hasPacketid = true;
      packetid_ = value;
    }

    public const int playerNameFieldNumber = 8;
    private bool hasPlayerName;
    private string playerName_ = "";
    public bool HasPlayerName {
      get { return hasPlayerName; }
    }
    public string PlayerName {
      get { return playerName_; }
      set { SetPlayerName(value); }
    }
    public void SetPlayerName(string value) {
      hasPlayerName = true;
      playerName_ = value;
    }

    /// <summary>
    /// The value -1 means not yet computed. After the first SerializedSize call, the stored total
    /// is returned as-is.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasSenderGuid) {
          size += pb::CodedOutputStream.ComputeInt64Size(1, SenderGuid);
        }
        if (HasSendtime) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, Sendtime);
        }
        if (HasMoneysum) {
          size += pb::CodedOutputStream.ComputeInt64Size(3, Moneysum);
        }
        if (HasSplitnum) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, Splitnum);
        }
        if (HasMoneytype) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, Moneytype);
        }
        // Each nested entry costs its tag (1 byte for field 6) plus the varint of its length plus
        // the length itself, so a 5-byte entry adds 1 + 1 + 5 = 7.
        foreach (global::selnero.message.Msg_RedpacketOneInfo element in infosList) {
          int msgSize = element.SerializedSize();
          size += pb::CodedOutputStream.ComputeTagSize(6) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
        }
        if (HasPacketid) {
          size += pb::CodedOutputStream.ComputeInt64Size(7, Packetid);
        }
        if (HasPlayerName) {
          size += pb::CodedOutputStream.ComputeStringSize(8, PlayerName);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      // The total is computed before writing, which asks every nested entry for its size. The loop
      // below asks again to write each length prefix.
      int size = SerializedSize();
      if (HasSenderGuid) {
        output.WriteInt64(1, SenderGuid);
      }
      if (HasSendtime) {
        output.WriteInt64(2, Sendtime);
      }
      if (HasMoneysum) {
        output.WriteInt64(3, Moneysum);
      }
      if (HasSplitnum) {
        output.WriteInt32(4, Splitnum);
      }
      if (HasMoneytype) {
        output.WriteInt32(5, Moneytype);
      }
      foreach (global::selnero.message.Msg_RedpacketOneInfo element in infosList) {
        // Writes the length-delimited layout: tag 50, then the entry's byte count, then its
        // fields, matching what SerializedSize counted.
        output.WriteTag(6, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasPacketid) {
        output.WriteInt64(7, Packetid);
      }
      if (HasPlayerName) {
        output.WriteString(8, PlayerName);
      }
    }
	
	/// <summary>
	/// Merges into the given instance and returns it; _base must be a Msg_RedpacketInfo, or the
	/// cast throws. Reading stops when ReadTag returns 0.
	/// </summary>
	public override PacketDistributed MergeFrom ( pb::CodedInputStream input,PacketDistributed _base)
    {
		Msg_RedpacketInfo _this = (Msg_RedpacketInfo)_base;
      while (true) {
        switch (input.ReadTag()) {
          case 0: {
            return _this;
          }
          case 8: {
			_this.SenderGuid = input.ReadInt64();
            break;
          }
          case 16: {
			_this.Sendtime = input.ReadInt64();
            break;
          }
          case 24: {
			_this.Moneysum = input.ReadInt64();
            break;
          }
          case 32: {
			_this.Splitnum = input.ReadInt32();
            break;
          }
          case 40: {
			_this.Moneytype = input.ReadInt32();
            break;
          }
          // Tag 50 is field 6 with wire type 2. ReadMessage fills a new entry from the stream, and
          // the entry is then appended, so each tag adds exactly one entry.
          case 50: {
            global::selnero.message.Msg_RedpacketOneInfo subBuilder = new global::selnero.message.Msg_RedpacketOneInfo();
            input.ReadMessage(subBuilder);
			_this.AddInfos(subBuilder);
            break;
          }
          case 56: {
			_this.Packetid = input.ReadInt64();
            break;
          }
          case 66: {
			_this.PlayerName = input.ReadString();
            break;
          }
        }
      }
    }
	
	
    /// <summary>
    /// Valid only if every nested entry reports itself initialized; an empty list passes.
    /// </summary>
    public override bool IsInitialized() {
        foreach (global::selnero.message.Msg_RedpacketOneInfo element in infosList) {
          if (!element.IsInitialized()) return false;
        }
        return true;
    }
  }
  
  #endregion
}
