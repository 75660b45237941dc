/*
 * Holds the query for a sale-item search, made of an optional name string and four optional int32
 * values, and converts it to and from protocol buffer wire format. Setting a value marks it
 * present. SerializedSize and WriteTo cover only present fields, in field-number order, and the
 * size is cached after its first computation. MergeFrom fills the object passed in from the tags
 * it reads and returns that same object.
 */
using System;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class Msg_SearchSaleItemInfo : PacketDistributed {

    #region implements message SearchSaleItemInfo

    #region name

    public const int nameFieldNumber = 1;
    private bool hasName;
    /// <summary>
    /// Not marked present until SetName runs, so an empty default is left off the wire rather than
    /// sent as "".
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
    #endregion

    #region quality

    public const int qualityFieldNumber = 2;
    private bool hasQuality;
    private int quality_ = 0;

    public bool HasQuality {
      get { return hasQuality; }
    }

    public int Quality {
      get { return quality_; }
      set { SetQuality(value); }
    }
    public void SetQuality(int value) {
      hasQuality = true;
      quality_ = value;
    }
    #endregion

    #region sortType

    public const int sortTypeFieldNumber = 3;
    private bool hasSortType;
    private int sortType_ = 0;

    public bool HasSortType {
      get { return hasSortType; }
    }

    public int SortType {
      get { return sortType_; }
      set { SetSortType(value); }
    }
    public void SetSortType(int value) {
      hasSortType = true;
      sortType_ = value;
    }
    #endregion

    #region startIndex

    public const int startIndexFieldNumber = 4;
    private bool hasStartIndex;
    private int startIndex_ = 0;

    public bool HasStartIndex {
      get { return hasStartIndex; }
    }

    public int StartIndex {
      get { return startIndex_; }
      set { SetStartIndex(value); }
    }
    public void SetStartIndex(int value) {
      hasStartIndex = true;
      startIndex_ = value;
    }
    #endregion

    #region pageType

    public const int pageTypeFieldNumber = 5;
    private bool hasPageType;
    private int pageType_ = 0;

    public bool HasPageType {
      get { return hasPageType; }
    }

    public int PageType {
      get { return pageType_; }
      set { SetPageType(value); }
    }
    public void SetPageType(int value) {
      hasPageType = true;
      pageType_ = value;
    }
    #endregion

    /// <summary>
    /// -1 means the size has not been computed; once it has, SerializedSize returns the stored
    /// value directly.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasName) {
          // The name is field 1 with wire type 2: one tag byte, a varint length, then the UTF-8
          // bytes, so "ab" costs 4.
          size += pb::CodedOutputStream.ComputeStringSize(1, Name);
        }
        if (HasQuality) {
          // Tag byte plus varint: Quality 0 costs 2 bytes and 200 costs 3, while a negative value
          // takes 10 varint bytes.
          size += pb::CodedOutputStream.ComputeInt32Size(2, Quality);
        }
        if (HasSortType) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, SortType);
        }
        if (HasStartIndex) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, StartIndex);
        }
        if (HasPageType) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, PageType);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the size cache before writing begins.
      int size = SerializedSize();
      if (HasName) {
        output.WriteString(1, Name);
      }
      if (HasQuality) {
        output.WriteInt32(2, Quality);
      }
      if (HasSortType) {
        output.WriteInt32(3, SortType);
      }
      if (HasStartIndex) {
        output.WriteInt32(4, StartIndex);
      }
      if (HasPageType) {
        output.WriteInt32(5, PageType);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base)  {
      Msg_SearchSaleItemInfo result = (Msg_SearchSaleItemInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tag 10 is field 1 length-delimited, and 16, 24, 32 and 40 are the varint fields 2 to 5.
        // A tag of 0 ends the loop and returns result.
        switch (tag) {
          case 0:
            return result;
          case 10: {
              // A repeated tag overwrites, so the last name read is kept.
              result.Name = input.ReadString();
              break;
            }
          case 16: {
              result.Quality = input.ReadInt32();
              break;
            }
          case 24: {
              result.SortType = input.ReadInt32();
              break;
            }
          case 32: {
              result.StartIndex = input.ReadInt32();
              break;
            }
          case 40: {
              result.PageType = input.ReadInt32();
              break;
            }
        }
      }
    }

    /// <summary>
    /// Returns true because all five fields are optional scalars with no nested messages to check.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }

    #endregion

  }

}
