/*
 * Stores one string and three 32-bit integers as optional protocol buffer fields 1 to 4, each with
 * a presence flag that its setter raises. Only fields whose flag is set are counted by
 * SerializedSize, written by WriteTo and therefore sent. SerializedSize caches its total, WriteTo
 * writes fields in ascending number, and MergeFrom decodes tags into an existing instance until
 * the input ends.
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
  public class CLCreateRole : PacketDistributed {
    #region Fields
    public const int roleIndexFieldNumber = 1;
    /// <summary>
    /// The flag, not the value, decides inclusion: a RoleIndex set to 0 is still written, while an
    /// untouched one is left out.
    /// </summary>
    private bool hasRoleIndex;
    public bool HasRoleIndex {
      get {
        return this.hasRoleIndex;
      }
    }
    private int roleIndex_ = 0;
    public int RoleIndex {
      get {
        return this.roleIndex_;
      }
      set {
        SetRoleIndex(value);
      }
    }
    public void SetRoleIndex(int value) {
      this.hasRoleIndex = true;
      this.roleIndex_ = value;
    }

    public const int roleNameFieldNumber = 2;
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

    public const int careerIdFieldNumber = 3;
    private bool hasCareerId;
    public bool HasCareerId {
      get {
        return this.hasCareerId;
      }
    }
    private int careerId_ = 0;
    public int CareerId {
      get {
        return this.careerId_;
      }
      set {
        SetCareerId(value);
      }
    }
    public void SetCareerId(int value) {
      this.hasCareerId = true;
      this.careerId_ = value;
    }

    public const int sexIdFieldNumber = 4;
    private bool hasSexId;
    public bool HasSexId {
      get {
        return this.hasSexId;
      }
    }
    private int sexId_ = 0;
    public int SexId {
      get {
        return this.sexId_;
      }
      set {
        SetSexId(value);
      }
    }
    public void SetSexId(int value) {
      this.hasSexId = true;
      this.sexId_ = value;
    }

    /// <summary>
    /// -1 means not yet computed; any real size is zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRoleIndex) {
        // Each integer costs a tag byte plus a varint: RoleIndex 300 adds 1 + 2 = 3 bytes, and a
        // negative value is sign-extended to 10 varint bytes, adding 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RoleIndex);
      }
      if (HasRoleName) {
        // A string costs tag, length prefix and UTF-8 bytes, so "abc" adds 1 + 1 + 3 = 5.
        size += pb::CodedOutputStream.ComputeStringSize(2, RoleName);
      }
      if (HasCareerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, CareerId);
      }
      if (HasSexId) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, SexId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRoleIndex) {
        output.WriteInt32(1, RoleIndex);
      }
      if (HasRoleName) {
        output.WriteString(2, RoleName);
      }
      if (HasCareerId) {
        output.WriteInt32(3, CareerId);
      }
      if (HasSexId) {
        output.WriteInt32(4, SexId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CLCreateRole _this = (CLCreateRole)_base;
      while (true) {
        // A tag is field number * 8 + wire type: 8, 24 and 32 are fields 1, 3 and 4 as varints,
        // and 18 is field 2 as a length-delimited string.
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag gives 0 at end of input, which returns the filled instance.
          case 0: {
            return _this;
          }
          case 8: {
            // The property setter also raises the presence flag; a repeated tag overwrites the
            // earlier value, so the last one wins.
            _this.RoleIndex = input.ReadInt32();
            break;
          }
          case 18: {
            _this.RoleName = input.ReadString();
            break;
          }
          case 24: {
            _this.CareerId = input.ReadInt32();
            break;
          }
          case 32: {
            _this.SexId = input.ReadInt32();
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
