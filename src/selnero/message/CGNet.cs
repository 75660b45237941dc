/*
 * Defines mail-related network packets that each encode and decode their own fields in the
 * protocol buffers wire format, on top of the PacketDistributed base. Every class follows the same
 * path. Setters store a value and raise a has-flag. SerializedSize adds up the encoded bytes of
 * each flagged field or list element and caches the total. WriteTo fills that cache first and then
 * emits fields in field-number order, while MergeFrom reads tags until tag 0 and assigns or
 * appends what it finds onto the object it is given. Nested messages such as
 * GCTakeAttachmentsResult and Msg_MailInfo are written with a length prefix, so a container's size
 * depends on the sizes its elements report. The cache is filled on the first size or write call
 * and returned unchanged afterwards, so all fields need to be set before that call.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message {
  /// <summary>
  /// Request carrying a recipient id and four optional string fields, each with its own has-flag
  /// and field number 1 to 5.
  /// </summary>
  [global::System.Serializable]
  public class CGSendPrivateMail : PacketDistributed {
    /// <summary>
    /// The tag read for this field in MergeFrom, 8, is this number shifted left three bits with
    /// wire type 0 (varint).
    /// </summary>
    public const int toPlayerguIdFieldNumber = 1;
    /// <summary>
    /// Becomes true only through SetToPlayerguId, which the property setter and MergeFrom also use,
    /// and is never cleared. This flag alone decides whether field 1 is sized and written, so an id
    /// explicitly set to 0 is still sent.
    /// </summary>
    private bool hasToPlayerguId;
    private long toPlayerguId_ = 0L;
    public bool HasToPlayerguId {
      get { return hasToPlayerguId; }
    }
    public long ToPlayerguId {
      get { return toPlayerguId_; }
      set { SetToPlayerguId(value); }
    }
    /// <summary>
    /// The single path for every assignment, whether from caller code or from decoding, so value
    /// and flag always change together.
    /// </summary>
    public void SetToPlayerguId(long value) {
      hasToPlayerguId = true;
      toPlayerguId_ = value;
    }
    
    public const int titleFieldNumber = 2;
    private bool hasTitle;
    /// <summary>
    /// Starts as the empty string with hasTitle false, so an untouched title is left out entirely.
    /// An explicitly set empty title still costs two bytes: tag 18 and a length of 0.
    /// </summary>
    private string title_ = "";
    public bool HasTitle {
      get { return hasTitle; }
    }
    public string Title {
      get { return title_; }
      set { SetTitle(value); }
    }
    public void SetTitle(string value) {
      hasTitle = true;
      title_ = value;
    }
    
    public const int contentFieldNumber = 3;
    private bool hasContent;
    private string content_ = "";
    public bool HasContent {
      get { return hasContent; }
    }
    public string Content {
      get { return content_; }
      set { SetContent(value); }
    }
    public void SetContent(string value) {
      hasContent = true;
      content_ = value;
    }
    
    public const int attachmentsFieldNumber = 4;
    private bool hasAttachments;
    /// <summary>
    /// Fields 4 and 5 are both plain strings on the wire and are sized and written exactly like
    /// Title and Content.
    /// </summary>
    private string attachments_ = "";
    public bool HasAttachments {
      get { return hasAttachments; }
    }
    public string Attachments {
      get { return attachments_; }
      set { SetAttachments(value); }
    }
    public void SetAttachments(string value) {
      hasAttachments = true;
      attachments_ = value;
    }
    
    public const int attachmentsCountFieldNumber = 5;
    private bool hasAttachmentsCount;
    private string attachmentsCount_ = "";
    public bool HasAttachmentsCount {
      get { return hasAttachmentsCount; }
    }
    public string AttachmentsCount {
      get { return attachmentsCount_; }
      set { SetAttachmentsCount(value); }
    }
    public void SetAttachmentsCount(string value) {
      hasAttachmentsCount = true;
      attachmentsCount_ = value;
    }
    /// <summary>
    /// -1 means not yet computed. Any other value, including 0 for an empty message, is returned as
    /// is by SerializedSize from then on.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Example with ToPlayerguId 300 and Title "abc" set and nothing else. Field 1 takes 1 tag byte
    /// plus 2 varint bytes, 3 in all. Field 2 takes 1 tag byte, 1 length byte and 3 UTF-8 bytes, 5
    /// in all. The total is 8.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasToPlayerguId) {
        // A negative id is encoded as a ten-byte varint, so the field then takes 11 bytes.
        size += pb::CodedOutputStream.ComputeInt64Size(1, ToPlayerguId);
      }
      if (HasTitle) {
        size += pb::CodedOutputStream.ComputeStringSize(2, Title);
      }
      if (HasContent) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Content);
      }
      if (HasAttachments) {
        size += pb::CodedOutputStream.ComputeStringSize(4, Attachments);
      }
      if (HasAttachmentsCount) {
        size += pb::CodedOutputStream.ComputeStringSize(5, AttachmentsCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// The size is computed here only to fill memoizedSerializedSize, and the result is discarded.
    /// Fields are written in the same order and under the same flags that SerializedSize counts.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasToPlayerguId) {
        output.WriteInt64(1, ToPlayerguId);
      }
      if (HasTitle) {
        output.WriteString(2, Title);
      }
      if (HasContent) {
        output.WriteString(3, Content);
      }
      if (HasAttachments) {
        output.WriteString(4, Attachments);
      }
      if (HasAttachmentsCount) {
        output.WriteString(5, AttachmentsCount);
      }
    }
    /// <summary>
    /// Decodes into _base, not into this, and returns that same object. Each occurrence of a scalar
    /// field overwrites the previous one, so the last value wins. The cast throws
    /// InvalidCastException if _base is a different packet type.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGSendPrivateMail _this = (CGSendPrivateMail) _base;
      uint tag;
      while (true) {
        // A tag of 0, which the stream reports when no input remains, ends the loop. Every other
        // tag is the field number times 8 plus the wire type.
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.ToPlayerguId = input.ReadInt64();
            break;
          }
          // 18 is field 2 with wire type 2, a length-delimited string. 26, 34 and 42 are fields 3,
          // 4 and 5 built the same way.
          case 18: {
            _this.Title = input.ReadString();
            break;
          }
          case 26: {
            _this.Content = input.ReadString();
            break;
          }
          case 34: {
            _this.Attachments = input.ReadString();
            break;
          }
          case 42: {
            _this.AttachmentsCount = input.ReadString();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required, so any instance, even one with nothing set, counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
  /// <summary>
  /// Packet with no fields at all, so its whole meaning is carried by its type.
  /// </summary>
  [global::System.Serializable]
  public class CGTakeAllAttachment : PacketDistributed {
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// With no fields the size is always 0, and that 0 is cached like any other size.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Writes no bytes; the size call only fills the cache.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
    }
    /// <summary>
    /// The only handled tag is 0, on which _base is returned with nothing set on it.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGTakeAllAttachment _this = (CGTakeAllAttachment) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }
  
  /// <summary>
  /// Request carrying one optional int64 guid as field 1.
  /// </summary>
  [global::System.Serializable]
  public class CGTakeAttachment : PacketDistributed {
    public const int guidFieldNumber = 1;
    private bool hasGuid;
    private long guid_ = 0L;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public long Guid {
      get { return guid_; }
      set { SetGuid(value); }
    }
    public void SetGuid(long value) {
      hasGuid = true;
      guid_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Example: Guid 1 gives 1 tag byte plus 1 varint byte, 2 in all. An unset Guid gives 0 and an
    /// empty payload.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, Guid);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasGuid) {
        output.WriteInt64(1, Guid);
      }
    }
    /// <summary>
    /// Tag 8 is field 1 as a varint; repeated occurrences overwrite Guid, so the last one wins.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGTakeAttachment _this = (CGTakeAttachment) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.Guid = input.ReadInt64();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }
  
  /// <summary>
  /// Reply holding a list of GCTakeAttachmentsResult entries, each encoded as an embedded message
  /// under field 1.
  /// </summary>
  [global::System.Serializable]
  public class GCBatchTakeAttachmentsResult : PacketDistributed {
    public const int resultsFieldNumber = 1;
    /// <summary>
    /// Starts empty and grows only through AddResults, since resultsList hands out a read-only
    /// view.
    /// </summary>
    private pbc::PopsicleList<GCTakeAttachmentsResult> results_ = new pbc::PopsicleList<GCTakeAttachmentsResult>();
    public scg::IList<GCTakeAttachmentsResult> resultsList {
      get { return pbc::Lists.AsReadOnly(results_); }
    }
    public int resultsCount { get { return results_.Count; } }
    /// <summary>
    /// The index must lie between 0 and resultsCount minus 1.
    /// </summary>
    public GCTakeAttachmentsResult GetResults(int index) {
      return results_[index];
    }
    public void AddResults(GCTakeAttachmentsResult value) {
      results_.Add(value);
    }
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Each element costs its tag (1 byte for field 1), a varint length prefix and its own encoded
    /// size. Example: two results of 4 bytes each give 2 × (1 + 1 + 4) = 12. An empty list gives 0.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (GCTakeAttachmentsResult element in resultsList) {
        // This call also fills the element's own size cache, which WriteTo reads back for the
        // length prefix.
        int msgSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each element is written as tag, length and then the element's own fields, matching what
    /// SerializedSize counted per element.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (results_.Count > 0) {
        foreach (GCTakeAttachmentsResult element in resultsList) {
          output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
          // The length prefix comes from the element's cached size, so the bytes the element then
          // writes must match what its SerializedSize reported.
          output.WriteRawVarint32((uint) element.SerializedSize());
          element.WriteTo(output);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCBatchTakeAttachmentsResult _this = (GCBatchTakeAttachmentsResult) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // Tag 10 is field 1 with wire type 2. Each occurrence becomes a new element appended to
          // the list, so decoding into an object that already holds results adds to them rather
          // than replacing them.
          case 10: {
            GCTakeAttachmentsResult element = new GCTakeAttachmentsResult();
            // ReadMessage reads the length prefix and lets the element decode its own fields from
            // that span.
            input.ReadMessage(element);
            _this.AddResults(element);
            break;
          }
        }
      }
    }
    /// <summary>
    /// True only when every element is initialized. Because GCTakeAttachmentsResult.IsInitialized
    /// returns true, this returns true for any list, including an empty one.
    /// </summary>
    public override bool IsInitialized() {
      foreach (GCTakeAttachmentsResult element in resultsList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
  
  /// <summary>
  /// Reply with an optional int32 return code and a repeated list of Msg_MailInfo entries.
  /// </summary>
  [global::System.Serializable]
  public class GCGetMailsRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int mailInfoListFieldNumber = 2;
    /// <summary>
    /// Repeated embedded-message field 2, appended to only through AddMailInfoList.
    /// </summary>
    private pbc::PopsicleList<Msg_MailInfo> mailInfoList_ = new pbc::PopsicleList<Msg_MailInfo>();
    public scg::IList<Msg_MailInfo> mailInfoListList {
      get { return pbc::Lists.AsReadOnly(mailInfoList_); }
    }
    public int mailInfoListCount { get { return mailInfoList_.Count; } }
    public Msg_MailInfo GetMailInfoList(int index) {
      return mailInfoList_[index];
    }
    public void AddMailInfoList(Msg_MailInfo value) {
      mailInfoList_.Add(value);
    }
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// A RetCode of -1 costs 11 bytes, since a negative int32 is sign-extended to a ten-byte
    /// varint. A RetCode of 0 that was set costs 2.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      foreach (Msg_MailInfo element in mailInfoListList) {
        int msgSize = element.SerializedSize();
        // ComputeTagSize(2) is 1 byte. Example: an element of 130 bytes needs 1 + 2 + 130 = 133,
        // because the length 130 takes two varint bytes.
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // For an empty list nothing is written, matching the 0 bytes SerializedSize adds for it.
      if (mailInfoList_.Count > 0) {
        foreach (Msg_MailInfo element in mailInfoListList) {
          output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint) element.SerializedSize());
          element.WriteTo(output);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGetMailsRet _this = (GCGetMailsRet) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          // Tag 18 here is field 2 as an embedded message, not a string as in CGSendPrivateMail.
          // Each occurrence appends one Msg_MailInfo to the list.
          case 18: {
            Msg_MailInfo element = new Msg_MailInfo();
            input.ReadMessage(element);
            _this.AddMailInfoList(element);
            break;
          }
        }
      }
    }
    /// <summary>
    /// Delegates to each Msg_MailInfo, so one uninitialized element makes the whole reply
    /// uninitialized.
    /// </summary>
    public override bool IsInitialized() {
      foreach (Msg_MailInfo element in mailInfoListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
  
  /// <summary>
  /// Notification holding a single embedded Msg_MailInfo under field 1.
  /// </summary>
  [global::System.Serializable]
  public class GCNotifyNewMail : PacketDistributed {
    public const int mailInfoFieldNumber = 1;
    private bool hasMailInfo;
    /// <summary>
    /// Starts as a fresh Msg_MailInfo rather than null, with hasMailInfo false. SerializedSize and
    /// WriteTo call into it without checking, so passing null to SetMailInfo makes them throw
    /// NullReferenceException.
    /// </summary>
    private Msg_MailInfo mailInfo_ = new Msg_MailInfo();
    public bool HasMailInfo {
      get { return hasMailInfo; }
    }
    public Msg_MailInfo MailInfo {
      get { return mailInfo_; }
      set { SetMailInfo(value); }
    }
    public void SetMailInfo(Msg_MailInfo value) {
      hasMailInfo = true;
      mailInfo_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Field 1 is counted regardless of HasMailInfo. When it was never set, the default
      // Msg_MailInfo is counted as an embedded message of its own size.
      if (true) {
        int msgSize = MailInfo.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      // Mirrors SerializedSize: the embedded message is always written, so a receiver always sees
      // field 1 present.
      if (true) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) MailInfo.SerializedSize());
        MailInfo.WriteTo(output);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCNotifyNewMail _this = (GCNotifyNewMail) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // Each tag 10 builds a new Msg_MailInfo and replaces the previous one. With repeated
          // occurrences the last one wins; they are not merged.
          case 10: {
            Msg_MailInfo element = new Msg_MailInfo();
            input.ReadMessage(element);
            _this.MailInfo = element;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Checks the nested message only when HasMailInfo is set, even though WriteTo writes it either
    /// way.
    /// </summary>
    public override bool IsInitialized() {
      if (HasMailInfo) {
        if (!MailInfo.IsInitialized()) return false;
      }
      return true;
    }
  }
  
  /// <summary>
  /// Reply with an optional int32 return code and an optional string under field 2.
  /// </summary>
  [global::System.Serializable]
  public class GCSendMailRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int toNameFieldNumber = 2;
    private bool hasToName;
    private string toName_ = "";
    public bool HasToName {
      get { return hasToName; }
    }
    public string ToName {
      get { return toName_; }
      set { SetToName(value); }
    }
    public void SetToName(string value) {
      hasToName = true;
      toName_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Example with RetCode 0 and ToName "ab" both set: field 1 takes 1 + 1 bytes, field 2 takes 1
    /// + 1 + 2, total 6.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasToName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, ToName);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasToName) {
        output.WriteString(2, ToName);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCSendMailRet _this = (GCSendMailRet) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          // Tag 18 is field 2, a length-delimited string.
          case 18: {
            _this.ToName = input.ReadString();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }
  
  /// <summary>
  /// Per-attachment result holding an int64 guid and an int32 result value; used as the element
  /// type of GCBatchTakeAttachmentsResult.
  /// </summary>
  [global::System.Serializable]
  public class GCTakeAttachmentsResult : PacketDistributed {
    public const int guidFieldNumber = 1;
    private bool hasGuid;
    private long guid_ = 0L;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public long Guid {
      get { return guid_; }
      set { SetGuid(value); }
    }
    public void SetGuid(long value) {
      hasGuid = true;
      guid_ = value;
    }
    
    public const int takeResultFieldNumber = 2;
    private bool hasTakeResult;
    private int takeResult_ = 0;
    public bool HasTakeResult {
      get { return hasTakeResult; }
    }
    public int TakeResult {
      get { return takeResult_; }
      set { SetTakeResult(value); }
    }
    public void SetTakeResult(int value) {
      hasTakeResult = true;
      takeResult_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// This is the per-element size that GCBatchTakeAttachmentsResult adds to its own total and
    /// writes as the length prefix.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, Guid);
      }
      if (HasTakeResult) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, TakeResult);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasGuid) {
        output.WriteInt64(1, Guid);
      }
      if (HasTakeResult) {
        output.WriteInt32(2, TakeResult);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCTakeAttachmentsResult _this = (GCTakeAttachmentsResult) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.Guid = input.ReadInt64();
            break;
          }
          // 16 is field 2 with wire type 0, so TakeResult is read as a varint. By contrast, tag 18
          // would mark a length-delimited field 2.
          case 16: {
            _this.TakeResult = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }
  
  /// <summary>
  /// Request with an optional player id, an optional int32 status and a repeated int64 guid list
  /// under field 3.
  /// </summary>
  [global::System.Serializable]
  public class GMChangeMailStatus : PacketDistributed {
    public const int playerGuIdFieldNumber = 1;
    private bool hasPlayerGuId;
    private long playerGuId_ = 0L;
    public bool HasPlayerGuId {
      get { return hasPlayerGuId; }
    }
    public long PlayerGuId {
      get { return playerGuId_; }
      set { SetPlayerGuId(value); }
    }
    public void SetPlayerGuId(long value) {
      hasPlayerGuId = true;
      playerGuId_ = value;
    }
    
    public const int mailStatusFieldNumber = 2;
    private bool hasMailStatus;
    private int mailStatus_ = 0;
    public bool HasMailStatus {
      get { return hasMailStatus; }
    }
    public int MailStatus {
      get { return mailStatus_; }
      set { SetMailStatus(value); }
    }
    public void SetMailStatus(int value) {
      hasMailStatus = true;
      mailStatus_ = value;
    }
    
    public const int guidFieldNumber = 3;
    /// <summary>
    /// Repeated int64 field 3, stored unpacked: every element is written with its own tag, as
    /// WriteTo shows.
    /// </summary>
    private pbc::PopsicleList<long> guid_ = new pbc::PopsicleList<long>();
    public scg::IList<long> guidList {
      get { return pbc::Lists.AsReadOnly(guid_); }
    }
    public int guidCount { get { return guid_.Count; } }
    public long GetGuid(int index) {
      return guid_[index];
    }
    public void AddGuid(long value) {
      guid_.Add(value);
    }
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerGuId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
      }
      if (HasMailStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, MailStatus);
      }
      {
        // Each element costs its varint bytes plus one tag byte, since the tag for field 3 (24)
        // fits in one byte; the factor 1 is that tag size. Example: guids 5 and 300 give 1 + 2
        // data bytes plus 2 tag bytes, 5 in all.
        int dataSize = 0;
        foreach (long element in guidList) {
          dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * guid_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasPlayerGuId) {
        output.WriteInt64(1, PlayerGuId);
      }
      if (HasMailStatus) {
        output.WriteInt32(2, MailStatus);
      }
      // Each guid is written as its own field-3 varint, in list order.
      if (guid_.Count > 0) {
        foreach (long element in guidList) {
          output.WriteInt64(3, element);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMChangeMailStatus _this = (GMChangeMailStatus) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.PlayerGuId = input.ReadInt64();
            break;
          }
          case 16: {
            _this.MailStatus = input.ReadInt32();
            break;
          }
          // Each tag 24 appends one guid. Decoding into a message that already holds guids keeps
          // them and adds the new ones after.
          case 24: {
            _this.AddGuid(input.ReadInt64());
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }
  
  /// <summary>
  /// Request carrying only an optional int64 player id as field 1.
  /// </summary>
  [global::System.Serializable]
  public class GMDeleteAllMail : PacketDistributed {
    public const int playerGuIdFieldNumber = 1;
    private bool hasPlayerGuId;
    private long playerGuId_ = 0L;
    public bool HasPlayerGuId {
      get { return hasPlayerGuId; }
    }
    public long PlayerGuId {
      get { return playerGuId_; }
      set { SetPlayerGuId(value); }
    }
    public void SetPlayerGuId(long value) {
      hasPlayerGuId = true;
      playerGuId_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Example: PlayerGuId 1 gives 2 bytes. Never setting it gives 0 bytes and an empty payload.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerGuId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasPlayerGuId) {
        output.WriteInt64(1, PlayerGuId);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMDeleteAllMail _this = (GMDeleteAllMail) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.PlayerGuId = input.ReadInt64();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }
  
  /// <summary>
  /// Request with an optional player id and a repeated int64 guid list under field 2.
  /// </summary>
  [global::System.Serializable]
  public class GMDeleteExcuteMail : PacketDistributed {
    public const int playerGuIdFieldNumber = 1;
    private bool hasPlayerGuId;
    private long playerGuId_ = 0L;
    public bool HasPlayerGuId {
      get { return hasPlayerGuId; }
    }
    public long PlayerGuId {
      get { return playerGuId_; }
      set { SetPlayerGuId(value); }
    }
    public void SetPlayerGuId(long value) {
      hasPlayerGuId = true;
      playerGuId_ = value;
    }
    
    public const int guidFieldNumber = 2;
    private pbc::PopsicleList<long> guid_ = new pbc::PopsicleList<long>();
    public scg::IList<long> guidList {
      get { return pbc::Lists.AsReadOnly(guid_); }
    }
    public int guidCount { get { return guid_.Count; } }
    public long GetGuid(int index) {
      return guid_[index];
    }
    public void AddGuid(long value) {
      guid_.Add(value);
    }
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerGuId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
      }
      {
        // Same unpacked layout as GMChangeMailStatus but on field 2, whose tag (16) is also one
        // byte. With no player id and an empty list the message is 0 bytes.
        int dataSize = 0;
        foreach (long element in guidList) {
          dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * guid_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasPlayerGuId) {
        output.WriteInt64(1, PlayerGuId);
      }
      if (guid_.Count > 0) {
        foreach (long element in guidList) {
          output.WriteInt64(2, element);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMDeleteExcuteMail _this = (GMDeleteExcuteMail) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.PlayerGuId = input.ReadInt64();
            break;
          }
          // Tag 16 is field 2 with wire type 0; guids are appended in the order they arrive.
          case 16: {
            _this.AddGuid(input.ReadInt64());
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }
  
  /// <summary>
  /// Same fields, field numbers and encoding as GMDeleteExcuteMail: an optional player id and an
  /// unpacked repeated guid list under field 2.
  /// </summary>
  [global::System.Serializable]
  public class GMDeleteMail : PacketDistributed {
    public const int playerGuIdFieldNumber = 1;
    private bool hasPlayerGuId;
    private long playerGuId_ = 0L;
    public bool HasPlayerGuId {
      get { return hasPlayerGuId; }
    }
    public long PlayerGuId {
      get { return playerGuId_; }
      set { SetPlayerGuId(value); }
    }
    public void SetPlayerGuId(long value) {
      hasPlayerGuId = true;
      playerGuId_ = value;
    }
    
    public const int guidFieldNumber = 2;
    private pbc::PopsicleList<long> guid_ = new pbc::PopsicleList<long>();
    public scg::IList<long> guidList {
      get { return pbc::Lists.AsReadOnly(guid_); }
    }
    public int guidCount { get { return guid_.Count; } }
    public long GetGuid(int index) {
      return guid_[index];
    }
    public void AddGuid(long value) {
      guid_.Add(value);
    }
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerGuId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
      }
      {
        // Each guid costs its varint length plus one tag byte. Example: three guids of 1 each give
        // 3 + 3 = 6 bytes.
        int dataSize = 0;
        foreach (long element in guidList) {
          dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * guid_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasPlayerGuId) {
        output.WriteInt64(1, PlayerGuId);
      }
      if (guid_.Count > 0) {
        foreach (long element in guidList) {
          output.WriteInt64(2, element);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMDeleteMail _this = (GMDeleteMail) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.PlayerGuId = input.ReadInt64();
            break;
          }
          case 16: {
            _this.AddGuid(input.ReadInt64());
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }
  
  /// <summary>
  /// Request with three optional scalars: an int64 player id and two int32 values under fields 2
  /// and 3.
  /// </summary>
  [global::System.Serializable]
  public class GMGetListMails : PacketDistributed {
    public const int playerGuIdFieldNumber = 1;
    private bool hasPlayerGuId;
    private long playerGuId_ = 0L;
    public bool HasPlayerGuId {
      get { return hasPlayerGuId; }
    }
    public long PlayerGuId {
      get { return playerGuId_; }
      set { SetPlayerGuId(value); }
    }
    public void SetPlayerGuId(long value) {
      hasPlayerGuId = true;
      playerGuId_ = value;
    }
    
    public const int mailTypeFieldNumber = 2;
    private bool hasMailType;
    private int mailType_ = 0;
    public bool HasMailType {
      get { return hasMailType; }
    }
    public int MailType {
      get { return mailType_; }
      set { SetMailType(value); }
    }
    public void SetMailType(int value) {
      hasMailType = true;
      mailType_ = value;
    }
    
    public const int currPageFieldNumber = 3;
    private bool hasCurrPage;
    private int currPage_ = 0;
    public bool HasCurrPage {
      get { return hasCurrPage; }
    }
    public int CurrPage {
      get { return currPage_; }
      set { SetCurrPage(value); }
    }
    public void SetCurrPage(int value) {
      hasCurrPage = true;
      currPage_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Example with PlayerGuId 1, MailType 2 and CurrPage 0 all set: 2 + 2 + 2 = 6 bytes. A
    /// CurrPage never set is left out and reads back as 0 with HasCurrPage false.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerGuId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
      }
      if (HasMailType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, MailType);
      }
      if (HasCurrPage) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, CurrPage);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasPlayerGuId) {
        output.WriteInt64(1, PlayerGuId);
      }
      if (HasMailType) {
        output.WriteInt32(2, MailType);
      }
      if (HasCurrPage) {
        output.WriteInt32(3, CurrPage);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMGetListMails _this = (GMGetListMails) _base;
      uint tag;
      while (true) {
        tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.PlayerGuId = input.ReadInt64();
            break;
          }
          case 16: {
            _this.MailType = input.ReadInt32();
            break;
          }
          // Tag 24 is field 3 as a varint and decodes CurrPage; the last occurrence wins.
          case 24: {
            _this.CurrPage = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// Every field is optional, so any instance counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
