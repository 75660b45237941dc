/*
 * Holds the nine optional fields of a challenger record and converts them to and from the Protocol
 * Buffers wire format. Each field pairs a value with a presence flag that its setter raises. Only
 * flagged fields are counted by SerializedSize, written by WriteTo and so carried on the wire.
 * MergeFrom fills an existing instance from a coded stream, reading tags until the stream yields
 * tag 0. WriteTo emits fields in ascending field-number order, the same order in which
 * SerializedSize adds them up.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{

  #region Messages

  /// <summary>
  /// Overrides the four PacketDistributed members, so a caller holding the base type can size,
  /// encode and decode this record.
  /// </summary>
  [global::System.Serializable]
  public class Msg_ChallengerInfo : PacketDistributed
  {
    #region Fields

    #region Field playerId
    /// <summary>
    /// The wire tag is (field number &lt;&lt; 3) | wire type. For playerId, a varint, that is (1
    /// &lt;&lt; 3) | 0 = 8, the value MergeFrom matches.
    /// </summary>
    public const int playerIdFieldNumber = 1;
    /// <summary>
    /// Stays false until SetPlayerId runs. While it is false the field is left off the wire, even
    /// though playerId_ still reads as 0.
    /// </summary>
    private bool hasPlayerId;
    private long playerId_ = 0L;

    public bool HasPlayerId
    {
      get { return hasPlayerId; }
    }

    public long PlayerId
    {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }

    /// <summary>
    /// Setting any value, including 0, raises the flag. An explicit zero is therefore encoded,
    /// while an untouched field is not.
    /// </summary>
    public void SetPlayerId(long value)
    {
      hasPlayerId = true;
      playerId_ = value;
    }
    #endregion

    #region Field carrerId
    public const int carrerIdFieldNumber = 2;
    private bool hasCarrerId;
    private int carrerId_ = 0;

    public bool HasCarrerId
    {
      get { return hasCarrerId; }
    }

    public int CarrerId
    {
      get { return carrerId_; }
      set { SetCarrerId(value); }
    }

    public void SetCarrerId(int value)
    {
      hasCarrerId = true;
      carrerId_ = value;
    }
    #endregion

    #region Field combatpower
    public const int combatpowerFieldNumber = 3;
    private bool hasCombatpower;
    private int combatpower_ = 0;

    public bool HasCombatpower
    {
      get { return hasCombatpower; }
    }

    public int Combatpower
    {
      get { return combatpower_; }
      set { SetCombatpower(value); }
    }

    public void SetCombatpower(int value)
    {
      hasCombatpower = true;
      combatpower_ = value;
    }
    #endregion

    #region Field name
    /// <summary>
    /// Strings use wire type 2 (length-delimited), so this field's tag is (4 &lt;&lt; 3) | 2 = 34.
    /// </summary>
    public const int nameFieldNumber = 4;
    private bool hasName;
    private string name_ = "";

    public bool HasName
    {
      get { return hasName; }
    }

    public string Name
    {
      get { return name_; }
      set { SetName(value); }
    }

    public void SetName(string value)
    {
      hasName = true;
      name_ = value;
    }
    #endregion

    #region Field attrs
    public const int attrsFieldNumber = 5;
    private bool hasAttrs;
    private string attrs_ = "";

    public bool HasAttrs
    {
      get { return hasAttrs; }
    }

    public string Attrs
    {
      get { return attrs_; }
      set { SetAttrs(value); }
    }

    public void SetAttrs(string value)
    {
      hasAttrs = true;
      attrs_ = value;
    }
    #endregion

    #region Field group
    public const int groupFieldNumber = 6;
    private bool hasGroup;
    private int group_ = 0;

    public bool HasGroup
    {
      get { return hasGroup; }
    }

    public int Group
    {
      get { return group_; }
      set { SetGroup(value); }
    }

    public void SetGroup(int value)
    {
      hasGroup = true;
      group_ = value;
    }
    #endregion

    #region Field rank
    public const int rankFieldNumber = 7;
    private bool hasRank;
    private int rank_ = 0;

    public bool HasRank
    {
      get { return hasRank; }
    }

    public int Rank
    {
      get { return rank_; }
      set { SetRank(value); }
    }

    public void SetRank(int value)
    {
      hasRank = true;
      rank_ = value;
    }
    #endregion

    #region Field isFinished
    /// <summary>
    /// Stored as an int rather than a bool and encoded as an int32 varint with tag (8 &lt;&lt; 3) |
    /// 0 = 64.
    /// </summary>
    public const int isFinishedFieldNumber = 8;
    private bool hasIsFinished;
    private int isFinished_ = 0;

    public bool HasIsFinished
    {
      get { return hasIsFinished; }
    }

    public int IsFinished
    {
      get { return isFinished_; }
      set { SetIsFinished(value); }
    }

    public void SetIsFinished(int value)
    {
      hasIsFinished = true;
      isFinished_ = value;
    }
    #endregion

    #region Field sexId
    public const int sexIdFieldNumber = 9;
    private bool hasSexId;
    private int sexId_ = 0;

    public bool HasSexId
    {
      get { return hasSexId; }
    }

    public int SexId
    {
      get { return sexId_; }
      set { SetSexId(value); }
    }

    public void SetSexId(int value)
    {
      hasSexId = true;
      sexId_ = value;
    }
    #endregion
    #endregion

    #region Methods

    /// <summary>
    /// -1 means the size has not been computed yet; any other value is returned as is.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Sums tag bytes plus value bytes for each present field. For example, PlayerId = 300 alone
    /// costs 1 tag byte plus 2 varint bytes, since 300 needs two 7-bit groups, for 3 bytes. Adding
    /// Name = "abc" costs 1 tag byte, 1 length byte and 3 UTF-8 bytes = 5, for a total of 8.
    /// </summary>
    public override int SerializedSize()
    {
      int size = memoizedSerializedSize;
      // After the first call, the stored total is returned without reading the fields again.
      if (size != -1) return size;

      size = 0;
      if (HasPlayerId)
      {
        // An int64 varint takes 1 to 10 bytes, and a negative value uses all 10.
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerId);
      }
      if (HasCarrerId)
      {
        // Negative int32 values are sign-extended to 64 bits on the wire, so they also cost 10
        // bytes plus the tag.
        size += pb::CodedOutputStream.ComputeInt32Size(2, CarrerId);
      }
      if (HasCombatpower)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Combatpower);
      }
      if (HasName)
      {
        size += pb::CodedOutputStream.ComputeStringSize(4, Name);
      }
      if (HasAttrs)
      {
        size += pb::CodedOutputStream.ComputeStringSize(5, Attrs);
      }
      if (HasGroup)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Group);
      }
      if (HasRank)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(7, Rank);
      }
      if (HasIsFinished)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(8, IsFinished);
      }
      if (HasSexId)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(9, SexId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Writes each present field as a tag followed by its value, in field-number order, at the
    /// stream's current position.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output)
    {
      int size = SerializedSize();
      if (HasPlayerId)
      {
        output.WriteInt64(1, PlayerId);
      }
      if (HasCarrerId)
      {
        output.WriteInt32(2, CarrerId);
      }
      if (HasCombatpower)
      {
        output.WriteInt32(3, Combatpower);
      }
      if (HasName)
      {
        output.WriteString(4, Name);
      }
      if (HasAttrs)
      {
        output.WriteString(5, Attrs);
      }
      if (HasGroup)
      {
        output.WriteInt32(6, Group);
      }
      if (HasRank)
      {
        output.WriteInt32(7, Rank);
      }
      if (HasIsFinished)
      {
        output.WriteInt32(8, IsFinished);
      }
      if (HasSexId)
      {
        output.WriteInt32(9, SexId);
      }
    }



    /// <summary>
    /// _base must be a Msg_ChallengerInfo, or the cast throws. Fields are assigned through the
    /// property setters, so every decoded field gets its presence flag raised. A field that appears
    /// twice keeps the later value.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      Msg_ChallengerInfo result = (Msg_ChallengerInfo)(object)_base;
      while (true)
      {
        // ReadTag returns 0 at the end of the input, and that is the only way out of this loop.
        uint tag = input.ReadTag();
        switch (tag)
        {
          case 0:
            {
              return result;
            }
          default:
            {
              break; 
            }
          case 8:
            {
              result.PlayerId = input.ReadInt64();
              break;
            }
          case 16:
            {
              result.CarrerId = input.ReadInt32();
              break;
            }
          case 24:
            {
              result.Combatpower = input.ReadInt32();
              break;
            }
          case 34:
            {
              result.Name = input.ReadString();
              break;
            }
          case 42:
            {
              result.Attrs = input.ReadString();
              break;
            }
          case 48:
            {
              result.Group = input.ReadInt32();
              break;
            }
          case 56:
            {
              result.Rank = input.ReadInt32();
              break;
            }
          case 64:
            {
              result.IsFinished = input.ReadInt32();
              break;
            }
          case 72:
            {
              result.SexId = input.ReadInt32();
              break;
            }
        }
      }
    }
    #endregion
    /// <summary>
    /// No field is required or checked, so this always returns true.
    /// </summary>
    public override bool IsInitialized()
    {
      return true;
    }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
