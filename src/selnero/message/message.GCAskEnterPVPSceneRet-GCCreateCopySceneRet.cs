/*
 * Defines eight message types, each pairing typed fields with presence flags and converting to and
 * from protocol buffer wire format through the same three steps. SerializedSize adds the encoded
 * length of every set field and caches the sum, WriteTo emits set fields in ascending field-number
 * order, and MergeFrom loops over tags from a CodedInputStream, storing each recognised field into
 * the instance passed as its base until ReadTag yields 0. Unset scalar and string fields are left
 * out of the output; the repeated drop-item field in GCCopyFlop is written once per element and
 * checked element by element in IsInitialized.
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
  public class GCAskEnterPVPSceneRet : PacketDistributed {
    public const int aliveTimeFieldNumber = 1;
    private bool hasAliveTime;
    /// <summary>
    /// Kept as a 64-bit value and read with ReadInt64, so values beyond the int range survive a
    /// round trip.
    /// </summary>
    private long aliveTime_ = 0L;
    public bool HasAliveTime {
      get { return hasAliveTime; }
    }
    public long AliveTime {
      get { return aliveTime_; }
      set { SetAliveTime(value); }
    }
    public void SetAliveTime(long value) {
        hasAliveTime = true;
        aliveTime_ = value;
    }
    
    /// <summary>
    /// Shared by SerializedSize and WriteTo; -1 means no size has been stored yet, since a real
    /// size is never negative.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasAliveTime) {
        // The tag takes one byte and the varint takes 7 bits per byte, so an alive time of 1000
        // needs two varint bytes and the field costs 3.
        size += pb::CodedOutputStream.ComputeInt64Size(1, AliveTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // Computing the size here fills the cache before any bytes are written.
      int size = SerializedSize();
      if (HasAliveTime) {
        output.WriteInt64(1, AliveTime);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // The cast throws InvalidCastException if the base is some other message type; the same
      // object is returned once input ends.
      GCAskEnterPVPSceneRet _this = (GCAskEnterPVPSceneRet) _base;      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            // Tag 8 is field 1 with wire type 0 (varint), decoded as a signed 64-bit value.
            _this.AliveTime = input.ReadInt64();
            break;
          }
        }
      }
    }
    
    
    
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
  #region Messages
  [global::System.Serializable]
  public class GCAskExpLimitRet : PacketDistributed {
    public const int curExpFieldNumber = 1;
    private bool hasCurExp;
    /// <summary>
    /// Each field defaults to 0 with its flag clear, so an unset field reads as 0 but is left out
    /// of the output.
    /// </summary>
    private int curExp_ = 0;
    public bool HasCurExp {
      get { return hasCurExp; }
    }
    public int CurExp {
      get { return curExp_; }
      set { SetCurExp(value); }
    }
    public void SetCurExp(int value) {
        hasCurExp = true;
        curExp_ = value;
    }
    
    public const int limitExpFieldNumber = 2;
    private bool hasLimitExp;
    private int limitExp_ = 0;
    public bool HasLimitExp {
      get { return hasLimitExp; }
    }
    public int LimitExp {
      get { return limitExp_; }
      set { SetLimitExp(value); }
    }
    public void SetLimitExp(int value) {
        hasLimitExp = true;
        limitExp_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasCurExp) {
        // With both fields set, a current value of 100 costs 1 + 1 bytes and a limit of 200 costs
        // 1 + 2, since only values up to 127 fit in one varint byte, giving 5 in total.
        size += pb::CodedOutputStream.ComputeInt32Size(1, CurExp);
      }
      if (HasLimitExp) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, LimitExp);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCurExp) {
        // Field 1 goes out before field 2, matching the order SerializedSize counted them.
        output.WriteInt32(1, CurExp);
      }
      if (HasLimitExp) {
        output.WriteInt32(2, LimitExp);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCAskExpLimitRet _this = (GCAskExpLimitRet) _base;      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.CurExp = input.ReadInt32();
            break;
          }
          case 16: {
            // Tag 16 is field 2 (2 shifted left three bits) with wire type 0.
            _this.LimitExp = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
  #region Messages
  [global::System.Serializable]
  public class GCAskKillMonsterNumRet : PacketDistributed {
    public const int killNumFieldNumber = 1;
    private bool hasKillNum;
    private int killNum_ = 0;
    public bool HasKillNum {
      get { return hasKillNum; }
    }
    public int KillNum {
      get { return killNum_; }
      set { SetKillNum(value); }
    }
    public void SetKillNum(int value) {
        hasKillNum = true;
        killNum_ = value;
    }
    
    /// <summary>
    /// Field numbers 1 to 3 decide both the write order and the tag values 8, 16 and 24 that
    /// MergeFrom matches.
    /// </summary>
    public const int maxNumFieldNumber = 2;
    private bool hasMaxNum;
    private int maxNum_ = 0;
    public bool HasMaxNum {
      get { return hasMaxNum; }
    }
    public int MaxNum {
      get { return maxNum_; }
      set { SetMaxNum(value); }
    }
    public void SetMaxNum(int value) {
        hasMaxNum = true;
        maxNum_ = value;
    }
    
    public const int halfNumFieldNumber = 3;
    private bool hasHalfNum;
    private int halfNum_ = 0;
    public bool HasHalfNum {
      get { return hasHalfNum; }
    }
    public int HalfNum {
      get { return halfNum_; }
      set { SetHalfNum(value); }
    }
    public void SetHalfNum(int value) {
        hasHalfNum = true;
        halfNum_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasKillNum) {
        // Each set count adds its tag byte plus varint; with all three set to values under 128 the
        // total is 6 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, KillNum);
      }
      if (HasMaxNum) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, MaxNum);
      }
      if (HasHalfNum) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, HalfNum);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasKillNum) {
        output.WriteInt32(1, KillNum);
      }
      if (HasMaxNum) {
        output.WriteInt32(2, MaxNum);
      }
      if (HasHalfNum) {
        // Field 3 is written last, so output with all three set is ordered kill count, maximum,
        // half count.
        output.WriteInt32(3, HalfNum);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCAskKillMonsterNumRet _this = (GCAskKillMonsterNumRet) _base;      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.KillNum = input.ReadInt32();
            break;
          }
          case 16: {
            _this.MaxNum = input.ReadInt32();
            break;
          }
          case 24: {
            // Tag 24 is field 3 with wire type 0; the same field seen twice keeps only the later
            // value.
            _this.HalfNum = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
  #region Messages
  [global::System.Serializable]
  public class GCAskSelfQmlwNumRet : PacketDistributed {
    public const int selfNumFieldNumber = 1;
    private bool hasSelfNum;
    private int selfNum_ = 0;
    public bool HasSelfNum {
      get { return hasSelfNum; }
    }
    public int SelfNum {
      get { return selfNum_; }
      set { SetSelfNum(value); }
    }
    public void SetSelfNum(int value) {
        hasSelfNum = true;
        selfNum_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasSelfNum) {
        // The single optional field makes the whole message 0 bytes when it is unset, or 2 bytes
        // for a value from 0 to 127.
        size += pb::CodedOutputStream.ComputeInt32Size(1, SelfNum);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSelfNum) {
        output.WriteInt32(1, SelfNum);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCAskSelfQmlwNumRet _this = (GCAskSelfQmlwNumRet) _base;      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.SelfNum = input.ReadInt32();
            // Tag 8 sets both the value and its presence flag through the property setter.
            break;
          }
        }
      }
    }
    
    
    
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
  #region Messages
  [global::System.Serializable]
  public class GCAskSweepCopyRet : PacketDistributed {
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
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // A code set to 0 is still written, as 2 bytes, because presence is tracked by the flag and
      // not by the value.
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCAskSweepCopyRet _this = (GCAskSweepCopyRet) _base;      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            // Reading through the RetCode setter raises HasRetCode, so a decoded message will
            // write the code back out.
            break;
          }
        }
      }
    }
    
    
    
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
  #region Messages
  [global::System.Serializable]
  public class GCChangeServerScene : PacketDistributed {
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    private int playerId_ = 0;
    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    public int PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    public void SetPlayerId(int value) {
        hasPlayerId = true;
        playerId_ = value;
    }
    
    public const int tgtServerIdFieldNumber = 2;
    private bool hasTgtServerId;
    private int tgtServerId_ = 0;
    public bool HasTgtServerId {
      get { return hasTgtServerId; }
    }
    public int TgtServerId {
      get { return tgtServerId_; }
      set { SetTgtServerId(value); }
    }
    public void SetTgtServerId(int value) {
        hasTgtServerId = true;
        tgtServerId_ = value;
    }
    
    public const int tgtSceneIdFieldNumber = 3;
    private bool hasTgtSceneId;
    private int tgtSceneId_ = 0;
    public bool HasTgtSceneId {
      get { return hasTgtSceneId; }
    }
    public int TgtSceneId {
      get { return tgtSceneId_; }
      set { SetTgtSceneId(value); }
    }
    public void SetTgtSceneId(int value) {
        hasTgtSceneId = true;
        tgtSceneId_ = value;
    }
    
    public const int serverIpFieldNumber = 4;
    private bool hasServerIp;
    /// <summary>
    /// Unlike the other five fields this one is a string, sized and written as a length-delimited
    /// entry.
    /// </summary>
    private string serverIp_ = "";
    public bool HasServerIp {
      get { return hasServerIp; }
    }
    public string ServerIp {
      get { return serverIp_; }
      set { SetServerIp(value); }
    }
    public void SetServerIp(string value) {
        hasServerIp = true;
        serverIp_ = value;
    }
    
    public const int serverPortFieldNumber = 5;
    private bool hasServerPort;
    private int serverPort_ = 0;
    public bool HasServerPort {
      get { return hasServerPort; }
    }
    public int ServerPort {
      get { return serverPort_; }
      set { SetServerPort(value); }
    }
    public void SetServerPort(int value) {
        hasServerPort = true;
        serverPort_ = value;
    }
    
    public const int resultFieldNumber = 6;
    private bool hasResult;
    private int result_ = 0;
    public bool HasResult {
      get { return hasResult; }
    }
    public int Result {
      get { return result_; }
      set { SetResult(value); }
    }
    public void SetResult(int value) {
        hasResult = true;
        result_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasTgtServerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, TgtServerId);
      }
      if (HasTgtSceneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, TgtSceneId);
      }
      if (HasServerIp) {
        // A string costs a tag byte, a varint holding its UTF-8 byte length, then the bytes; a
        // 9-byte string gives 1 + 1 + 9 = 11.
        size += pb::CodedOutputStream.ComputeStringSize(4, ServerIp);
      }
      if (HasServerPort) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ServerPort);
      }
      if (HasResult) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Result);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        // Six fields are written in order 1 to 6, each only when its flag is set, so any subset of
        // them may appear.
        output.WriteInt32(1, PlayerId);
      }
      if (HasTgtServerId) {
        output.WriteInt32(2, TgtServerId);
      }
      if (HasTgtSceneId) {
        output.WriteInt32(3, TgtSceneId);
      }
      if (HasServerIp) {
        output.WriteString(4, ServerIp);
      }
      if (HasServerPort) {
        output.WriteInt32(5, ServerPort);
      }
      if (HasResult) {
        output.WriteInt32(6, Result);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCChangeServerScene _this = (GCChangeServerScene) _base;      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.PlayerId = input.ReadInt32();
            break;
          }
          case 16: {
            _this.TgtServerId = input.ReadInt32();
            break;
          }
          case 24: {
            _this.TgtSceneId = input.ReadInt32();
            break;
          }
          case 34: {
            // Tag 34 is field 4 (4 shifted left three bits is 32) plus wire type 2 for a
            // length-delimited string.
            _this.ServerIp = input.ReadString();
            break;
          }
          case 40: {
            // Tags 40 and 48 are fields 5 and 6 with wire type 0, each decoded as int32.
            _this.ServerPort = input.ReadInt32();
            break;
          }
          case 48: {
            _this.Result = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
  #region Messages
  [global::System.Serializable]
  public class GCCollectTreasureRet : PacketDistributed {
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
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // Same single-field layout as the other result-code messages: 2 bytes for codes 0 to 127,
        // nothing when unset.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCCollectTreasureRet _this = (GCCollectTreasureRet) _base;      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            // Tag 8 carries field 1 as a varint and sets RetCode.
            break;
          }
        }
      }
    }
    
    
    
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
  #region Messages
  [global::System.Serializable]
  public class GCCopyFlop : PacketDistributed {
    public const int posFieldNumber = 1;
    private bool hasPos;
    private int pos_ = 0;
    public bool HasPos {
      get { return hasPos; }
    }
    public int Pos {
      get { return pos_; }
      set { SetPos(value); }
    }
    public void SetPos(int value) {
        hasPos = true;
        pos_ = value;
    }
    
    public const int flopAwardFieldNumber = 2;
    /// <summary>
    /// Holds the repeated drop items; appending goes through AddFlopAward and reading through the
    /// read-only view or GetFlopAward.
    /// </summary>
    private pbc::PopsicleList<Msg_DropItem> flopAward_ = new pbc::PopsicleList<Msg_DropItem>();
    public scg::IList<Msg_DropItem> flopAwardList {
      // Wraps the list so callers can enumerate and count items but not add or remove through this
      // view.
      get { return pbc::Lists.AsReadOnly(flopAward_); }
    }
    public int flopAwardCount {
      get { return flopAward_.Count; }
    }
    public Msg_DropItem GetFlopAward(int index) {
      // Uses the list indexer directly, so the index must lie between 0 and flopAwardCount minus
      // 1.
      return flopAward_[index];
    }
    public void AddFlopAward(Msg_DropItem value) {
      flopAward_.Add(value);
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasPos) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Pos);
      }
      foreach (Msg_DropItem element in flopAwardList) {
        // Each element is a separate field 2 entry with its own tag and length prefix; two items
        // of 5 bytes each add (1 + 1 + 5) × 2 = 14.
        int msgSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPos) {
        output.WriteInt32(1, Pos);
      }
      foreach (Msg_DropItem element in flopAwardList) {
        {
          // Elements are written in list order, which is the order MergeFrom added them when the
          // message was decoded.
          output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint) element.SerializedSize());
          element.WriteTo(output);
        }
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCCopyFlop _this = (GCCopyFlop) _base;      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.Pos = input.ReadInt32();
            break;
          }
          case 18: {
            // Tag 18 is field 2 with wire type 2; every occurrence appends a new item, so repeated
            // entries accumulate instead of replacing each other.
            Msg_DropItem ret_0 = new Msg_DropItem(); input.ReadMessage(ret_0); _this.AddFlopAward(ret_0);
            break;
          }
        }
      }
    }
    
    
    
    public override bool IsInitialized() {
      // Checks every drop item and fails as soon as one reports itself not initialized; an empty
      // list passes.
      foreach (Msg_DropItem element in flopAwardList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
  #endregion
  
  #region Messages
  [global::System.Serializable]
  public class GCCreateCopySceneRet : PacketDistributed {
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
    
    public const int sceneIdFieldNumber = 2;
    private bool hasSceneId;
    /// <summary>
    /// Result code, scene id and ready time are three independent optional int32 fields numbered 1
    /// to 3.
    /// </summary>
    private int sceneId_ = 0;
    public bool HasSceneId {
      get { return hasSceneId; }
    }
    public int SceneId {
      get { return sceneId_; }
      set { SetSceneId(value); }
    }
    public void SetSceneId(int value) {
        hasSceneId = true;
        sceneId_ = value;
    }
    
    public const int readyTimeFieldNumber = 3;
    private bool hasReadyTime;
    private int readyTime_ = 0;
    public bool HasReadyTime {
      get { return hasReadyTime; }
    }
    public int ReadyTime {
      get { return readyTime_; }
      set { SetReadyTime(value); }
    }
    public void SetReadyTime(int value) {
        hasReadyTime = true;
        readyTime_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasSceneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, SceneId);
      }
      if (HasReadyTime) {
        // Ready time is counted last, matching its place in WriteTo; with all three set to values
        // under 128 the message is 6 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(3, ReadyTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasSceneId) {
        output.WriteInt32(2, SceneId);
      }
      if (HasReadyTime) {
        // Field 3 is written only when HasReadyTime is set; a zero ready time is still written if
        // it was set explicitly.
        output.WriteInt32(3, ReadyTime);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // Decoded values go into the instance passed as base, which is returned when ReadTag reports
      // end of input with 0.
      GCCreateCopySceneRet _this = (GCCreateCopySceneRet) _base;      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this.SceneId = input.ReadInt32();
            break;
          }
          case 24: {
            // Tag 24 is field 3 with wire type 0 and fills ReadyTime.
            _this.ReadyTime = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
}

#endregion Designer generated code
