/*
 * Holds twelve optional fields (seven strings, four 32-bit integers and one 64-bit integer), each
 * tracked by a presence flag that its setter raises. SerializedSize sums the encoded size of the
 * present fields once and caches it. WriteTo writes them in field-number order 1 through 12, and
 * MergeFrom decodes tags into the given instance until the input runs out. Fields 10 to 12 are
 * addressed through their FieldNumber constants rather than literals, and these resolve to the
 * same numbers.
 */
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
  public class CLLogin : PacketDistributed {
    #region Fields
    public const int midFieldNumber = 1;
    /// <summary>
    /// hasMid only becomes true through SetMid or the Mid setter; nothing here resets it, so a
    /// field once set stays part of the encoding.
    /// </summary>
    private bool hasMid;
    public bool HasMid {
      get {
        return this.hasMid;
      }
    }
    /// <summary>
    /// Strings start empty rather than null, so reading an unset field gives "" and HasMid
    /// distinguishes "never set" from "set to empty".
    /// </summary>
    private string mid_ = "";
    public string Mid {
      get {
        return this.mid_;
      }
      set {
        SetMid(value);
      }
    }
    public void SetMid(string value) {
      this.hasMid = true;
      this.mid_ = value;
    }

    public const int versionFieldNumber = 2;
    private bool hasVersion;
    public bool HasVersion {
      get {
        return this.hasVersion;
      }
    }
    private string version_ = "";
    public string Version {
      get {
        return this.version_;
      }
      set {
        SetVersion(value);
      }
    }
    public void SetVersion(string value) {
      this.hasVersion = true;
      this.version_ = value;
    }

    public const int accountIdFieldNumber = 3;
    private bool hasAccountId;
    public bool HasAccountId {
      get {
        return this.hasAccountId;
      }
    }
    /// <summary>
    /// AccountId is the only 64-bit field and is encoded with the Int64 varint helpers.
    /// </summary>
    private long accountId_ = 0L;
    public long AccountId {
      get {
        return this.accountId_;
      }
      set {
        SetAccountId(value);
      }
    }
    public void SetAccountId(long value) {
      this.hasAccountId = true;
      this.accountId_ = value;
    }

    public const int channelIdFieldNumber = 4;
    private bool hasChannelId;
    public bool HasChannelId {
      get {
        return this.hasChannelId;
      }
    }
    private int channelId_ = 0;
    public int ChannelId {
      get {
        return this.channelId_;
      }
      set {
        SetChannelId(value);
      }
    }
    public void SetChannelId(int value) {
      this.hasChannelId = true;
      this.channelId_ = value;
    }

    public const int prisonBreakFieldNumber = 5;
    private bool hasPrisonBreak;
    public bool HasPrisonBreak {
      get {
        return this.hasPrisonBreak;
      }
    }
    private string prisonBreak_ = "";
    public string PrisonBreak {
      get {
        return this.prisonBreak_;
      }
      set {
        SetPrisonBreak(value);
      }
    }
    public void SetPrisonBreak(string value) {
      this.hasPrisonBreak = true;
      this.prisonBreak_ = value;
    }

    public const int loginTypeFieldNumber = 6;
    private bool hasLoginType;
    public bool HasLoginType {
      get {
        return this.hasLoginType;
      }
    }
    private int loginType_ = 0;
    public int LoginType {
      get {
        return this.loginType_;
      }
      set {
        SetLoginType(value);
      }
    }
    public void SetLoginType(int value) {
      this.hasLoginType = true;
      this.loginType_ = value;
    }

    public const int channelJsonFieldNumber = 7;
    private bool hasChannelJson;
    public bool HasChannelJson {
      get {
        return this.hasChannelJson;
      }
    }
    private string channelJson_ = "";
    public string ChannelJson {
      get {
        return this.channelJson_;
      }
      set {
        SetChannelJson(value);
      }
    }
    public void SetChannelJson(string value) {
      this.hasChannelJson = true;
      this.channelJson_ = value;
    }

    public const int deviceIdFieldNumber = 8;
    private bool hasDeviceId;
    public bool HasDeviceId {
      get {
        return this.hasDeviceId;
      }
    }
    private string deviceId_ = "";
    public string DeviceId {
      get {
        return this.deviceId_;
      }
      set {
        SetDeviceId(value);
      }
    }
    public void SetDeviceId(string value) {
      this.hasDeviceId = true;
      this.deviceId_ = value;
    }

    public const int switchRoleFieldNumber = 9;
    private bool hasSwitchRole;
    public bool HasSwitchRole {
      get {
        return this.hasSwitchRole;
      }
    }
    private int switchRole_ = 0;
    public int SwitchRole {
      get {
        return this.switchRole_;
      }
      set {
        SetSwitchRole(value);
      }
    }
    public void SetSwitchRole(int value) {
      this.hasSwitchRole = true;
      this.switchRole_ = value;
    }

    public const int deviceModelFieldNumber = 10;
    private bool hasDeviceModel;
    public bool HasDeviceModel {
      get {
        return this.hasDeviceModel;
      }
    }
    private string deviceModel_ = "";
    public string DeviceModel {
      get {
        return this.deviceModel_;
      }
      set {
        SetDeviceModel(value);
      }
    }
    public void SetDeviceModel(string value) {
      this.hasDeviceModel = true;
      this.deviceModel_ = value;
    }

    public const int appIdFieldNumber = 11;
    private bool hasAppId;
    public bool HasAppId {
      get {
        return this.hasAppId;
      }
    }
    private string appId_ = "";
    public string AppId {
      get {
        return this.appId_;
      }
      set {
        SetAppId(value);
      }
    }
    public void SetAppId(string value) {
      this.hasAppId = true;
      this.appId_ = value;
    }

    public const int worldIdFieldNumber = 12;
    private bool hasWorldId;
    public bool HasWorldId {
      get {
        return this.hasWorldId;
      }
    }
    private int worldId_ = 0;
    public int WorldId {
      get {
        return this.worldId_;
      }
      set {
        SetWorldId(value);
      }
    }
    public void SetWorldId(int value) {
      this.hasWorldId = true;
      this.worldId_ = value;
    }

    /// <summary>
    /// -1 marks a size that has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // Every call after the first returns the stored total straight away.
      if (size != -1) return size;

      size = 0;
      if (HasMid) {
        // A string field costs tag, length prefix and UTF-8 bytes; for example, a 4-character
        // ASCII Mid adds 1 + 1 + 4 = 6 bytes.
        size += pb::CodedOutputStream.ComputeStringSize(1, Mid);
      }
      if (HasVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(2, Version);
      }
      if (HasAccountId) {
        // A varint carries 7 bits per byte, so AccountId 1000 needs 2 bytes plus the tag, 3 in
        // all.
        size += pb::CodedOutputStream.ComputeInt64Size(3, AccountId);
      }
      if (HasChannelId) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ChannelId);
      }
      if (HasPrisonBreak) {
        size += pb::CodedOutputStream.ComputeStringSize(5, PrisonBreak);
      }
      if (HasLoginType) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, LoginType);
      }
      if (HasChannelJson) {
        size += pb::CodedOutputStream.ComputeStringSize(7, ChannelJson);
      }
      if (HasDeviceId) {
        size += pb::CodedOutputStream.ComputeStringSize(8, DeviceId);
      }
      if (HasSwitchRole) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, SwitchRole);
      }
      if (HasDeviceModel) {
        // deviceModelFieldNumber is 10, and its tag (10 * 8 + 2 = 82) still fits in one byte, as
        // do the tags of fields 11 and 12.
        size += pb::CodedOutputStream.ComputeStringSize(deviceModelFieldNumber, DeviceModel);
      }
      if (HasAppId) {
        size += pb::CodedOutputStream.ComputeStringSize(appIdFieldNumber, AppId);
      }
      if (HasWorldId) {
        size += pb::CodedOutputStream.ComputeInt32Size(worldIdFieldNumber, WorldId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Calling SerializedSize here fills the size cache before any field is written.
      int size = SerializedSize();
      if (HasMid) {
        // Fields are written in the same order and under the same numbers that SerializedSize
        // counted, so the byte total matches what is written.
        output.WriteString(1, Mid);
      }
      if (HasVersion) {
        output.WriteString(2, Version);
      }
      if (HasAccountId) {
        output.WriteInt64(3, AccountId);
      }
      if (HasChannelId) {
        output.WriteInt32(4, ChannelId);
      }
      if (HasPrisonBreak) {
        output.WriteString(5, PrisonBreak);
      }
      if (HasLoginType) {
        output.WriteInt32(6, LoginType);
      }
      if (HasChannelJson) {
        output.WriteString(7, ChannelJson);
      }
      if (HasDeviceId) {
        output.WriteString(8, DeviceId);
      }
      if (HasSwitchRole) {
        output.WriteInt32(9, SwitchRole);
      }
      if (HasDeviceModel) {
        output.WriteString(deviceModelFieldNumber, DeviceModel);
      }
      if (HasAppId) {
        output.WriteString(appIdFieldNumber, AppId);
      }
      if (HasWorldId) {
        output.WriteInt32(worldIdFieldNumber, WorldId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CLLogin _this = (CLLogin)_base;
      while (true) {
        // Tags encode field number * 8 + wire type: strings use type 2 (10, 18, 42, 58, 66, 82,
        // 90) and integers use type 0 (24, 32, 48, 72, 96).
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag returns 0 when input ends, and the instance is then returned with all decoded
          // fields applied.
          case 0: {
            return _this;
          }
          case 10: {
            _this.Mid = input.ReadString();
            break;
          }
          case 18: {
            _this.Version = input.ReadString();
            break;
          }
          case 24: {
            // The 64-bit reader matches the Int64 encoding used for field 3 in WriteTo.
            _this.AccountId = input.ReadInt64();
            break;
          }
          case 32: {
            _this.ChannelId = input.ReadInt32();
            break;
          }
          case 42: {
            _this.PrisonBreak = input.ReadString();
            break;
          }
          case 48: {
            _this.LoginType = input.ReadInt32();
            break;
          }
          case 58: {
            _this.ChannelJson = input.ReadString();
            break;
          }
          case 66: {
            _this.DeviceId = input.ReadString();
            break;
          }
          case 72: {
            _this.SwitchRole = input.ReadInt32();
            break;
          }
          case 82: {
            _this.DeviceModel = input.ReadString();
            break;
          }
          case 90: {
            _this.AppId = input.ReadString();
            break;
          }
          case 96: {
            // Tag 96 is 12 * 8 + 0, which is field 12 as a varint; assigning via WorldId also sets
            // HasWorldId.
            _this.WorldId = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // There are no required fields, so an instance with nothing set is still reported as
      // initialized.
      return true;
    }
  }
  
  #endregion
}
