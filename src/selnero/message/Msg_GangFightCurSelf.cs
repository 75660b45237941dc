/*
 * Holds six optional numeric fields, five 32-bit and one 64-bit, and serializes them with the
 * protocol buffer coder through the PacketDistributed overrides. Presence flags set by the setters
 * decide what SerializedSize counts and what WriteTo emits, in field order 1 to 6. MergeFrom reads
 * varint tags 8 to 48 and stores each value through the matching setter, so decoded fields are
 * flagged present as well. SerializedSize caches its result in memoizedSerializedSize.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages

  [global::System.Serializable]
  public class Msg_GangFightCurSelf : PacketDistributed {
    #region Fields
    public const int scoreFieldNumber = 1;
    private bool hasScore;
    /// <summary>
    /// Each field has a presence flag beside its value. The flag, not a non-zero value, decides
    /// whether the field is encoded.
    /// </summary>
    private int score_ = 0;

    public const int killFieldNumber = 2;
    private bool hasKill;
    private int kill_ = 0;

    public const int occupationFieldNumber = 3;
    private bool hasOccupation;
    private int occupation_ = 0;

    public const int reliveFieldNumber = 4;
    private bool hasRelive;
    private int relive_ = 0;

    public const int collectionFieldNumber = 5;
    private bool hasCollection;
    private int collection_ = 0;

    public const int winGangIdFieldNumber = 6;
    private bool hasWinGangId;
    /// <summary>
    /// The only 64-bit field. It is sized with ComputeInt64Size, written with WriteInt64 and read
    /// with ReadInt64 under tag 48.
    /// </summary>
    private long winGangId_ = 0L;

    /// <summary>
    /// -1 marks the size as not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    #region Properties
    public bool HasScore {
      get { return hasScore; }
    }
    public int Score {
      get { return score_; }
      set { SetScore(value); }
    }
    public void SetScore(int value) {
      hasScore = true;
      score_ = value;
    }

    public bool HasKill {
      get { return hasKill; }
    }
    public int Kill {
      get { return kill_; }
      set { SetKill(value); }
    }
    public void SetKill(int value) {
      hasKill = true;
      kill_ = value;
    }

    public bool HasOccupation {
      get { return hasOccupation; }
    }
    public int Occupation {
      get { return occupation_; }
      set { SetOccupation(value); }
    }
    public void SetOccupation(int value) {
      hasOccupation = true;
      occupation_ = value;
    }

    public bool HasRelive {
      get { return hasRelive; }
    }
    public int Relive {
      get { return relive_; }
      set { SetRelive(value); }
    }
    public void SetRelive(int value) {
      hasRelive = true;
      relive_ = value;
    }

    public bool HasCollection {
      get { return hasCollection; }
    }
    public int Collection {
      get { return collection_; }
      set { SetCollection(value); }
    }
    public void SetCollection(int value) {
      hasCollection = true;
      collection_ = value;
    }

    public bool HasWinGangId {
      get { return hasWinGangId; }
    }
    public long WinGangId {
      get { return winGangId_; }
      set { SetWinGangId(value); }
    }
    public void SetWinGangId(long value) {
      hasWinGangId = true;
      winGangId_ = value;
    }
    #endregion

    #region General Methods
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // A stored size other than -1 is returned without recounting.
        if (size != -1) return size;
        
        size = 0;
        if (HasScore) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, Score);
        }
        if (HasKill) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Kill);
        }
        if (HasOccupation) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, Occupation);
        }
        if (HasRelive) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, Relive);
        }
        if (HasCollection) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, Collection);
        }
        if (HasWinGangId) {
          // Adds the varint length of the 64-bit value plus a one-byte tag. For example, 1000
          // takes 2 bytes, giving 3.
          size += pb::CodedOutputStream.ComputeInt64Size(6, WinGangId);
        }

        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Emits present fields in ascending field number, the same set SerializedSize counts.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasScore) {
        output.WriteInt32(1, Score);
      }
      if (HasKill) {
        output.WriteInt32(2, Kill);
      }
      if (HasOccupation) {
        output.WriteInt32(3, Occupation);
      }
      if (HasRelive) {
        output.WriteInt32(4, Relive);
      }
      if (HasCollection) {
        output.WriteInt32(5, Collection);
      }
      if (HasWinGangId) {
        output.WriteInt64(6, WinGangId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)  {
      // The merge target is _base, cast to this type. A different message type throws
      // InvalidCastException.
      Msg_GangFightCurSelf _this = (Msg_GangFightCurSelf)_base;
      while (true) {
        // Tag = field number × 8 + wire type 0, so 48 is field 6. ReadTag returns 0 at end of
        // input, and the loop then returns the filled object.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.Score = input.ReadInt32();
            break;
          }
          case 16: {
            _this.Kill = input.ReadInt32();
            break;
          }
          case 24: {
            _this.Occupation = input.ReadInt32();
            break;
          }
          case 32: {
            _this.Relive = input.ReadInt32();
            break;
          }
          case 40: {
            _this.Collection = input.ReadInt32();
            break;
          }
          case 48: {
            // Overwrites any earlier value, so the last field-6 entry in the input wins.
            _this.WinGangId = input.ReadInt64();
            break;
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// No required fields, so this is always true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }

  #endregion

}
#endregion Designer generated code
