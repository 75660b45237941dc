/*
 * Holds a five-field protocol buffer message (one 64-bit integer and four strings) and converts it
 * to and from the wire format for the PacketDistributed base. Each setter raises a has-flag, and
 * only flagged fields are counted by SerializedSize, written by WriteTo in field order and marked
 * when MergeFrom decodes them. SerializedSize caches its total in memoizedSerializedSize.
 */
#pragma warning disable 1591,612
#region Designer generated code

using System;
using Google.ProtocolBuffers;

namespace selnero.message
{
  [global::System.SerializableAttribute]
  public class Msg_GmMailInfo : PacketDistributed
  {
    #region Fields
    #region sendTime

    public const int sendTimeFieldNumber = 1;
    private bool hasSendTime;
    public bool HasSendTime {
      get { return hasSendTime; }
    }

    /// <summary>
    /// Defaults to 0 with HasSendTime false; SetSendTime(0) still raises the flag, so an explicit
    /// zero is written as tag 8 and one zero byte.
    /// </summary>
    private long sendTime_ = (long)0L;

    public long SendTime {
      get { return sendTime_; }
      set { SetSendTime(value); }
    }
    public void SetSendTime(long value) {
      hasSendTime = true;
      sendTime_ = value;
    }

    #endregion

    #region title

    public const int titleFieldNumber = 2;
    private bool hasTitle;
    public bool HasTitle {
      get { return hasTitle; }
    }

    private string title_ = "";

    public string Title {
      get { return title_; }
      set { SetTitle(value); }
    }
    public void SetTitle(string value) {
      hasTitle = true;
      title_ = value;
    }

    #endregion

    #region content

    public const int contentFieldNumber = 3;
    private bool hasContent;
    public bool HasContent {
      get { return hasContent; }
    }

    private string content_ = "";

    public string Content {
      get { return content_; }
      set { SetContent(value); }
    }
    public void SetContent(string value) {
      hasContent = true;
      content_ = value;
    }

    #endregion

    #region itemIds

    public const int itemIdsFieldNumber = 4;
    private bool hasItemIds;
    public bool HasItemIds {
      get { return hasItemIds; }
    }

    /// <summary>
    /// Stored and sent as one string. Nothing here splits it or checks it against ItemNums, so
    /// their agreement is up to the code that fills them.
    /// </summary>
    private string itemIds_ = "";

    public string ItemIds {
      get { return itemIds_; }
      set { SetItemIds(value); }
    }
    public void SetItemIds(string value) {
      hasItemIds = true;
      itemIds_ = value;
    }

    #endregion

    #region itemNums

    public const int itemNumsFieldNumber = 5;
    private bool hasItemNums;
    public bool HasItemNums {
      get { return hasItemNums; }
    }

    private string itemNums_ = "";

    public string ItemNums {
      get { return itemNums_; }
      set { SetItemNums(value); }
    }
    public void SetItemNums(string value) {
      hasItemNums = true;
      itemNums_ = value;
    }

    #endregion

    #endregion

    /// <summary>
    /// -1 marks a size not yet computed; SerializedSize returns any other value without recounting.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {

        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasSendTime) {
          size += CodedOutputStream.ComputeInt64Size(1, SendTime);
        }
        if (HasTitle) {
          // Each string adds its tag, a varint length and its UTF-8 bytes. A title of 100 ASCII
          // characters adds 1 + 1 + 100 = 102, and one of 200 needs a two-byte length, so it adds
          // 203.
          size += CodedOutputStream.ComputeStringSize(2, Title);
        }
        if (HasContent) {
          size += CodedOutputStream.ComputeStringSize(3, Content);
        }
        if (HasItemIds) {
          size += CodedOutputStream.ComputeStringSize(4, ItemIds);
        }
        if (HasItemNums) {
          size += CodedOutputStream.ComputeStringSize(5, ItemNums);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSendTime) {
        output.WriteInt64(1, SendTime);
      }
      if (HasTitle) {
        output.WriteString(2, Title);
      }
      if (HasContent) {
        output.WriteString(3, Content);
      }
      if (HasItemIds) {
        output.WriteString(4, ItemIds);
      }
      if (HasItemNums) {
        output.WriteString(5, ItemNums);
      }
    }


      /// <summary>
      /// Decodes into the object passed as _base, which must be a Msg_GmMailInfo or the cast
      /// throws. ReadTag returns 0 at end of input, and that case returns the object.
      /// </summary>
      public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        Msg_GmMailInfo self = (Msg_GmMailInfo)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return self;
            }
            case 8: {
              self.SendTime = input.ReadInt64();
              break;
            }
            case 18: {
              self.Title = input.ReadString();
              break;
            }
            // String tags are fieldNumber * 8 + 2, so fields 2 to 5 arrive as 18, 26, 34 and 42,
            // and a repeated tag leaves the last value read.
            case 26: {
              self.Content = input.ReadString();
              break;
            }
            case 34: {
              self.ItemIds = input.ReadString();
              break;
            }
            case 42: {
              self.ItemNums = input.ReadString();
              break;
            }
          }
        }
      }

      /// <summary>
      /// No required fields are checked, so this is true for any instance.
      /// </summary>
      public override bool IsInitialized() {
          return true;
      }
  }

}

#endregion Designer generated code
