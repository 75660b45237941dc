/*
 * Carries one optional 64-bit Guid as varint field 1. Setting Guid marks it present, and only then
 * is it counted by SerializedSize and written by WriteTo. The size is memoized on the first call.
 * MergeFrom copies tag-8 values into _base until a 0 tag.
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
  public class CGEquipAuthen : PacketDistributed {
    public const int guidFieldNumber = 1;
    /// <summary>
    /// Unset on a new packet, so the packet encodes to zero bytes.
    /// </summary>
    private bool hasGuid;
    public bool HasGuid {
      get { return hasGuid; }
    }
    private long guid_;
    public long Guid {
      get { return guid_; }
      set { SetGuid(value); }
    }
    public void SetGuid(long value) {
      hasGuid = true;
      guid_ = value;
    }
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasGuid) {
        // For example, Guid 1 gives 2 bytes, and any negative Guid gives 11.
        size += pb::CodedOutputStream.ComputeInt64Size(1, Guid);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasGuid) {
        output.WriteInt64(1, Guid);
      }
    }

    // @@protoc_insertion_point(class_scope:selnero.message.CGEquipAuthen)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGEquipAuthen _this = (CGEquipAuthen)_base;

      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          // Tag 8 is (1 << 3) | 0; the setter also raises hasGuid.
          case 8: {
            _this.Guid = input.ReadInt64();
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
