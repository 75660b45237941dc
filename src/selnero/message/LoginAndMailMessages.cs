/*
 * Defines protocol-buffer message classes for login replies, login queue position, role recovery,
 * per-role summaries and mail requests, each deriving from PacketDistributed and overriding the
 * same four members. Every optional field pairs a value with a has-flag that its setter raises,
 * and only flagged fields are sized and written. SerializedSize computes the encoded byte count
 * once and caches it, WriteTo emits the flagged fields in ascending field-number order, and
 * MergeFrom reads tags until the stream reports tag 0, assigning each recognised field onto the
 * object passed in. LCLoginRet embeds LCRoleInfoRet entries as length-delimited submessages, so
 * its size and validity depend on theirs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace selnero.message {
  #region Messages
  /// <summary>
  /// Carries a single optional int32 on field 1; an instance with nothing set serializes to zero
  /// bytes.
  /// </summary>
  [global::System.Serializable]
  public class LCLoginQueueIndex : PacketDistributed {
    public const int queueIndexFieldNumber = 1;
    /// <summary>
    /// Stays false until SetQueueIndex runs, so a default instance writes nothing even though
    /// QueueIndex reads 0; HasQueueIndex lets callers tell an explicit 0 from an absent field.
    /// </summary>
    private bool hasQueueIndex;
    
    public bool HasQueueIndex {
      get { return hasQueueIndex; }
    }
    public int QueueIndex {
      get { return queueIndex_; }
      set { SetQueueIndex(value); }
    }
    /// <summary>
    /// Both the property setter and direct calls come through here, so the flag is raised even when
    /// the value is 0, and that explicit 0 is then written on the wire.
    /// </summary>
    public void SetQueueIndex(int value) {
      hasQueueIndex = true;
      queueIndex_ = value;
    }
    
    /// <summary>
    /// Returns the cached byte count when one exists (-1 marks not yet computed); otherwise it sums
    /// the encoded size of each flagged field and stores the result. For QueueIndex = 5 the result
    /// is 2: one tag byte for field 1 plus one varint byte for 5. A negative int32 is sign-extended
    /// to ten varint bytes, giving 11.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasQueueIndex) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, QueueIndex);
        }
        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Emits field 1 as a varint under tag 8 only when flagged; SerializedSize is called first,
    /// which puts the cached count in place.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasQueueIndex) {
        output.WriteInt32(1, QueueIndex);
      }
    }
    
    /// <summary>
    /// Casts _base to this type, so a different message type throws InvalidCastException, and
    /// assigns fields onto that object rather than onto this instance, returning the same object. A
    /// wire tag is the field number shifted left three bits OR'd with the wire type, so 8 is field
    /// 1 as a varint (1 &lt;&lt; 3 | 0). ReadTag returning 0 marks end of input and ends the loop.
    /// If field 1 appears twice, the later value overwrites the earlier one.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      LCLoginQueueIndex obj = (LCLoginQueueIndex)_base;
      while (true) {
      switch (input.ReadTag()) {
        case 0: 
        {
          return obj;
        }
        default: {
          break;
        }
        case 8: {
          obj.QueueIndex = input.ReadInt32();
          break;
        }
      }
    }
  }

    /// <summary>
    /// No field is required, so any instance, even an empty one, counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    /// <summary>
    /// Value that QueueIndex returns while HasQueueIndex is false.
    /// </summary>
    private int queueIndex_ = 0;
    /// <summary>
    /// -1 means the size has not been computed yet; every real encoded size is zero or more, so the
    /// sentinel cannot collide with a result.
    /// </summary>
    private int memoizedSerializedSize = -1;
  }
  
  /// <summary>
  /// Login reply holding an int64 account id, an int32 return code, an update URL string, a
  /// repeated list of LCRoleInfoRet entries on field 4, and further int32 values on fields 5 and 6.
  /// </summary>
  [global::System.Serializable]
  public class LCLoginRet : PacketDistributed {
    public const int accountIdFieldNumber = 1;
    private bool hasAccountId;
    public const int retCodeFieldNumber = 2;
    private bool hasRetCode;
    public const int updateURLFieldNumber = 3;
    private bool hasUpdateURL;
    /// <summary>
    /// Repeated field with no has-flag: presence is given by the list count, and an empty roleInfo_
    /// means nothing is written for field 4.
    /// </summary>
    public const int roleInfoFieldNumber = 4;
    public const int bNewRegistFieldNumber = 5;
    private bool hasBNewRegist;
    public const int numFieldNumber = 6;
    private bool hasNum;
    
    public bool HasAccountId {
      get { return hasAccountId; }
    }
    public long AccountId {
      get { return accountId_; }
      set { SetAccountId(value); }
    }
    public void SetAccountId(long value) {
      hasAccountId = true;
      accountId_ = value;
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
    
    public bool HasUpdateURL {
      get { return hasUpdateURL; }
    }
    public string UpdateURL {
      get { return updateURL_; }
      set { SetUpdateURL(value); }
    }
    public void SetUpdateURL(string value) {
      hasUpdateURL = true;
      updateURL_ = value;
    }
    
    /// <summary>
    /// Wraps roleInfo_ in a read-only view, so callers cannot add or remove entries through it;
    /// AddRoleInfo is the path for appending.
    /// </summary>
    public IList<global::selnero.message.LCRoleInfoRet> roleInfoList {
      get { return Lists.AsReadOnly<global::selnero.message.LCRoleInfoRet>(roleInfo_); }
    }
    public int roleInfoCount {
      get { return roleInfo_.Count; }
    }
    /// <summary>
    /// Indexes roleInfo_ directly; valid indexes run from 0 to roleInfoCount - 1.
    /// </summary>
    public global::selnero.message.LCRoleInfoRet GetRoleInfo(int index) {
      return roleInfo_[index];
    }
    /// <summary>
    /// Appends in call order, and WriteTo walks the list front to back, so wire order matches
    /// insertion order; adding the same entry twice stores and writes it twice.
    /// </summary>
    public void AddRoleInfo(global::selnero.message.LCRoleInfoRet value) {
      roleInfo_.Add(value);
    }
    
    public bool HasBNewRegist {
      get { return hasBNewRegist; }
    }
    public int BNewRegist {
      get { return bNewRegist_; }
      set { SetBNewRegist(value); }
    }
    public void SetBNewRegist(int value) {
      hasBNewRegist = true;
      bNewRegist_ = value;
    }
    
    public bool HasNum {
      get { return hasNum; }
    }
    public int Num {
      get { return num_; }
      set { SetNum(value); }
    }
    public void SetNum(int value) {
      hasNum = true;
      num_ = value;
    }
    
    /// <summary>
    /// Sums the flagged scalars plus, for each role entry, tag size + length-prefix size + the
    /// entry's own size, matching what WriteTo emits. An entry whose SerializedSize is 20 adds 1 +
    /// 1 + 20 = 22 bytes, since tag 34 and the length 20 each fit in one varint byte. A 10-byte
    /// UTF-8 UpdateURL adds 1 + 1 + 10 = 12.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasAccountId) {
          size += pb::CodedOutputStream.ComputeInt64Size(1, AccountId);
        }
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, RetCode);
        }
        if (HasUpdateURL) {
          size += pb::CodedOutputStream.ComputeStringSize(3, UpdateURL);
        }
        // Calling each entry's SerializedSize here also fills that entry's cache before WriteTo
        // reads it for the length prefix.
        foreach (global::selnero.message.LCRoleInfoRet element in roleInfoList) {
          int messageSize = element.SerializedSize();
          size += pb::CodedOutputStream.ComputeTagSize(4) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
        }
        if (HasBNewRegist) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, BNewRegist);
        }
        if (HasNum) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, Num);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasAccountId) {
        output.WriteInt64(1, AccountId);
      }
      if (HasRetCode) {
        output.WriteInt32(2, RetCode);
      }
      if (HasUpdateURL) {
        output.WriteString(3, UpdateURL);
      }
      {
        // Each role entry is framed as tag 34 (field 4, wire type 2 length-delimited), then its
        // byte length as a varint, then its body. The length written must equal the bytes
        // element.WriteTo produces, or a reader will split the stream at the wrong place.
        foreach (global::selnero.message.LCRoleInfoRet element in roleInfoList) {
          output.WriteTag(4, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint) element.SerializedSize());
          element.WriteTo(output);
        }
      }
      if (HasBNewRegist) {
        output.WriteInt32(5, BNewRegist);
      }
      if (HasNum) {
        output.WriteInt32(6, Num);
      }
    }
    
    /// <summary>
    /// Tags 8, 16, 26, 34, 40 and 48 are fields 1 to 6; 26 and 34 carry wire type 2 for the string
    /// and the submessage, and the rest are varints.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      LCLoginRet obj = (LCLoginRet)_base;
      while (true) {
      switch (input.ReadTag()) {
        case 0: 
        {
          return obj;
        }
        default: {
          break;
        }
        case 8: {
          obj.AccountId = input.ReadInt64();
          break;
        }
        case 16: {
          obj.RetCode = input.ReadInt32();
          break;
        }
        case 26: {
          obj.UpdateURL = input.ReadString();
          break;
        }
        case 34: {
          // A fresh LCRoleInfoRet is filled for each occurrence of field 4 and appended, so
          // entries accumulate across occurrences rather than replacing one another.
          global::selnero.message.LCRoleInfoRet subBuilder = new global::selnero.message.LCRoleInfoRet();
          input.ReadMessage(subBuilder);
          obj.AddRoleInfo(subBuilder);
          break;
        }
        case 40: {
          obj.BNewRegist = input.ReadInt32();
          break;
        }
        case 48: {
          obj.Num = input.ReadInt32();
          break;
        }
      }
    }
  }

    /// <summary>
    /// Valid only when every role entry reports initialized; with an empty list it returns true.
    /// </summary>
    public override bool IsInitialized() {
    foreach (global::selnero.message.LCRoleInfoRet element in roleInfoList) {
      if (!element.IsInitialized()) return false;
    }
      return true;
    }
    private long accountId_ = 0L;
    private int retCode_ = 0;
    private string updateURL_ = "";
    /// <summary>
    /// Backing store for the repeated role entries; roleInfoList exposes it read-only, and
    /// AddRoleInfo and MergeFrom append to it.
    /// </summary>
    private pb::Collections.PopsicleList<global::selnero.message.LCRoleInfoRet> roleInfo_ = new pb::Collections.PopsicleList<global::selnero.message.LCRoleInfoRet>();
    private int bNewRegist_ = 0;
    private int num_ = 0;
    private int memoizedSerializedSize = -1;
  }
  
  /// <summary>
  /// Single optional int32 count on field 1, encoded and decoded the same way as
  /// LCLoginQueueIndex's field.
  /// </summary>
  [global::System.Serializable]
  public class LCPushWaitLoginNumRet : PacketDistributed {
    public const int numFieldNumber = 1;
    private bool hasNum;
    
    public bool HasNum {
      get { return hasNum; }
    }
    public int Num {
      get { return num_; }
      set { SetNum(value); }
    }
    public void SetNum(int value) {
      hasNum = true;
      num_ = value;
    }
    
    /// <summary>
    /// Num = 300 gives 3 bytes: one tag byte plus two varint bytes, because 300 exceeds 127, the
    /// largest value that fits in one varint byte.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasNum) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, Num);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasNum) {
        output.WriteInt32(1, Num);
      }
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint; a later occurrence overwrites an earlier one, and an input
    /// without it leaves HasNum false.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      LCPushWaitLoginNumRet obj = (LCPushWaitLoginNumRet)_base;
      while (true) {
      switch (input.ReadTag()) {
        case 0: 
        {
          return obj;
        }
        default: {
          break;
        }
        case 8: {
          obj.Num = input.ReadInt32();
          break;
        }
      }
    }
  }

    public override bool IsInitialized() {
      return true;
    }
    private int num_ = 0;
    private int memoizedSerializedSize = -1;
  }
  
  /// <summary>
  /// One optional int32 return code on field 1; an unset code is left out of the output rather than
  /// sent as 0.
  /// </summary>
  [global::System.Serializable]
  public class LCRecoverRoleRet : PacketDistributed {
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
    
    /// <summary>
    /// An explicitly set RetCode of 0 still costs 2 bytes (tag 8 plus a zero varint), because the
    /// has-flag, not the value, decides inclusion.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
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
    
    /// <summary>
    /// Returns the object passed as _base with RetCode assigned from tag 8 when present.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      LCRecoverRoleRet obj = (LCRecoverRoleRet)_base;
      while (true) {
      switch (input.ReadTag()) {
        case 0: 
        {
          return obj;
        }
        default: {
          break;
        }
        case 8: {
          obj.RetCode = input.ReadInt32();
          break;
        }
      }
    }
  }

    public override bool IsInitialized() {
      return true;
    }
    private int retCode_ = 0;
    private int memoizedSerializedSize = -1;
  }
  
  /// <summary>
  /// Per-role summary with fifteen optional fields: twelve int32 values, a string on field 3, and
  /// two int64 values on fields 14 and 15.
  /// </summary>
  [global::System.Serializable]
  public class LCRoleInfoRet : PacketDistributed {
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    public const int roleIndexFieldNumber = 2;
    private bool hasRoleIndex;
    public const int roleNameFieldNumber = 3;
    private bool hasRoleName;
    public const int roleLevelFieldNumber = 4;
    private bool hasRoleLevel;
    public const int careerIdFieldNumber = 5;
    private bool hasCareerId;
    public const int sexIdFieldNumber = 6;
    private bool hasSexId;
    public const int weaponIdFieldNumber = 7;
    private bool hasWeaponId;
    public const int weaponStarLevelFieldNumber = 8;
    private bool hasWeaponStarLevel;
    public const int clothesIdFieldNumber = 9;
    private bool hasClothesId;
    public const int wingIdFieldNumber = 10;
    private bool hasWingId;
    public const int fabaoIdFieldNumber = 11;
    private bool hasFabaoId;
    public const int fashionIdFieldNumber = 12;
    private bool hasFashionId;
    /// <summary>
    /// LastLoginTime is int32 while DeleteRoleTime and CreateRoleTime are int64; changing a field's
    /// width means changing its Compute, Write and Read calls together.
    /// </summary>
    public const int lastLoginTimeFieldNumber = 13;
    private bool hasLastLoginTime;
    public const int deleteRoleTimeFieldNumber = 14;
    private bool hasDeleteRoleTime;
    public const int createRoleTimeFieldNumber = 15;
    private bool hasCreateRoleTime;
    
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
    
    public bool HasRoleIndex {
      get { return hasRoleIndex; }
    }
    public int RoleIndex {
      get { return roleIndex_; }
      set { SetRoleIndex(value); }
    }
    public void SetRoleIndex(int value) {
      hasRoleIndex = true;
      roleIndex_ = value;
    }
    
    public bool HasRoleName {
      get { return hasRoleName; }
    }
    public string RoleName {
      get { return roleName_; }
      set { SetRoleName(value); }
    }
    public void SetRoleName(string value) {
      hasRoleName = true;
      roleName_ = value;
    }
    
    public bool HasRoleLevel {
      get { return hasRoleLevel; }
    }
    public int RoleLevel {
      get { return roleLevel_; }
      set { SetRoleLevel(value); }
    }
    public void SetRoleLevel(int value) {
      hasRoleLevel = true;
      roleLevel_ = value;
    }
    
    public bool HasCareerId {
      get { return hasCareerId; }
    }
    public int CareerId {
      get { return careerId_; }
      set { SetCareerId(value); }
    }
    public void SetCareerId(int value) {
      hasCareerId = true;
      careerId_ = value;
    }
    
    public bool HasSexId {
      get { return hasSexId; }
    }
    public int SexId {
      get { return sexId_; }
      set { SetSexId(value); }
    }
    public void SetSexId(int value) {
      hasSexId = true;
      sexId_ = value;
    }
    
    public bool HasWeaponId {
      get { return hasWeaponId; }
    }
    public int WeaponId {
      get { return weaponId_; }
      set { SetWeaponId(value); }
    }
    public void SetWeaponId(int value) {
      hasWeaponId = true;
      weaponId_ = value;
    }
    
    public bool HasWeaponStarLevel {
      get { return hasWeaponStarLevel; }
    }
    public int WeaponStarLevel {
      get { return weaponStarLevel_; }
      set { SetWeaponStarLevel(value); }
    }
    public void SetWeaponStarLevel(int value) {
      hasWeaponStarLevel = true;
      weaponStarLevel_ = value;
    }
    
    public bool HasClothesId {
      get { return hasClothesId; }
    }
    public int ClothesId {
      get { return clothesId_; }
      set { SetClothesId(value); }
    }
    public void SetClothesId(int value) {
      hasClothesId = true;
      clothesId_ = value;
    }
    
    public bool HasWingId {
      get { return hasWingId; }
    }
    public int WingId {
      get { return wingId_; }
      set { SetWingId(value); }
    }
    public void SetWingId(int value) {
      hasWingId = true;
      wingId_ = value;
    }
    
    public bool HasFabaoId {
      get { return hasFabaoId; }
    }
    public int FabaoId {
      get { return fabaoId_; }
      set { SetFabaoId(value); }
    }
    public void SetFabaoId(int value) {
      hasFabaoId = true;
      fabaoId_ = value;
    }
    
    public bool HasFashionId {
      get { return hasFashionId; }
    }
    public int FashionId {
      get { return fashionId_; }
      set { SetFashionId(value); }
    }
    public void SetFashionId(int value) {
      hasFashionId = true;
      fashionId_ = value;
    }
    
    public bool HasLastLoginTime {
      get { return hasLastLoginTime; }
    }
    public int LastLoginTime {
      get { return lastLoginTime_; }
      set { SetLastLoginTime(value); }
    }
    public void SetLastLoginTime(int value) {
      hasLastLoginTime = true;
      lastLoginTime_ = value;
    }
    
    public bool HasDeleteRoleTime {
      get { return hasDeleteRoleTime; }
    }
    public long DeleteRoleTime {
      get { return deleteRoleTime_; }
      set { SetDeleteRoleTime(value); }
    }
    public void SetDeleteRoleTime(long value) {
      hasDeleteRoleTime = true;
      deleteRoleTime_ = value;
    }
    
    public bool HasCreateRoleTime {
      get { return hasCreateRoleTime; }
    }
    public long CreateRoleTime {
      get { return createRoleTime_; }
      set { SetCreateRoleTime(value); }
    }
    public void SetCreateRoleTime(long value) {
      hasCreateRoleTime = true;
      createRoleTime_ = value;
    }
    
    /// <summary>
    /// Fields 1 to 9 are sized with literal numbers and 10 to 15 with the named constants, and both
    /// sets match the constants declared above. A change to any field number must be made here, in
    /// WriteTo and in the MergeFrom tag. Every field number is 15 or below, so each tag takes one
    /// byte.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasPlayerId) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
        }
        if (HasRoleIndex) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, RoleIndex);
        }
        if (HasRoleName) {
          // The string costs its tag, a varint length and its UTF-8 bytes, so a RoleName of "abc"
          // adds 1 + 1 + 3 = 5.
          size += pb::CodedOutputStream.ComputeStringSize(3, RoleName);
        }
        if (HasRoleLevel) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, RoleLevel);
        }
        if (HasCareerId) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, CareerId);
        }
        if (HasSexId) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, SexId);
        }
        if (HasWeaponId) {
          size += pb::CodedOutputStream.ComputeInt32Size(7, WeaponId);
        }
        if (HasWeaponStarLevel) {
          size += pb::CodedOutputStream.ComputeInt32Size(8, WeaponStarLevel);
        }
        if (HasClothesId) {
          size += pb::CodedOutputStream.ComputeInt32Size(9, ClothesId);
        }
        if (HasWingId) {
          size += pb::CodedOutputStream.ComputeInt32Size(wingIdFieldNumber, WingId);
        }
        if (HasFabaoId) {
          size += pb::CodedOutputStream.ComputeInt32Size(fabaoIdFieldNumber, FabaoId);
        }
        if (HasFashionId) {
          size += pb::CodedOutputStream.ComputeInt32Size(fashionIdFieldNumber, FashionId);
        }
        if (HasLastLoginTime) {
          size += pb::CodedOutputStream.ComputeInt32Size(lastLoginTimeFieldNumber, LastLoginTime);
        }
        // Int64 values take up to ten varint bytes; an explicitly set DeleteRoleTime of 0 adds 2.
        if (HasDeleteRoleTime) {
          size += pb::CodedOutputStream.ComputeInt64Size(deleteRoleTimeFieldNumber, DeleteRoleTime);
        }
        if (HasCreateRoleTime) {
          size += pb::CodedOutputStream.ComputeInt64Size(createRoleTimeFieldNumber, CreateRoleTime);
        }
        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Writes the flagged fields in field-number order. The bytes must total what SerializedSize
    /// returns, because LCLoginRet writes that count as this entry's length prefix before calling
    /// here.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasRoleIndex) {
        output.WriteInt32(2, RoleIndex);
      }
      if (HasRoleName) {
        output.WriteString(3, RoleName);
      }
      if (HasRoleLevel) {
        output.WriteInt32(4, RoleLevel);
      }
      if (HasCareerId) {
        output.WriteInt32(5, CareerId);
      }
      if (HasSexId) {
        output.WriteInt32(6, SexId);
      }
      if (HasWeaponId) {
        output.WriteInt32(7, WeaponId);
      }
      if (HasWeaponStarLevel) {
        output.WriteInt32(8, WeaponStarLevel);
      }
      if (HasClothesId) {
        output.WriteInt32(9, ClothesId);
      }
      if (HasWingId) {
        output.WriteInt32(wingIdFieldNumber, WingId);
      }
      if (HasFabaoId) {
        output.WriteInt32(fabaoIdFieldNumber, FabaoId);
      }
      if (HasFashionId) {
        output.WriteInt32(fashionIdFieldNumber, FashionId);
      }
      if (HasLastLoginTime) {
        output.WriteInt32(lastLoginTimeFieldNumber, LastLoginTime);
      }
      if (HasDeleteRoleTime) {
        output.WriteInt64(deleteRoleTimeFieldNumber, DeleteRoleTime);
      }
      if (HasCreateRoleTime) {
        output.WriteInt64(createRoleTimeFieldNumber, CreateRoleTime);
      }
    }
    
    /// <summary>
    /// Tags are the field number times 8 for these varint fields, from 8 for PlayerId up to 120 for
    /// CreateRoleTime. The exception is 26, RoleName on field 3 with wire type 2 (3 × 8 + 2).
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      LCRoleInfoRet obj = (LCRoleInfoRet)_base;
      while (true) {
      switch (input.ReadTag()) {
        case 0: 
        {
          return obj;
        }
        default: {
          break;
        }
        case 8: {
          obj.PlayerId = input.ReadInt32();
          break;
        }
        case 16: {
          obj.RoleIndex = input.ReadInt32();
          break;
        }
        case 26: {
          obj.RoleName = input.ReadString();
          break;
        }
        case 32: {
          obj.RoleLevel = input.ReadInt32();
          break;
        }
        case 40: {
          obj.CareerId = input.ReadInt32();
          break;
        }
        case 48: {
          obj.SexId = input.ReadInt32();
          break;
        }
        case 56: {
          obj.WeaponId = input.ReadInt32();
          break;
        }
        case 64: {
          obj.WeaponStarLevel = input.ReadInt32();
          break;
        }
        case 72: {
          obj.ClothesId = input.ReadInt32();
          break;
        }
        case 80: {
          obj.WingId = input.ReadInt32();
          break;
        }
        case 88: {
          obj.FabaoId = input.ReadInt32();
          break;
        }
        case 96: {
          obj.FashionId = input.ReadInt32();
          break;
        }
        case 104: {
          obj.LastLoginTime = input.ReadInt32();
          break;
        }
        // Tags 112 and 120 read int64 to match the WriteInt64 calls for fields 14 and 15; reading
        // them as int32 would truncate large values.
        case 112: {
          obj.DeleteRoleTime = input.ReadInt64();
          break;
        }
        case 120: {
          obj.CreateRoleTime = input.ReadInt64();
          break;
        }
      }
    }
  }

    /// <summary>
    /// No required fields, so this returns true, and that is what LCLoginRet.IsInitialized receives
    /// for each entry.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    private int playerId_ = 0;
    private int roleIndex_ = 0;
    private string roleName_ = "";
    private int roleLevel_ = 0;
    private int careerId_ = 0;
    private int sexId_ = 0;
    private int weaponId_ = 0;
    private int weaponStarLevel_ = 0;
    private int clothesId_ = 0;
    private int wingId_ = 0;
    private int fabaoId_ = 0;
    private int fashionId_ = 0;
    private int lastLoginTime_ = 0;
    private long deleteRoleTime_ = 0L;
    private long createRoleTime_ = 0L;
    /// <summary>
    /// Once set, the cached size is returned on every later SerializedSize call without
    /// recomputation.
    /// </summary>
    private int memoizedSerializedSize = -1;
  }
  
  /// <summary>
  /// Has no fields, so it always encodes to zero bytes.
  /// </summary>
  [global::System.Serializable]
  public class CGDeleteAllMail : PacketDistributed {
    
    /// <summary>
    /// With no fields to count, the computed and cached size is 0.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
    }
    
    /// <summary>
    /// Loops on ReadTag until it returns 0, then returns the cast object with nothing assigned.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGDeleteAllMail obj = (CGDeleteAllMail)_base;
      while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: 
        {
          return obj;
        }
        default: {
          break;
        }
      }
    }
  }

    public override bool IsInitialized() {
      return true;
    }
    private int memoizedSerializedSize = -1;
  }
  
  /// <summary>
  /// Carries one optional int64 Guid on field 1.
  /// </summary>
  [global::System.Serializable]
  public class CGDeleteMail : PacketDistributed {
    public const int guidFieldNumber = 1;
    private bool hasGuid;
    
    public bool HasGuid {
      get { return hasGuid; }
    }
    public long Guid {
      get { return guid_; }
      set { SetGuid(value); }
    }
    public void SetGuid(long value) {
      hasGuid = true;
      guid_ = value;
    }
    
    /// <summary>
    /// A Guid of 1 gives 2 bytes; a negative Guid takes ten varint bytes plus the tag, 11 in all.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasGuid) {
          size += pb::CodedOutputStream.ComputeInt64Size(1, Guid);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGuid) {
        output.WriteInt64(1, Guid);
      }
    }
    
    /// <summary>
    /// Tag 8 reads field 1 as an int64 varint into Guid on the object passed as _base.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGDeleteMail obj = (CGDeleteMail)_base;
      while (true) {
      switch (input.ReadTag()) {
        case 0: 
        {
          return obj;
        }
        default: {
          break;
        }
        case 8: {
          obj.Guid = input.ReadInt64();
          break;
        }
      }
    }
  }

    public override bool IsInitialized() {
      return true;
    }
    private long guid_ = 0L;
    private int memoizedSerializedSize = -1;
  }
  
  /// <summary>
  /// Two optional int32 fields, MailType on field 1 and CurrPage on field 2; either can be sent
  /// without the other.
  /// </summary>
  [global::System.Serializable]
  public class CGGetListMails : PacketDistributed {
    public const int mailTypeFieldNumber = 1;
    private bool hasMailType;
    public const int currPageFieldNumber = 2;
    private bool hasCurrPage;
    
    public bool HasMailType {
      get { return hasMailType; }
    }
    public int MailType {
      get { return mailType_; }
      set { SetMailType(value); }
    }
    public void SetMailType(int value) {
      hasMailType = true;
      mailType_ = value;
    }
    
    public bool HasCurrPage {
      get { return hasCurrPage; }
    }
    public int CurrPage {
      get { return currPage_; }
      set { SetCurrPage(value); }
    }
    public void SetCurrPage(int value) {
      hasCurrPage = true;
      currPage_ = value;
    }
    
    /// <summary>
    /// With MailType = 1 and CurrPage = 2 both set, the size is 4, two bytes per field; with only
    /// CurrPage set, it is 2.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasMailType) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, MailType);
        }
        if (HasCurrPage) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, CurrPage);
        }
        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// MailType goes out before CurrPage, following field-number order, and each field appears only
    /// when its flag is set.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasMailType) {
        output.WriteInt32(1, MailType);
      }
      if (HasCurrPage) {
        output.WriteInt32(2, CurrPage);
      }
    }
    
    /// <summary>
    /// Tag 8 maps to MailType, and 16 maps to CurrPage (2 &lt;&lt; 3 with varint wire type 0).
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGGetListMails obj = (CGGetListMails)_base;
      while (true) {
      switch (input.ReadTag()) {
        case 0: 
        {
          return obj;
        }
        default: {
          break;
        }
        case 8: {
          obj.MailType = input.ReadInt32();
          break;
        }
        case 16: {
          obj.CurrPage = input.ReadInt32();
          break;
        }
      }
    }
  }

    public override bool IsInitialized() {
      return true;
    }
    private int mailType_ = 0;
    private int currPage_ = 0;
    private int memoizedSerializedSize = -1;
  }
  
  /// <summary>
  /// Same layout as CGDeleteMail: one optional int64 Guid on field 1, sized, written and read the
  /// same way.
  /// </summary>
  [global::System.Serializable]
  public class CGReadMail : PacketDistributed {
    public const int guidFieldNumber = 1;
    private bool hasGuid;
    
    public bool HasGuid {
      get { return hasGuid; }
    }
    public long Guid {
      get { return guid_; }
      set { SetGuid(value); }
    }
    public void SetGuid(long value) {
      hasGuid = true;
      guid_ = value;
    }
    
    /// <summary>
    /// Sizes Guid as an int64 varint under one tag byte; an unset Guid leaves the size at 0.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasGuid) {
          size += pb::CodedOutputStream.ComputeInt64Size(1, Guid);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGuid) {
        output.WriteInt64(1, Guid);
      }
    }
    
    /// <summary>
    /// Returns the object passed as _base, with Guid filled from tag 8 when present; an input with
    /// no fields leaves HasGuid false.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGReadMail obj = (CGReadMail)_base;
      while (true) {
      switch (input.ReadTag()) {
        case 0: 
        {
          return obj;
        }
        default: {
          break;
        }
        case 8: {
          obj.Guid = input.ReadInt64();
          break;
        }
      }
    }
  }

    public override bool IsInitialized() {
      return true;
    }
    private long guid_ = 0L;
    private int memoizedSerializedSize = -1;
  }
  #endregion
}
