/*
 * Describes a gang beast through five optional fields as a PacketDistributed protobuf message: a
 * string name, an int32 id, experience and feed count, and an int64 time value. The name is the
 * only length-delimited field, which is why its tag is 10 rather than a multiple of 8; the other
 * fields are varints. Setters raise per-field has-flags that SerializedSize and WriteTo consult,
 * and the size is cached after the first computation. MergeFrom decodes each tag through the
 * matching setter.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages

  [global::System.Serializable]
  public class GCRetGangBeastInfo : PacketDistributed {
    #region Isolated symbols

    #endregion

    #region Fields

    public const int gangBeastNameFieldNumber = 1;
    private bool hasGangBeastName;
    /// <summary>
    /// Starts as the empty string, but is written only after the setter raises hasGangBeastName.
    /// </summary>
    private string gangBeastName_ = "";

    public const int gangBeastIdFieldNumber = 2;
    private bool hasGangBeastId;
    private int gangBeastId_ = 0;

    public const int gangBeastExpFieldNumber = 3;
    private bool hasGangBeastExp;
    private int gangBeastExp_ = 0;

    public const int gangBeastFeedNumFieldNumber = 4;
    private bool hasGangBeastFeedNum;
    private int gangBeastFeedNum_ = 0;

    public const int gangBeastDevilTimeFieldNumber = 5;
    private bool hasGangBeastDevilTime;
    private long gangBeastDevilTime_ = 0L;

    #endregion

    #region Properties

    public bool HasGangBeastName {
      get { return hasGangBeastName; }
    }
    public string GangBeastName {
      get { return gangBeastName_; }
      set { SetGangBeastName(value); }
    }

    public bool HasGangBeastId {
      get { return hasGangBeastId; }
    }
    public int GangBeastId {
      get { return gangBeastId_; }
      set { SetGangBeastId(value); }
    }

    public bool HasGangBeastExp {
      get { return hasGangBeastExp; }
    }
    public int GangBeastExp {
      get { return gangBeastExp_; }
      set { SetGangBeastExp(value); }
    }

    public bool HasGangBeastFeedNum {
      get { return hasGangBeastFeedNum; }
    }
    public int GangBeastFeedNum {
      get { return gangBeastFeedNum_; }
      set { SetGangBeastFeedNum(value); }
    }

    public bool HasGangBeastDevilTime {
      get { return hasGangBeastDevilTime; }
    }
    public long GangBeastDevilTime {
      get { return gangBeastDevilTime_; }
      set { SetGangBeastDevilTime(value); }
    }

    #endregion

    #region Methods

    #region Properties

    /// <summary>
    /// Stores the value as given, with no length or content check. The has-flag is raised even for
    /// an empty string, so an empty name is still written as a zero-length field.
    /// </summary>
    public void SetGangBeastName(string value) {
      hasGangBeastName = true;
      gangBeastName_ = value;
    }

    public void SetGangBeastId(int value) {
      hasGangBeastId = true;
      gangBeastId_ = value;
    }

    public void SetGangBeastExp(int value) {
      hasGangBeastExp = true;
      gangBeastExp_ = value;
    }

    public void SetGangBeastFeedNum(int value) {
      hasGangBeastFeedNum = true;
      gangBeastFeedNum_ = value;
    }

    public void SetGangBeastDevilTime(long value) {
      hasGangBeastDevilTime = true;
      gangBeastDevilTime_ = value;
    }

    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasGangBeastName) {
          // A string costs a tag byte, a varint length and its UTF-8 bytes. Example: a name of 4
          // ASCII letters costs 1 + 1 + 4 = 6 bytes.
          size += pb::CodedOutputStream.ComputeStringSize(1, GangBeastName);
        }
        if (HasGangBeastId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, GangBeastId);
        }
        if (HasGangBeastExp) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, GangBeastExp);
        }
        if (HasGangBeastFeedNum) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, GangBeastFeedNum);
        }
        if (HasGangBeastDevilTime) {
          // The time field uses 64-bit sizing to match WriteInt64 and ReadInt64 below.
          size += pb::CodedOutputStream.ComputeInt64Size(5, GangBeastDevilTime);
        }

        // Setters do not clear this cache, so a field changed after the first call is not
        // reflected in the returned size.
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      // Writes go in field order 1 to 5 and check the same flags as SerializedSize, so the written
      // length equals the computed size.
      if (HasGangBeastName) {
        output.WriteString(1, GangBeastName);
      }
      if (HasGangBeastId) {
        output.WriteInt32(2, GangBeastId);
      }
      if (HasGangBeastExp) {
        output.WriteInt32(3, GangBeastExp);
      }
      if (HasGangBeastFeedNum) {
        output.WriteInt32(4, GangBeastFeedNum);
      }
      if (HasGangBeastDevilTime) {
        output.WriteInt64(5, GangBeastDevilTime);
      }
    }
      
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCRetGangBeastInfo _mergeTo_ = (GCRetGangBeastInfo) _base; 
      
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              // Tag 10 is field 1 with length-delimited wire type (1 << 3 | 2). Tags 16, 24, 32
              // and 40 are fields 2 to 5 as varints.
              case 10: {
                _mergeTo_.GangBeastName = input.ReadString();
                break;
                }
              case 16: {
                _mergeTo_.GangBeastId = input.ReadInt32();
                break;
                }
              case 24: {
                _mergeTo_.GangBeastExp = input.ReadInt32();
                break;
                }
              case 32: {
                _mergeTo_.GangBeastFeedNum = input.ReadInt32();
                break;
                }
              case 40: {
                _mergeTo_.GangBeastDevilTime = input.ReadInt64();
                break;
                }
          }
        }
        
      return _mergeTo_;
    }

    public override bool IsInitialized() {
        return true;
    }
    /// <summary>
    /// -1 means not yet computed; any real size is 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;

    #endregion

  }

  #endregion
}
#pragma warning restore 1591, 0612
#endregion
