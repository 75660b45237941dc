/*
 * Holds seven optional protocol buffer fields, five int32 values, one int64 and one string, each
 * with a presence flag, and converts them to and from wire format. Assigning a property routes
 * through its SetX method, which marks the field present; SerializedSize sums the present fields
 * and caches the total, WriteTo emits them in field-number order, and MergeFrom reads tags from a
 * stream into a caller-supplied instance until ReadTag returns 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message
{
   #region Messages
  /// <summary>
  /// Has no nested or repeated fields, so each field's encoded size depends only on its own tag and
  /// value.
  /// </summary>
  [global::System.Serializable]
  public class GCGiveFlowerRet : PacketDistributed {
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

    public const int playerGuidFieldNumber = 2;
    /// <summary>
    /// Presence is tracked apart from the value, so a guid of 0L that was set is still written,
    /// while an unset one reads as 0L and is skipped.
    /// </summary>
    private bool hasPlayerGuid;
    private long playerGuid_ = 0L;
    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }

    public const int playerNameFieldNumber = 3;
    private bool hasPlayerName;
    /// <summary>
    /// Defaults to an empty string; HasPlayerName decides whether field 3 is written, not whether
    /// the text is empty.
    /// </summary>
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

    public const int flowerIdFieldNumber = 4;
    private bool hasFlowerId;
    private int flowerId_ = 0;
    public bool HasFlowerId {
      get { return hasFlowerId; }
    }
    public int FlowerId {
      get { return flowerId_; }
      set { SetFlowerId(value); }
    }
    public void SetFlowerId(int value) {
      hasFlowerId = true;
      flowerId_ = value;
    }

    public const int giveCountFieldNumber = 5;
    private bool hasGiveCount;
    private int giveCount_ = 0;
    public bool HasGiveCount {
      get { return hasGiveCount; }
    }
    public int GiveCount {
      get { return giveCount_; }
      set { SetGiveCount(value); }
    }
    public void SetGiveCount(int value) {
      hasGiveCount = true;
      giveCount_ = value;
    }

    public const int incIntimacyFieldNumber = 6;
    private bool hasIncIntimacy;
    private int incIntimacy_ = 0;
    public bool HasIncIntimacy {
      get { return hasIncIntimacy; }
    }
    public int IncIntimacy {
      get { return incIntimacy_; }
      set { SetIncIntimacy(value); }
    }
    public void SetIncIntimacy(int value) {
      hasIncIntimacy = true;
      incIntimacy_ = value;
    }

    public const int isNewPlayerGuideFieldNumber = 7;
    private bool hasIsNewPlayerGuide;
    private int isNewPlayerGuide_ = 0;
    public bool HasIsNewPlayerGuide {
      get { return hasIsNewPlayerGuide; }
    }
    public int IsNewPlayerGuide {
      get { return isNewPlayerGuide_; }
      set { SetIsNewPlayerGuide(value); }
    }
    public void SetIsNewPlayerGuide(int value) {
      hasIsNewPlayerGuide = true;
      isNewPlayerGuide_ = value;
    }
    
    /// <summary>
    /// -1 means not computed; once filled it is returned unchanged because setters don't reset it,
    /// so fields must be set before the first SerializedSize or WriteTo call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasPlayerGuid) {
        // Int64 uses the same varint rule: a guid below 128 costs 2 bytes with its tag, larger or
        // negative values up to 10 value bytes plus the tag.
        size += pb::CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
      }
      if (HasPlayerName) {
        // Length-prefixed: tag byte, varint byte count, then UTF-8 bytes, so a name of 4 bytes
        // costs 6.
        size += pb::CodedOutputStream.ComputeStringSize(3, PlayerName);
      }
      if (HasFlowerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, FlowerId);
      }
      if (HasGiveCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, GiveCount);
      }
      if (HasIncIntimacy) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, IncIntimacy);
      }
      if (HasIsNewPlayerGuide) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, IsNewPlayerGuide);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the size cache before writing.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasPlayerGuid) {
        output.WriteInt64(2, PlayerGuid);
      }
      if (HasPlayerName) {
        output.WriteString(3, PlayerName);
      }
      if (HasFlowerId) {
        output.WriteInt32(4, FlowerId);
      }
      if (HasGiveCount) {
        output.WriteInt32(5, GiveCount);
      }
      if (HasIncIntimacy) {
        output.WriteInt32(6, IncIntimacy);
      }
      if (HasIsNewPlayerGuide) {
        output.WriteInt32(7, IsNewPlayerGuide);
      }
    }

    /// <summary>
    /// _base must be a GCGiveFlowerRet; 16 is field 2 as a varint read as int64, 26 is field 3
    /// length-delimited (3 &lt;&lt; 3 | 2), and a repeated scalar tag overwrites the earlier value.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGiveFlowerRet result_ = (GCGiveFlowerRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result_;
          }
          default: {
            break;
          }
          case 8: {
            result_.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            result_.PlayerGuid = input.ReadInt64();
            break;
          }
          case 26: {
            result_.PlayerName = input.ReadString();
            break;
          }
          case 32: {
            result_.FlowerId = input.ReadInt32();
            break;
          }
          case 40: {
            result_.GiveCount = input.ReadInt32();
            break;
          }
          case 48: {
            result_.IncIntimacy = input.ReadInt32();
            break;
          }
          case 56: {
            result_.IsNewPlayerGuide = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No required fields and no nested messages, so any instance is reported as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }
  #endregion
}
