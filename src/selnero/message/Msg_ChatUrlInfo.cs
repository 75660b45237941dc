/*
 * Holds four optional numeric fields (playerGuid, urlType, urlId and urlGuid) and encodes or
 * decodes them in the Protocol Buffers wire format. Each setter raises a presence flag, and
 * SerializedSize and WriteTo cover only flagged fields. MergeFrom assigns fields from tags read
 * until the stream ends.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{

  #region Messages

  [global::System.Serializable]
  public class Msg_ChatUrlInfo : PacketDistributed
  {
    #region Fields

    #region Field playerGuid
    /// <summary>
    /// This int64 varint field has the tag (1 &lt;&lt; 3) | 0 = 8.
    /// </summary>
    public const int playerGuidFieldNumber = 1;
    private bool hasPlayerGuid;
    private long playerGuid_ = 0L;

    public bool HasPlayerGuid
    {
      get { return hasPlayerGuid; }
    }

    public long PlayerGuid
    {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }

    public void SetPlayerGuid(long value)
    {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }
    #endregion

    #region Field urlType
    public const int urlTypeFieldNumber = 2;
    private bool hasUrlType;
    private int urlType_ = 0;

    public bool HasUrlType
    {
      get { return hasUrlType; }
    }

    public int UrlType
    {
      get { return urlType_; }
      set { SetUrlType(value); }
    }

    public void SetUrlType(int value)
    {
      hasUrlType = true;
      urlType_ = value;
    }
    #endregion

    #region Field urlId
    public const int urlIdFieldNumber = 3;
    private bool hasUrlId;
    private int urlId_ = 0;

    public bool HasUrlId
    {
      get { return hasUrlId; }
    }

    public int UrlId
    {
      get { return urlId_; }
      set { SetUrlId(value); }
    }

    public void SetUrlId(int value)
    {
      hasUrlId = true;
      urlId_ = value;
    }
    #endregion

    #region Field urlGuid
    /// <summary>
    /// Also an int64, with tag (4 &lt;&lt; 3) | 0 = 32. Like playerGuid, it can take up to 10
    /// varint bytes.
    /// </summary>
    public const int urlGuidFieldNumber = 4;
    private bool hasUrlGuid;
    private long urlGuid_ = 0L;

    public bool HasUrlGuid
    {
      get { return hasUrlGuid; }
    }

    public long UrlGuid
    {
      get { return urlGuid_; }
      set { SetUrlGuid(value); }
    }

    public void SetUrlGuid(long value)
    {
      hasUrlGuid = true;
      urlGuid_ = value;
    }
    #endregion
    #endregion

    #region Methods

    /// <summary>
    /// -1 marks the size as not yet computed; the first SerializedSize call stores its total here.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// With all four fields set to non-negative values below 128, each costs 1 tag byte plus 1
    /// value byte, for a total of 8.
    /// </summary>
    public override int SerializedSize()
    {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerGuid)
      {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
      }
      if (HasUrlType)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(2, UrlType);
      }
      if (HasUrlId)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UrlId);
      }
      if (HasUrlGuid)
      {
        size += pb::CodedOutputStream.ComputeInt64Size(4, UrlGuid);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Emits flagged fields in field-number order 1 to 4, matching the sizes summed in
    /// SerializedSize.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output)
    {
      int size = SerializedSize();
      if (HasPlayerGuid)
      {
        output.WriteInt64(1, PlayerGuid);
      }
      if (HasUrlType)
      {
        output.WriteInt32(2, UrlType);
      }
      if (HasUrlId)
      {
        output.WriteInt32(3, UrlId);
      }
      if (HasUrlGuid)
      {
        output.WriteInt64(4, UrlGuid);
      }
    }



    /// <summary>
    /// _base must be a Msg_ChatUrlInfo. All four fields are varints, so the matched tags are
    /// multiples of 8: 8, 16, 24 and 32.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      Msg_ChatUrlInfo result = (Msg_ChatUrlInfo)(object)_base;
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
              result.PlayerGuid = input.ReadInt64();
              break;
            }
          case 16:
            {
              result.UrlType = input.ReadInt32();
              break;
            }
          case 24:
            {
              result.UrlId = input.ReadInt32();
              break;
            }
          case 32:
            {
              result.UrlGuid = input.ReadInt64();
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
