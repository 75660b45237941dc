/*
 * Carries an id, an isOpen value, a lastTime value and startTime and endTime values, encoded and
 * decoded in the Protocol Buffers wire format. Each setter raises a presence flag, and only
 * flagged fields are sized, written and sent. MergeFrom reads tags from a coded stream until it
 * gets 0, assigning matching fields onto an existing instance.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{

  #region Messages

  [global::System.Serializable]
  public class Msg_CurActInfo : PacketDistributed
  {
    #region Fields

    #region Field id
    public const int idFieldNumber = 1;
    private bool hasId;
    private int id_ = 0;

    public bool HasId
    {
      get { return hasId; }
    }

    public int Id
    {
      get { return id_; }
      set { SetId(value); }
    }

    public void SetId(int value)
    {
      hasId = true;
      id_ = value;
    }
    #endregion

    #region Field isOpen
    /// <summary>
    /// An int rather than a bool, so any int32 value can be sent. Its tag is (2 &lt;&lt; 3) | 0 =
    /// 16.
    /// </summary>
    public const int isOpenFieldNumber = 2;
    private bool hasIsOpen;
    private int isOpen_ = 0;

    public bool HasIsOpen
    {
      get { return hasIsOpen; }
    }

    public int IsOpen
    {
      get { return isOpen_; }
      set { SetIsOpen(value); }
    }

    public void SetIsOpen(int value)
    {
      hasIsOpen = true;
      isOpen_ = value;
    }
    #endregion

    #region Field lastTime
    /// <summary>
    /// int32 here, unlike the int64 startTime and endTime, so values above 2147483647 do not fit.
    /// </summary>
    public const int lastTimeFieldNumber = 3;
    private bool hasLastTime;
    private int lastTime_ = 0;

    public bool HasLastTime
    {
      get { return hasLastTime; }
    }

    public int LastTime
    {
      get { return lastTime_; }
      set { SetLastTime(value); }
    }

    public void SetLastTime(int value)
    {
      hasLastTime = true;
      lastTime_ = value;
    }
    #endregion

    #region Field startTime
    public const int startTimeFieldNumber = 4;
    private bool hasStartTime;
    private long startTime_ = 0L;

    public bool HasStartTime
    {
      get { return hasStartTime; }
    }

    public long StartTime
    {
      get { return startTime_; }
      set { SetStartTime(value); }
    }

    public void SetStartTime(long value)
    {
      hasStartTime = true;
      startTime_ = value;
    }
    #endregion

    #region Field endTime
    public const int endTimeFieldNumber = 5;
    private bool hasEndTime;
    private long endTime_ = 0L;

    public bool HasEndTime
    {
      get { return hasEndTime; }
    }

    public long EndTime
    {
      get { return endTime_; }
      set { SetEndTime(value); }
    }

    public void SetEndTime(long value)
    {
      hasEndTime = true;
      endTime_ = value;
    }
    #endregion
    #endregion

    #region Methods

    /// <summary>
    /// -1 means the size has not been computed yet; later calls return the stored total.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Large int64 values cost more. StartTime = 1 &lt;&lt; 40 needs 41 bits, so it takes 6 varint
    /// bytes of 7 bits each, plus 1 tag byte, for 7.
    /// </summary>
    public override int SerializedSize()
    {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasId)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      }
      if (HasIsOpen)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(2, IsOpen);
      }
      if (HasLastTime)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(3, LastTime);
      }
      if (HasStartTime)
      {
        size += pb::CodedOutputStream.ComputeInt64Size(4, StartTime);
      }
      if (HasEndTime)
      {
        size += pb::CodedOutputStream.ComputeInt64Size(5, EndTime);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Writes flagged fields in order 1 to 5, the same set that SerializedSize counted.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output)
    {
      int size = SerializedSize();
      if (HasId)
      {
        output.WriteInt32(1, Id);
      }
      if (HasIsOpen)
      {
        output.WriteInt32(2, IsOpen);
      }
      if (HasLastTime)
      {
        output.WriteInt32(3, LastTime);
      }
      if (HasStartTime)
      {
        output.WriteInt64(4, StartTime);
      }
      if (HasEndTime)
      {
        output.WriteInt64(5, EndTime);
      }
    }



    /// <summary>
    /// _base must be a Msg_CurActInfo. Tags 8, 16, 24, 32 and 40 are fields 1 to 5, all varints.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      Msg_CurActInfo result = (Msg_CurActInfo)(object)_base;
      while (true)
      {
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
              result.Id = input.ReadInt32();
              break;
            }
          case 16:
            {
              result.IsOpen = input.ReadInt32();
              break;
            }
          case 24:
            {
              result.LastTime = input.ReadInt32();
              break;
            }
          case 32:
            {
              result.StartTime = input.ReadInt64();
              break;
            }
          case 40:
            {
              result.EndTime = input.ReadInt64();
              break;
            }
        }
      }
    }
    #endregion
    /// <summary>
    /// No field is checked, so this always returns true.
    /// </summary>
    public override bool IsInitialized()
    {
      return true;
    }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
