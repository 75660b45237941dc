/*
 * Carries two repeated nested messages, rank entries (field 1) and MVP entries (field 2), plus
 * optional winner and loser gang names, a 64-bit winner gang id and an int32 return code. Repeated
 * entries are added with AddInfos and AddMvps and read through read-only views. SerializedSize
 * adds each nested message as tag, length prefix and body. WriteTo emits the same layout, asking
 * each nested message for its own size and bytes, then the scalar fields in field order. MergeFrom
 * builds a new nested instance for each length-delimited entry and appends it. IsInitialized
 * succeeds only when every nested entry reports itself initialized.
 */
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;

namespace selnero.message {
  [System.Serializable]
  public class GCGangFightSumRankRet : PacketDistributed {
    #region Nested classes
    #region Metadata
    #endregion
    #endregion

    #region Fields
    public const int infosFieldNumber = 1;
    /// <summary>
    /// Rank entries in the order they were added or read, and duplicates are kept.
    /// </summary>
    private PopsicleList<Msg_GangFightSumRank> infos_ = new PopsicleList<Msg_GangFightSumRank>();
    public const int mvpsFieldNumber = 2;
    private PopsicleList<Msg_GangFightMvp> mvps_ = new PopsicleList<Msg_GangFightMvp>();
    public const int winGangNameFieldNumber = 3;
    private bool hasWinGangName;
    /// <summary>
    /// Empty by default, and it is written only after SetWinGangName, even when set to an empty
    /// string.
    /// </summary>
    private string winGangName_ = "";
    public const int losGangNameFieldNumber = 4;
    private bool hasLosGangName;
    private string losGangName_ = "";
    public const int winGangIdFieldNumber = 5;
    private bool hasWinGangId;
    /// <summary>
    /// Stored as long, so ids beyond the int32 range survive a round trip unchanged.
    /// </summary>
    private long winGangId_ = 0L;
    public const int retCodeFieldNumber = 6;
    private bool hasRetCode;
    private int retCode_ = 0;
    #endregion

    #region Properties
    public IList<Msg_GangFightSumRank> infosList {
      // Read-only view over infos_, and additions go through AddInfos.
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(infos_); }
    }
    public int infosCount {
      get { return infos_.Count; }
    }
    /// <summary>
    /// Indexes the backing list directly, so an out-of-range index throws.
    /// </summary>
    public Msg_GangFightSumRank GetInfos(int index) {
      return infos_[index];
    }
    public void AddInfos(Msg_GangFightSumRank value) {
      infos_.Add(value);
    }

    public IList<Msg_GangFightMvp> mvpsList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(mvps_); }
    }
    public int mvpsCount {
      get { return mvps_.Count; }
    }
    public Msg_GangFightMvp GetMvps(int index) {
      return mvps_[index];
    }
    public void AddMvps(Msg_GangFightMvp value) {
      mvps_.Add(value);
    }

    public bool HasWinGangName {
      get { return hasWinGangName; }
    }
    public string WinGangName {
      get { return winGangName_; }
      set { SetWinGangName(value); }
    }
    public void SetWinGangName(string value) {
      hasWinGangName = true;
      winGangName_ = value;
    }

    public bool HasLosGangName {
      get { return hasLosGangName; }
    }
    public string LosGangName {
      get { return losGangName_; }
      set { SetLosGangName(value); }
    }
    public void SetLosGangName(string value) {
      hasLosGangName = true;
      losGangName_ = value;
    }

    public bool HasWinGangId {
      get { return hasWinGangId; }
    }
    public long WinGangId {
      get { return winGangId_; }
      set { SetWinGangId(value); }
    }
    public void SetWinGangId(long value) {
      hasWinGangId = true;
      winGangId_ = value;
    }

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
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // A cached size other than -1 is returned without asking the nested messages again.
        if (size != -1) return size;

        size = 0;
        foreach (Msg_GangFightSumRank element in infosList) {
          // Each nested entry costs one tag byte, a varint holding its body length, and the body,
          // e.g. a 200-byte entry gives 1 + 2 + 200 = 203.
          int messageSize = element.SerializedSize();
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + 
              Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
        }
        foreach (Msg_GangFightMvp element in mvpsList) {
          int messageSize = element.SerializedSize();
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + 
              Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
        }
        if (HasWinGangName) {
          // Strings cost a tag byte, a length varint and their UTF-8 bytes.
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, WinGangName);
        }
        if (HasLosGangName) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(4, LosGangName);
        }
        if (HasWinGangId) {
          // Field 5 as int64: one tag byte plus one to ten varint bytes.
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(5, WinGangId);
        }
        if (HasRetCode) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, RetCode);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      foreach (Msg_GangFightSumRank message in infosList) {
        // A nested entry is framed as tag with wire type 2, its length, then its bytes, and the
        // length must equal what message.WriteTo produces for the reader to find the next field.
        output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) message.SerializedSize());
        message.WriteTo(output);
      }
      bool infosMemoizationNotUsed = false;
      foreach (Msg_GangFightMvp message in mvpsList) {
        output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) message.SerializedSize());
        message.WriteTo(output);
      }
      bool mvpsMemoizationNotUsed = false;
      // Scalars follow the repeated fields, so the output order is 1 through 6, the same order
      // SerializedSize counts them.
      if (HasWinGangName) {
        output.WriteString(3, WinGangName);
      }
      if (HasLosGangName) {
        output.WriteString(4, LosGangName);
      }
      if (HasWinGangId) {
        output.WriteInt64(5, WinGangId);
      }
      if (HasRetCode) {
        output.WriteInt32(6, RetCode);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      GCGangFightSumRankRet resultBase = (GCGangFightSumRankRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return resultBase;
          }
          default: {
            break;
          }
          case 10: {
            // A fresh instance per entry keeps each list element separate; ReadMessage reads the
            // length prefix and fills it from that many bytes.
            selnero.message.Msg_GangFightSumRank subBuilder = new selnero.message.Msg_GangFightSumRank();
            input.ReadMessage(subBuilder);
            resultBase.AddInfos(subBuilder);
            break;
          }
          case 18: {
            // Tag 18 is field 2 with wire type 2, handled the same way as field 1 but appended to
            // mvps_.
            selnero.message.Msg_GangFightMvp subBuilder = new selnero.message.Msg_GangFightMvp();
            input.ReadMessage(subBuilder);
            resultBase.AddMvps(subBuilder);
            break;
          }
          // Tags 26 and 34 are fields 3 and 4 as length-delimited strings, and a later occurrence
          // replaces the earlier name.
          case 26: {
            resultBase.WinGangName = input.ReadString();
            break;
          }
          case 34: {
            resultBase.LosGangName = input.ReadString();
            break;
          }
          // Tag 40 is field 5 and tag 48 is field 6, both varints.
          case 40: {
            resultBase.WinGangId = input.ReadInt64();
            break;
          }
          case 48: {
            resultBase.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    #region MessageLite methods
    public override bool IsInitialized() {
        // Returns false at the first nested entry that is not initialized, checking rank entries
        // before MVP entries.
        foreach (Msg_GangFightSumRank element in infosList) {
          if (!element.IsInitialized()) return false;
        }
        foreach (Msg_GangFightMvp element in mvpsList) {
          if (!element.IsInitialized()) return false;
        }
        return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
} // End of Class GCGangFightSumRankRet
} // End of Namespace
