/*
 * Holds one protobuf packet with six optional fields: five ints and one string. Each setter raises
 * a has-flag, and only flagged fields are sized by SerializedSize, written by WriteTo in
 * field-number order, and refilled by MergeFrom from tagged input until the end tag 0.
 */
#pragma warning disable 1591, 0612
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbcl = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class Msg_TeamPublishInfo : PacketDistributed {
    public Msg_TeamPublishInfo() { }
    
    /// <summary>
    /// Field 1, varint tag 8 (1 &lt;&lt; 3).
    /// </summary>
    public const int teamIdFieldNumber = 1;
    /// <summary>
    /// Raised by SetTeamId and cleared by no member here; it alone decides whether field 1 reaches
    /// the wire.
    /// </summary>
    private bool hasTeamId;
    private int teamId_ = 0;
    public bool HasTeamId {
      get { return hasTeamId; }
    }
    public int TeamId {
      get { return teamId_; }
      // Goes through SetTeamId so that even TeamId = 0 marks the field present, and WriteTo then
      // emits tag 8 followed by a 0 byte.
      set { SetTeamId(value); }
    }
    public void SetTeamId(int value) {
      hasTeamId = true;
      teamId_ = value;
    }
    
    /// <summary>
    /// Field 2, tag 16.
    /// </summary>
    public const int copyIdFieldNumber = 2;
    private bool hasCopyId;
    private int copyId_ = 0;
    public bool HasCopyId {
      get { return hasCopyId; }
    }
    public int CopyId {
      get { return copyId_; }
      set { SetCopyId(value); }
    }
    public void SetCopyId(int value) {
      hasCopyId = true;
      copyId_ = value;
    }
    
    /// <summary>
    /// Field 3, tag 24.
    /// </summary>
    public const int startLevelFieldNumber = 3;
    private bool hasStartLevel;
    private int startLevel_ = 0;
    public bool HasStartLevel {
      get { return hasStartLevel; }
    }
    public int StartLevel {
      get { return startLevel_; }
      set { SetStartLevel(value); }
    }
    public void SetStartLevel(int value) {
      hasStartLevel = true;
      startLevel_ = value;
    }
    
    /// <summary>
    /// Field 4, tag 32. Nothing here checks how StartLevel and EndLevel relate.
    /// </summary>
    public const int endLevelFieldNumber = 4;
    private bool hasEndLevel;
    private int endLevel_ = 0;
    public bool HasEndLevel {
      get { return hasEndLevel; }
    }
    public int EndLevel {
      get { return endLevel_; }
      set { SetEndLevel(value); }
    }
    public void SetEndLevel(int value) {
      hasEndLevel = true;
      endLevel_ = value;
    }
    
    /// <summary>
    /// Field 5 is a string with wire type 2, so its tag is 42 (5 &lt;&lt; 3 | 2).
    /// </summary>
    public const int nameFieldNumber = 5;
    private bool hasName;
    /// <summary>
    /// The empty default is not written unless Name is assigned.
    /// </summary>
    private string name_ = "";
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
      set { SetName(value); }
    }
    public void SetName(string value) {
      hasName = true;
      name_ = value;
    }
    
    /// <summary>
    /// Field 6, tag 48.
    /// </summary>
    public const int countFieldNumber = 6;
    private bool hasCount;
    private int count_ = 0;
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
      set { SetCount(value); }
    }
    public void SetCount(int value) {
      hasCount = true;
      count_ = value;
    }
    
    /// <summary>
    /// -1 marks a size that has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Sums the bytes of the flagged fields and caches the result. No setter resets the cache, so
    /// all fields must be set before the first call for the total to match WriteTo's output.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasTeamId) {
          // Counts a tag byte plus the varint: TeamId 300 costs 1 + 2 = 3 bytes, and a negative
          // value costs 1 + 10.
          size += pb::CodedOutputStream.ComputeInt32Size(1, TeamId);
        }
        if (HasCopyId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, CopyId);
        }
        if (HasStartLevel) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, StartLevel);
        }
        if (HasEndLevel) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, EndLevel);
        }
        if (HasName) {
          // Counts the tag, the length varint and the UTF-8 bytes, so "ab" costs 1 + 1 + 2 = 4.
          size += pb::CodedOutputStream.ComputeStringSize(5, Name);
        }
        if (HasCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, Count);
        }
        memoizedSerializedSize = size;
        return size;
    }
    
    /// <summary>
    /// Writes only the flagged fields, in field-number order, so unset fields are left out rather
    /// than sent as defaults.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasTeamId) {
          output.WriteInt32(1, TeamId);
        }
        if (HasCopyId) {
          output.WriteInt32(2, CopyId);
        }
        if (HasStartLevel) {
          output.WriteInt32(3, StartLevel);
        }
        if (HasEndLevel) {
          output.WriteInt32(4, EndLevel);
        }
        if (HasName) {
          output.WriteString(5, Name);
        }
        if (HasCount) {
          output.WriteInt32(6, Count);
        }
    }

    /// <summary>
    /// Reads tags into _base until ReadTag returns 0, then returns that same instance. When a field
    /// repeats in the input, the last value wins.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // Throws InvalidCastException when _base is another packet type.
      Msg_TeamPublishInfo message = (Msg_TeamPublishInfo)_base as Msg_TeamPublishInfo;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return message;
          }
          default: {
            break;
          }
          case 8: {
            message.TeamId = input.ReadInt32();
            break;
          }
          case 16: {
            message.CopyId = input.ReadInt32();
            break;
          }
          case 24: {
            message.StartLevel = input.ReadInt32();
            break;
          }
          case 32: {
            message.EndLevel = input.ReadInt32();
            break;
          }
          // Tag 42 is field 5 with wire type 2; ReadString takes the length prefix and then the
          // bytes.
          case 42: {
            message.Name = input.ReadString();
            break;
          }
          case 48: {
            message.Count = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// There are no required fields, so every instance counts as complete.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }
  }
  
}

#pragma warning restore 1591, 0612
