/*
 * Carries one optional string, RoleName, as length-delimited field 1. The setter marks it present,
 * and only then is it measured and written. The size is cached on the first SerializedSize call.
 * MergeFrom reads tag 10 into the RoleName of _base.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;

using ShjxCore;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class CGChangeRoleName : PacketDistributed {
    public const int roleNameFieldNumber = 1;
    private bool hasRoleName;
    public bool HasRoleName {
      get { return hasRoleName; }
    }
    /// <summary>
    /// Defaults to an empty string with HasRoleName false, so a new packet writes nothing.
    /// </summary>
    private string roleName_ = "";
    public string RoleName {
      get { return roleName_; }
      set { SetRoleName(value); }
    }
    public void SetRoleName(string value) {
      hasRoleName = true;
      roleName_ = value;
    }
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRoleName) {
        // This is the tag byte, the varint of the UTF-8 byte count, then the bytes. For example,
        // "abc" gives 1 + 1 + 3 = 5. A name of 128 or more UTF-8 bytes needs a 2-byte length.
        size += pb::CodedOutputStream.ComputeStringSize(1, RoleName);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasRoleName) {
        output.WriteString(1, RoleName);
      }
    }

    // @@protoc_insertion_point(class_scope:selnero.message.CGChangeRoleName)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGChangeRoleName _this = (CGChangeRoleName)_base;

      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          // Tag 10 is (1 << 3) | 2, field 1 as a length-delimited string.
          case 10: {
            _this.RoleName = input.ReadString();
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
