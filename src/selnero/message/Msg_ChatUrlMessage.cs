/*
 * Describes one url entry embedded in a chat message: a type, a content string, a start index, a
 * guid, an id and an extra parameter string. It encodes and decodes itself in the Protocol Buffers
 * wire format using presence flags raised by each setter, so only fields that were set or read
 * take up bytes. Msg_ChatMessage calls SerializedSize to write this entry's length prefix before
 * calling WriteTo. For each embedded entry it reads, Msg_ChatMessage creates a fresh instance and
 * fills it.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::Google.ProtocolBuffers;

namespace selnero.message
{

  #region Messages

  [global::System.Serializable]
  public class Msg_ChatUrlMessage : PacketDistributed
  {
    #region Fields

    #region Field urlType
    public const int urlTypeFieldNumber = 1;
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

    #region Field urlContent
    /// <summary>
    /// A length-delimited field: tag (2 &lt;&lt; 3) | 2 = 18, then a varint byte count, then the
    /// UTF-8 bytes.
    /// </summary>
    public const int urlContentFieldNumber = 2;
    private bool hasUrlContent;
    private string urlContent_ = "";

    public bool HasUrlContent
    {
      get { return hasUrlContent; }
    }

    public string UrlContent
    {
      get { return urlContent_; }
      set { SetUrlContent(value); }
    }

    public void SetUrlContent(string value)
    {
      hasUrlContent = true;
      urlContent_ = value;
    }
    #endregion

    #region Field urlStartIndex
    /// <summary>
    /// A plain int32, so a negative value still encodes, at 10 bytes plus the tag.
    /// </summary>
    public const int urlStartIndexFieldNumber = 3;
    private bool hasUrlStartIndex;
    private int urlStartIndex_ = 0;

    public bool HasUrlStartIndex
    {
      get { return hasUrlStartIndex; }
    }

    public int UrlStartIndex
    {
      get { return urlStartIndex_; }
      set { SetUrlStartIndex(value); }
    }

    public void SetUrlStartIndex(int value)
    {
      hasUrlStartIndex = true;
      urlStartIndex_ = value;
    }
    #endregion

    #region Field urlGuid
    /// <summary>
    /// The region order lists urlGuid (4) before urlId (5). The wire order follows field numbers,
    /// and here the two agree.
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

    #region Field urlId
    public const int urlIdFieldNumber = 5;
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

    #region Field extraParam
    public const int extraParamFieldNumber = 6;
    private bool hasExtraParam;
    private string extraParam_ = "";

    public bool HasExtraParam
    {
      get { return hasExtraParam; }
    }

    public string ExtraParam
    {
      get { return extraParam_; }
      set { SetExtraParam(value); }
    }

    public void SetExtraParam(string value)
    {
      hasExtraParam = true;
      extraParam_ = value;
    }
    #endregion
    #endregion

    #region Methods

    /// <summary>
    /// The cached size also serves as the length prefix that Msg_ChatMessage writes, so it has to
    /// match the bytes WriteTo emits.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// For example, UrlType = 1, UrlContent = "abc" and UrlStartIndex = 5 give 2 + 5 + 2 = 9 bytes.
    /// Characters outside ASCII take more than one UTF-8 byte each.
    /// </summary>
    public override int SerializedSize()
    {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasUrlType)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, UrlType);
      }
      if (HasUrlContent)
      {
        size += pb::CodedOutputStream.ComputeStringSize(2, UrlContent);
      }
      if (HasUrlStartIndex)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UrlStartIndex);
      }
      if (HasUrlGuid)
      {
        size += pb::CodedOutputStream.ComputeInt64Size(4, UrlGuid);
      }
      if (HasUrlId)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(5, UrlId);
      }
      if (HasExtraParam)
      {
        size += pb::CodedOutputStream.ComputeStringSize(6, ExtraParam);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output)
    {
      int size = SerializedSize();
      if (HasUrlType)
      {
        output.WriteInt32(1, UrlType);
      }
      if (HasUrlContent)
      {
        output.WriteString(2, UrlContent);
      }
      if (HasUrlStartIndex)
      {
        output.WriteInt32(3, UrlStartIndex);
      }
      if (HasUrlGuid)
      {
        output.WriteInt64(4, UrlGuid);
      }
      if (HasUrlId)
      {
        output.WriteInt32(5, UrlId);
      }
      if (HasExtraParam)
      {
        output.WriteString(6, ExtraParam);
      }
    }



    /// <summary>
    /// _base must be a Msg_ChatUrlMessage. Tags 8, 24, 32 and 40 are the varint fields 1, 3, 4 and
    /// 5, while 18 and 50 are the length-delimited strings 2 and 6.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      Msg_ChatUrlMessage result = (Msg_ChatUrlMessage)(object)_base;
      while (true)
      {
        uint tag = input.ReadTag();
        switch (tag)
        {
          // When this message is read as an embedded entry, the end of its length-limited section
          // also reads as tag 0, so decoding stops at the entry's boundary.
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
              result.UrlType = input.ReadInt32();
              break;
            }
          case 18:
            {
              result.UrlContent = input.ReadString();
              break;
            }
          case 24:
            {
              result.UrlStartIndex = input.ReadInt32();
              break;
            }
          case 32:
            {
              result.UrlGuid = input.ReadInt64();
              break;
            }
          case 40:
            {
              result.UrlId = input.ReadInt32();
              break;
            }
          case 50:
            {
              result.ExtraParam = input.ReadString();
              break;
            }
        }
      }
    }
    #endregion
    /// <summary>
    /// No field is checked, so this always returns true, which in turn makes
    /// Msg_ChatMessage.IsInitialized true for any list of these entries.
    /// </summary>
    public override bool IsInitialized()
    {
      return true;
    }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
