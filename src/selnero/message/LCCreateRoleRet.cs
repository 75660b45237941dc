/*
 * Holds nine optional fields (five 32-bit integers, two 64-bit integers and two strings), each
 * with a presence flag that only its setter raises. SerializedSize adds up the encoded size of the
 * flagged fields and caches it, and WriteTo writes those fields in order 1 to 9. MergeFrom fills a
 * supplied instance from the tags it reads until the input ends. Fields never set are absent from
 * the encoding, so a reader sees their default 0 or "" and a false Has flag.
 */
using selnero.message;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class LCCreateRoleRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get {
        return this.hasRetCode;
      }
    }
    /// <summary>
    /// Starts at 0; HasRetCode separates a RetCode explicitly set to 0 from one never set.
    /// </summary>
    private int retCode_ = 0;
    public int RetCode {
      get {
        return this.retCode_;
      }
      set {
        SetRetCode(value);
      }
    }
    public void SetRetCode(int value) {
      this.hasRetCode = true;
      this.retCode_ = value;
    }

    public const int playerIdFieldNumber = 2;
    private bool hasPlayerId;
    public bool HasPlayerId {
      get {
        return this.hasPlayerId;
      }
    }
    private int playerId_ = 0;
    public int PlayerId {
      get {
        return this.playerId_;
      }
      set {
        SetPlayerId(value);
      }
    }
    public void SetPlayerId(int value) {
      this.hasPlayerId = true;
      this.playerId_ = value;
    }

    public const int roleGuidFieldNumber = 3;
    private bool hasRoleGuid;
    public bool HasRoleGuid {
      get {
        return this.hasRoleGuid;
      }
    }
    /// <summary>
    /// This 64-bit value is written with the Int64 helpers as field 3.
    /// </summary>
    private long roleGuid_ = 0L;
    public long RoleGuid {
      get {
        return this.roleGuid_;
      }
      set {
        SetRoleGuid(value);
      }
    }
    public void SetRoleGuid(long value) {
      this.hasRoleGuid = true;
      this.roleGuid_ = value;
    }

    public const int roleNameFieldNumber = 4;
    private bool hasRoleName;
    public bool HasRoleName {
      get {
        return this.hasRoleName;
      }
    }
    private string roleName_ = "";
    public string RoleName {
      get {
        return this.roleName_;
      }
      set {
        SetRoleName(value);
      }
    }
    public void SetRoleName(string value) {
      this.hasRoleName = true;
      this.roleName_ = value;
    }

    public const int createRoleTimeFieldNumber = 5;
    private bool hasCreateRoleTime;
    public bool HasCreateRoleTime {
      get {
        return this.hasCreateRoleTime;
      }
    }
    /// <summary>
    /// Also 64-bit and encoded as field 5; any long is stored as given, without conversion.
    /// </summary>
    private long createRoleTime_ = 0L;
    public long CreateRoleTime {
      get {
        return this.createRoleTime_;
      }
      set {
        SetCreateRoleTime(value);
      }
    }
    public void SetCreateRoleTime(long value) {
      this.hasCreateRoleTime = true;
      this.createRoleTime_ = value;
    }

    public const int roleLevelFieldNumber = 6;
    private bool hasRoleLevel;
    public bool HasRoleLevel {
      get {
        return this.hasRoleLevel;
      }
    }
    private int roleLevel_ = 0;
    public int RoleLevel {
      get {
        return this.roleLevel_;
      }
      set {
        SetRoleLevel(value);
      }
    }
    public void SetRoleLevel(int value) {
      this.hasRoleLevel = true;
      this.roleLevel_ = value;
    }

    public const int bankMoneyFieldNumber = 7;
    private bool hasBankMoney;
    public bool HasBankMoney {
      get {
        return this.hasBankMoney;
      }
    }
    private int bankMoney_ = 0;
    public int BankMoney {
      get {
        return this.bankMoney_;
      }
      set {
        SetBankMoney(value);
      }
    }
    public void SetBankMoney(int value) {
      this.hasBankMoney = true;
      this.bankMoney_ = value;
    }

    public const int vipLevelFieldNumber = 8;
    private bool hasVipLevel;
    public bool HasVipLevel {
      get {
        return this.hasVipLevel;
      }
    }
    private int vipLevel_ = 0;
    public int VipLevel {
      get {
        return this.vipLevel_;
      }
      set {
        SetVipLevel(value);
      }
    }
    public void SetVipLevel(int value) {
      this.hasVipLevel = true;
      this.vipLevel_ = value;
    }

    public const int gangNameFieldNumber = 9;
    private bool hasGangName;
    public bool HasGangName {
      get {
        return this.hasGangName;
      }
    }
    private string gangName_ = "";
    public string GangName {
      get {
        return this.gangName_;
      }
      set {
        SetGangName(value);
      }
    }
    public void SetGangName(string value) {
      this.hasGangName = true;
      this.gangName_ = value;
    }

    /// <summary>
    /// -1 means no size has been computed; it is replaced by the first computed total.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // Later calls return the cached total without reading the fields.
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerId);
      }
      if (HasRoleGuid) {
        // A varint carries 7 bits per byte, so RoleGuid 2^40 (41 significant bits) needs 6 bytes
        // plus the tag, 7 in all.
        size += pb::CodedOutputStream.ComputeInt64Size(3, RoleGuid);
      }
      if (HasRoleName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, RoleName);
      }
      if (HasCreateRoleTime) {
        size += pb::CodedOutputStream.ComputeInt64Size(5, CreateRoleTime);
      }
      if (HasRoleLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, RoleLevel);
      }
      if (HasBankMoney) {
        // As with every Int32 field, a negative BankMoney is sign-extended to 10 bytes, so -1 adds
        // 11.
        size += pb::CodedOutputStream.ComputeInt32Size(7, BankMoney);
      }
      if (HasVipLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, VipLevel);
      }
      if (HasGangName) {
        // String cost is tag, length and UTF-8 bytes, so a name in a multi-byte script is counted
        // by its UTF-8 bytes, not its characters.
        size += pb::CodedOutputStream.ComputeStringSize(9, GangName);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the size cache before any field is written.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasPlayerId) {
        output.WriteInt32(2, PlayerId);
      }
      if (HasRoleGuid) {
        output.WriteInt64(3, RoleGuid);
      }
      if (HasRoleName) {
        output.WriteString(4, RoleName);
      }
      if (HasCreateRoleTime) {
        output.WriteInt64(5, CreateRoleTime);
      }
      if (HasRoleLevel) {
        output.WriteInt32(6, RoleLevel);
      }
      if (HasBankMoney) {
        output.WriteInt32(7, BankMoney);
      }
      if (HasVipLevel) {
        output.WriteInt32(8, VipLevel);
      }
      if (HasGangName) {
        output.WriteString(9, GangName);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      LCCreateRoleRet _this = (LCCreateRoleRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags are field * 8 + wire type: 8, 16, 24, 40, 48, 56 and 64 are varint fields 1, 2, 3,
        // 5, 6, 7 and 8, while 34 and 74 are the strings in fields 4 and 9.
        switch (tag) {
          // ReadTag returns 0 at end of input, which ends the loop and returns the instance.
          case 0: {
            return _this;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this.PlayerId = input.ReadInt32();
            break;
          }
          case 24: {
            // ReadInt64 pairs with the WriteInt64 call for field 3, so the full 64-bit value is
            // kept.
            _this.RoleGuid = input.ReadInt64();
            break;
          }
          case 34: {
            _this.RoleName = input.ReadString();
            break;
          }
          case 40: {
            _this.CreateRoleTime = input.ReadInt64();
            break;
          }
          case 48: {
            _this.RoleLevel = input.ReadInt32();
            break;
          }
          case 56: {
            _this.BankMoney = input.ReadInt32();
            break;
          }
          case 64: {
            _this.VipLevel = input.ReadInt32();
            break;
          }
          case 74: {
            _this.GangName = input.ReadString();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // No field is required, so this returns true whatever is set.
      return true;
    }
  }
  
  #endregion
}
