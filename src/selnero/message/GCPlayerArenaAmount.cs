/*
 * Holds two repeated int32 lists, field 1 and field 2, as a PacketDistributed message and converts
 * it to and from the protocol buffer wire format. Callers fill it through the Add methods.
 * SerializedSize computes and caches the encoded length, WriteTo emits every element with its own
 * tag in field order, and MergeFrom appends elements as their tags arrive until the input ends.
 * Nothing ties the two lists to the same length.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCPlayerArenaAmount : PacketDistributed {
    #region Fields
    /// <summary>
    /// Backing store for field 1. Callers only get a read-only view of it, so new values must go
    /// through AddArenaId.
    /// </summary>
    private pbc::PopsicleList<int> arenaId_ = new pbc::PopsicleList<int>();
    private pbc::PopsicleList<int> count_ = new pbc::PopsicleList<int>();
    #endregion
    
    #region Constructors
    #endregion
    
    #region Properties
    public const int arenaIdFieldNumber = 1;
    public scg::IList<int> arenaIdList {
      get { return pbc::Lists.AsReadOnly(arenaId_); }
    }
    public int arenaIdCount {
      get { return arenaId_.Count; }
    }
    public int GetArenaId(int index) {
      return arenaId_[index];
    }
    public void AddArenaId(int value) {
      arenaId_.Add(value);
    }
    
    public const int countFieldNumber = 2;
    public scg::IList<int> countList {
      get { return pbc::Lists.AsReadOnly(count_); }
    }
    public int countCount {
      get { return count_.Count; }
    }
    public int GetCount(int index) {
      return count_[index];
    }
    public void AddCount(int value) {
      count_.Add(value);
    }
    #endregion
    
    #region Methods
    /// <summary>
    /// -1 means the size has not been computed yet. No Add call resets this cache, so both lists
    /// must be complete before the first SerializedSize or WriteTo call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      {
        int dataSize = 0;
        // Elements are unpacked, so each costs one tag byte plus its varint. For arenaId {5, 300}
        // that is 1 + 2 = 3 data bytes plus 2 tag bytes, 5 in all; a negative value takes 10
        // varint bytes.
        foreach (int element in arenaIdList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * arenaId_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in countList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * count_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (arenaId_.Count > 0) {
        foreach (int element in arenaIdList) {
          output.WriteInt32(1, element);
        }
      }
      if (count_.Count > 0) {
        foreach (int element in countList) {
          output.WriteInt32(2, element);
        }
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCPlayerArenaAmount _value = (GCPlayerArenaAmount) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            // ReadTag yields 0 once the input is exhausted, which ends the loop and hands back the
            // filled target.
            return _value;
          }
          default: {
            break;
          }
          case 8: {
            // Tag 8 is field 1 with varint wire type (1 << 3 | 0). Each occurrence appends, so
            // repeated tags grow the list rather than replace it.
            _value.AddArenaId(input.ReadInt32());
            break;
          }
          case 16: {
            _value.AddCount(input.ReadInt32());
            break;
          }
        }
      }
    }
    
    
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
