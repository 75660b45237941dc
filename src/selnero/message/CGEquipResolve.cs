/*
 * Carries a repeated list of 64-bit ids as field 1, each written as its own tag and varint rather
 * than as one packed block. AddResolveIdList appends ids, and callers read them through a
 * read-only view, by index or by count. SerializedSize sums the varint sizes of all ids plus one
 * tag byte per id, then caches the total. MergeFrom appends each tag-8 value to _base, preserving
 * stream order and keeping duplicates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

using ShjxCore;
namespace selnero.message {
#region Messages
  [global::System.Serializable]
  public class CGEquipResolve : PacketDistributed {
    public const int resolveIdListFieldNumber = 1;
    /// <summary>
    /// Backing list; only AddResolveIdList adds to it from outside.
    /// </summary>
    private pbc::PopsicleList<long> resolveIdList_ = new pbc::PopsicleList<long>();
    public scg::IList<long> resolveIdListList {
      // The view is read-only, so callers cannot change the list through it.
      get { return pbc::Lists.AsReadOnly(resolveIdList_); }
    }
    public int resolveIdListCount {
      get { return resolveIdList_.Count; }
    }
    public long GetResolveIdList(int index) {
      return resolveIdList_[index];
    }
    public void AddResolveIdList(long value) {
      resolveIdList_.Add(value);
    }
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (long element in resolveIdListList) {
          // Adds only the value bytes; a negative id takes 10.
          dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per id, since field 1 with varint wire type encodes as the single byte
        // 8. For example, ids 5 and 300 give data 1 + 2 = 3, plus 2 tag bytes, for 5 in total.
        size += 1 * resolveIdList_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      // An empty list writes nothing, matching a size of 0.
      if (resolveIdList_.Count > 0) {
        foreach (long element in resolveIdListList) {
          output.WriteInt64(1, element);
        }
      }
    }

    // @@protoc_insertion_point(class_scope:selnero.message.CGEquipResolve)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGEquipResolve _this = (CGEquipResolve)_base;

      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          case 8: {
            // Each occurrence appends, so repeated ids become separate entries.
            _this.AddResolveIdList(input.ReadInt64());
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
