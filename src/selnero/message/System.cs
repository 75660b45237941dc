/*
 * Defines wire messages for mail and for arena and robot requests. Each one is a PacketDistributed
 * subclass that encodes and decodes itself in protocol buffer wire format through
 * Google.ProtocolBuffers coded streams. Each optional field pairs a value with a presence flag
 * that its setter raises, and most sizing, writing and decoding steps act only on fields whose
 * flag is set. WriteTo calls SerializedSize first; that method computes the byte count once and
 * caches it in memoizedSerializedSize. MergeFrom reads tags until the stream reports its end and
 * sends each known tag to a setter on the instance it was given. WMSendSystemMail nests a
 * Msg_SystemMail as a length-delimited field, so the inner size must be known before the inner
 * bytes are written.
 */
namespace selnero.message {
/// <summary>
/// Carries one mail record: sender ids and name, type and status codes, title, body, two attachment
/// strings and a post time, numbered 1 to 10 on the wire. All ten fields are optional. A field is
/// encoded only after its setter or property marks it present, so assigning 0 or an empty string
/// still sends it.
/// </summary>
[global::System.Serializable]
public class Msg_MailInfo : PacketDistributed {

    /// <summary>
    /// Field numbers combine with the wire type into the tags MergeFrom matches: tag = number × 8 +
    /// wire type. So Guid (1, varint type 0) is read as tag 8, and FromName (3, length-delimited
    /// type 2) as tag 26.
    /// </summary>
    public const int guidFieldNumber = 1;
    /// <summary>
    /// Presence flag that starts false. Only SetGuid raises it, and nothing in this class clears it
    /// again.
    /// </summary>
    private bool hasGuid;
    public bool HasGuid {
      get {
        return hasGuid;
      }
    }
    /// <summary>
    /// The getter returns the stored value whether or not HasGuid is set, so an unset Guid reads as
    /// 0. Check HasGuid to tell an unset Guid from a Guid set to 0.
    /// </summary>
    public long Guid {
      get {
        return guid_;
      }
      set {
        SetGuid(value);
      }
    }
    /// <summary>
    /// The property setter routes here, so both paths raise the flag. Writing the default 0 still
    /// counts as present and costs bytes on the wire.
    /// </summary>
    public void SetGuid(long value) {
      hasGuid = true;
      guid_ = value;
    }
    private long guid_ = 0L;
    public const int fromPlayerguIdFieldNumber = 2;
    private bool hasFromPlayerguId;
    public bool HasFromPlayerguId {
      get {
        return hasFromPlayerguId;
      }
    }
    public long FromPlayerguId {
      get {
        return fromPlayerguId_;
      }
      set {
        SetFromPlayerguId(value);
      }
    }
    public void SetFromPlayerguId(long value) {
      hasFromPlayerguId = true;
      fromPlayerguId_ = value;
    }
    private long fromPlayerguId_ = 0L;
    public const int fromNameFieldNumber = 3;
    private bool hasFromName;
    public bool HasFromName {
      get {
        return hasFromName;
      }
    }
    public string FromName {
      get {
        return fromName_;
      }
      set {
        SetFromName(value);
      }
    }
    public void SetFromName(string value) {
      hasFromName = true;
      fromName_ = value;
    }
    /// <summary>
    /// Defaults to an empty string rather than null, so reading FromName before any set returns "".
    /// The setter stores whatever value it is given, with no check.
    /// </summary>
    private string fromName_ = "";
    public const int mailTypeFieldNumber = 4;
    private bool hasMailType;
    public bool HasMailType {
      get {
        return hasMailType;
      }
    }
    /// <summary>
    /// MailType and MailStatus are int32 varints. A negative value is sign-extended and takes 10
    /// bytes, while 0 to 127 take one byte.
    /// </summary>
    public int MailType {
      get {
        return mailType_;
      }
      set {
        SetMailType(value);
      }
    }
    public void SetMailType(int value) {
      hasMailType = true;
      mailType_ = value;
    }
    private int mailType_ = 0;
    public const int mailStatusFieldNumber = 5;
    private bool hasMailStatus;
    public bool HasMailStatus {
      get {
        return hasMailStatus;
      }
    }
    public int MailStatus {
      get {
        return mailStatus_;
      }
      set {
        SetMailStatus(value);
      }
    }
    public void SetMailStatus(int value) {
      hasMailStatus = true;
      mailStatus_ = value;
    }
    private int mailStatus_ = 0;
    public const int titleFieldNumber = 6;
    private bool hasTitle;
    public bool HasTitle {
      get {
        return hasTitle;
      }
    }
    public string Title {
      get {
        return title_;
      }
      set {
        SetTitle(value);
      }
    }
    public void SetTitle(string value) {
      hasTitle = true;
      title_ = value;
    }
    private string title_ = "";
    public const int contentFieldNumber = 7;
    private bool hasContent;
    public bool HasContent {
      get {
        return hasContent;
      }
    }
    public string Content {
      get {
        return content_;
      }
      set {
        SetContent(value);
      }
    }
    public void SetContent(string value) {
      hasContent = true;
      content_ = value;
    }
    private string content_ = "";
    /// <summary>
    /// Attachments (8) and AttachmentsCount (9) are both plain strings on the wire. Nothing in this
    /// class parses them or checks that one agrees with the other.
    /// </summary>
    public const int attachmentsFieldNumber = 8;
    private bool hasAttachments;
    public bool HasAttachments {
      get {
        return hasAttachments;
      }
    }
    public string Attachments {
      get {
        return attachments_;
      }
      set {
        SetAttachments(value);
      }
    }
    public void SetAttachments(string value) {
      hasAttachments = true;
      attachments_ = value;
    }
    private string attachments_ = "";
    public const int attachmentsCountFieldNumber = 9;
    private bool hasAttachmentsCount;
    public bool HasAttachmentsCount {
      get {
        return hasAttachmentsCount;
      }
    }
    public string AttachmentsCount {
      get {
        return attachmentsCount_;
      }
      set {
        SetAttachmentsCount(value);
      }
    }
    public void SetAttachmentsCount(string value) {
      hasAttachmentsCount = true;
      attachmentsCount_ = value;
    }
    private string attachmentsCount_ = "";
    public const int postTimeFieldNumber = 10;
    private bool hasPostTime;
    public bool HasPostTime {
      get {
        return hasPostTime;
      }
    }
    public long PostTime {
      get {
        return postTime_;
      }
      set {
        SetPostTime(value);
      }
    }
    public void SetPostTime(long value) {
      hasPostTime = true;
      postTime_ = value;
    }
    private long postTime_ = 0L;
    /// <summary>
    /// -1 means the size has not yet been computed, and SerializedSize fills it in on the first
    /// call. No setter resets it, so the cached number reflects the fields as they stood at that
    /// first call.
    /// </summary>
    private int memoizedSerializedSize = -1;
  
    /// <summary>
    /// Adds, for each present field, its tag bytes plus its encoded value. Example: Guid = 5 and
    /// Title = "hi" give (1 tag + 1 varint) + (1 tag + 1 length + 2 bytes) = 6.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // A cached value is returned without looking at the fields again.
      if (size != -1) return size;
    
      size = 0;
      if (HasGuid) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, Guid);
      }
      if (HasFromPlayerguId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, FromPlayerguId);
      }
      if (HasFromName) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, FromName);
      }
      if (HasMailType) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, MailType);
      }
      if (HasMailStatus) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, MailStatus);
      }
      if (HasTitle) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(6, Title);
      }
      if (HasContent) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(7, Content);
      }
      if (HasAttachments) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(8, Attachments);
      }
      if (HasAttachmentsCount) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(9, AttachmentsCount);
      }
      if (HasPostTime) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(10, PostTime);
      }
      // Stored after every present field has been counted, so later calls, including the one at
      // the start of WriteTo, return it directly.
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Writes the present fields in ascending field-number order, the same order SerializedSize
    /// counts them in.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      // The result is discarded. The call only primes the cached size; this flat message does not
      // need that size to write its own bytes.
      int _ = SerializedSize();
      if (HasGuid) {
        output.WriteInt64(1, Guid);
      }
      if (HasFromPlayerguId) {
        output.WriteInt64(2, FromPlayerguId);
      }
      if (HasFromName) {
        output.WriteString(3, FromName);
      }
      if (HasMailType) {
        output.WriteInt32(4, MailType);
      }
      if (HasMailStatus) {
        output.WriteInt32(5, MailStatus);
      }
      if (HasTitle) {
        output.WriteString(6, Title);
      }
      if (HasContent) {
        output.WriteString(7, Content);
      }
      if (HasAttachments) {
        output.WriteString(8, Attachments);
      }
      if (HasAttachmentsCount) {
        output.WriteString(9, AttachmentsCount);
      }
      if (HasPostTime) {
        output.WriteInt64(10, PostTime);
      }
    }

    /// <summary>
    /// Decodes into _base, not into this, and returns that same instance; the cast throws if _base
    /// is some other type. Fields already set on _base are overwritten only where the stream
    /// carries them, so decoding merges into the instance rather than resetting it.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      Msg_MailInfo _this = (Msg_MailInfo)_base;
      while (true) {
        // ReadTag returns 0 at the end of input, and that 0 leaves the loop through case 0.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // 8 = field 1 × 8 + varint type 0. The later cases follow the same rule; for example,
          // PostTime gives 10 × 8 + 0 = 80.
          case 8: {
            // Assigning through the property raises HasGuid, so a decoded field is written again
            // on re-encode even when its value is 0.
            _this.Guid = input.ReadInt64();
            break;
          }
          case 16: {
            _this.FromPlayerguId = input.ReadInt64();
            break;
          }
          // 26 = 3 × 8 + 2; wire type 2 is the length-delimited type that strings use.
          case 26: {
            _this.FromName = input.ReadString();
            break;
          }
          case 32: {
            _this.MailType = input.ReadInt32();
            break;
          }
          case 40: {
            _this.MailStatus = input.ReadInt32();
            break;
          }
          case 50: {
            _this.Title = input.ReadString();
            break;
          }
          case 58: {
            _this.Content = input.ReadString();
            break;
          }
          case 66: {
            _this.Attachments = input.ReadString();
            break;
          }
          case 74: {
            _this.AttachmentsCount = input.ReadString();
            break;
          }
          case 80: {
            _this.PostTime = input.ReadInt64();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required, so every instance counts as initialized, including an empty one.
    /// </summary>
    public override bool IsInitialized() {
      return  true;
    }
}

/// <summary>
/// Describes a system mail to send: sender fields, text, attachments and a post time, plus
/// TargetType, a list of recipient GUIDs, DelayTime, CycNum and CycDelayTime. Its field numbers
/// differ from Msg_MailInfo's for fields with the same names; Title is 4 here and 6 there, so bytes
/// of one message do not decode field for field as the other.
/// </summary>
[global::System.Serializable]
public class Msg_SystemMail : PacketDistributed {
  private int memoizedSerializedSize = -1;
  
    /// <summary>
    /// FromId is an int32 kept separate from the int64 FromPlayerGuId. Either, both or neither may
    /// be present.
    /// </summary>
    public const int fromIdFieldNumber = 1;
    private bool hasFromId;
    public bool HasFromId {
      get {
        return hasFromId;
      }
    }
    public int FromId {
      get {
        return fromId_;
      }
      set {
        SetFromId(value);
      }
    }
    public void SetFromId(int value) {
      hasFromId = true;
      fromId_ = value;
    }
    private int fromId_ = 0;
    public const int fromPlayerGuIdFieldNumber = 2;
    private bool hasFromPlayerGuId;
    public bool HasFromPlayerGuId {
      get {
        return hasFromPlayerGuId;
      }
    }
    public long FromPlayerGuId {
      get {
        return fromPlayerGuId_;
      }
      set {
        SetFromPlayerGuId(value);
      }
    }
    public void SetFromPlayerGuId(long value) {
      hasFromPlayerGuId = true;
      fromPlayerGuId_ = value;
    }
    private long fromPlayerGuId_ = 0L;
    public const int fromNameFieldNumber = 3;
    private bool hasFromName;
    public bool HasFromName {
      get {
        return hasFromName;
      }
    }
    public string FromName {
      get {
        return fromName_;
      }
      set {
        SetFromName(value);
      }
    }
    public void SetFromName(string value) {
      hasFromName = true;
      fromName_ = value;
    }
    private string fromName_ = "";
    public const int titleFieldNumber = 4;
    private bool hasTitle;
    public bool HasTitle {
      get {
        return hasTitle;
      }
    }
    public string Title {
      get {
        return title_;
      }
      set {
        SetTitle(value);
      }
    }
    public void SetTitle(string value) {
      hasTitle = true;
      title_ = value;
    }
    private string title_ = "";
    public const int contentFieldNumber = 5;
    private bool hasContent;
    public bool HasContent {
      get {
        return hasContent;
      }
    }
    public string Content {
      get {
        return content_;
      }
      set {
        SetContent(value);
      }
    }
    public void SetContent(string value) {
      hasContent = true;
      content_ = value;
    }
    private string content_ = "";
    public const int attachmentsFieldNumber = 6;
    private bool hasAttachments;
    public bool HasAttachments {
      get {
        return hasAttachments;
      }
    }
    public string Attachments {
      get {
        return attachments_;
      }
      set {
        SetAttachments(value);
      }
    }
    public void SetAttachments(string value) {
      hasAttachments = true;
      attachments_ = value;
    }
    private string attachments_ = "";
    public const int attachmentsCountFieldNumber = 7;
    private bool hasAttachmentsCount;
    public bool HasAttachmentsCount {
      get {
        return hasAttachmentsCount;
      }
    }
    public string AttachmentsCount {
      get {
        return attachmentsCount_;
      }
      set {
        SetAttachmentsCount(value);
      }
    }
    public void SetAttachmentsCount(string value) {
      hasAttachmentsCount = true;
      attachmentsCount_ = value;
    }
    private string attachmentsCount_ = "";
    public const int postTimeFieldNumber = 8;
    private bool hasPostTime;
    public bool HasPostTime {
      get {
        return hasPostTime;
      }
    }
    public long PostTime {
      get {
        return postTime_;
      }
      set {
        SetPostTime(value);
      }
    }
    public void SetPostTime(long value) {
      hasPostTime = true;
      postTime_ = value;
    }
    private long postTime_ = 0L;
    /// <summary>
    /// TargetType is stored and sent as a plain int32. Nothing here checks it against the recipient
    /// list.
    /// </summary>
    public const int targetTypeFieldNumber = 9;
    private bool hasTargetType;
    public bool HasTargetType {
      get {
        return hasTargetType;
      }
    }
    public int TargetType {
      get {
        return targetType_;
      }
      set {
        SetTargetType(value);
      }
    }
    public void SetTargetType(int value) {
      hasTargetType = true;
      targetType_ = value;
    }
    private int targetType_ = 0;
    public const int toPlayerGuIdFieldNumber = 10;
    /// <summary>
    /// A repeated field with no presence flag, so an empty list means the field is absent.
    /// Duplicates are kept, and the list order is the order written to the wire.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<long> toPlayerGuId_ = new Google.ProtocolBuffers.Collections.PopsicleList<long>();
    /// <summary>
    /// Returns a read-only view over the backing list. Callers add entries through AddToPlayerGuId,
    /// not through this view.
    /// </summary>
    public global::System.Collections.Generic.IList<long> toPlayerGuIdList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(toPlayerGuId_); }
    }
    public int toPlayerGuIdCount {
      get { return toPlayerGuId_.Count; }
    }
    /// <summary>
    /// An index outside the range 0 to toPlayerGuIdCount - 1 fails in the list indexer.
    /// </summary>
    public long GetToPlayerGuId(int index) {
      return toPlayerGuId_[index];
    }
    /// <summary>
    /// Appends one entry. MergeFrom also calls this once for each tag-80 entry, so decoding into an
    /// instance that already holds GUIDs adds to them.
    /// </summary>
    public void AddToPlayerGuId(long value) {
      toPlayerGuId_.Add(value);
    }
    /// <summary>
    /// DelayTime, CycNum and CycDelayTime are int32 fields 11 to 13. They are sized and written
    /// after the recipient list, which keeps field-number order.
    /// </summary>
    public const int delayTimeFieldNumber = 11;
    private bool hasDelayTime;
    public bool HasDelayTime {
      get {
        return hasDelayTime;
      }
    }
    public int DelayTime {
      get {
        return delayTime_;
      }
      set {
        SetDelayTime(value);
      }
    }
    public void SetDelayTime(int value) {
      hasDelayTime = true;
      delayTime_ = value;
    }
    private int delayTime_ = 0;
    public const int cycNumFieldNumber = 12;
    private bool hasCycNum;
    public bool HasCycNum {
      get {
        return hasCycNum;
      }
    }
    public int CycNum {
      get {
        return cycNum_;
      }
      set {
        SetCycNum(value);
      }
    }
    public void SetCycNum(int value) {
      hasCycNum = true;
      cycNum_ = value;
    }
    private int cycNum_ = 0;
    public const int cycDelayTimeFieldNumber = 13;
    private bool hasCycDelayTime;
    public bool HasCycDelayTime {
      get {
        return hasCycDelayTime;
      }
    }
    public int CycDelayTime {
      get {
        return cycDelayTime_;
      }
      set {
        SetCycDelayTime(value);
      }
    }
    public void SetCycDelayTime(int value) {
      hasCycDelayTime = true;
      cycDelayTime_ = value;
    }
    private int cycDelayTime_ = 0;
    /// <summary>
    /// Counts fields in field-number order. The recipient list is always included in the sum and
    /// adds 0 when it is empty.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
    
      size = 0;
      if (HasFromId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, FromId);
      }
      if (HasFromPlayerGuId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, FromPlayerGuId);
      }
      if (HasFromName) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, FromName);
      }
      if (HasTitle) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(4, Title);
      }
      if (HasContent) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(5, Content);
      }
      if (HasAttachments) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(6, Attachments);
      }
      if (HasAttachmentsCount) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(7, AttachmentsCount);
      }
      if (HasPostTime) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(8, PostTime);
      }
      if (HasTargetType) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(9, TargetType);
      }
      {
        // Each GUID is written unpacked with its own tag. Tag 80 fits in one varint byte, which
        // gives the 1 × Count term. Example: GUIDs 5 and 300 take 1 + 2 value bytes plus 2 tag
        // bytes, 5 in total.
        int dataSize = 0;
        foreach (long element in toPlayerGuIdList) {
          dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * toPlayerGuId_.Count;
      }
      if (HasDelayTime) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(11, DelayTime);
      }
      if (HasCycNum) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(12, CycNum);
      }
      if (HasCycDelayTime) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(13, CycDelayTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// As in the other messages, the size is primed first. The flat fields and the GUID list do not
    /// need that size to be written.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasFromId) {
        output.WriteInt32(1, FromId);
      }
      if (HasFromPlayerGuId) {
        output.WriteInt64(2, FromPlayerGuId);
      }
      if (HasFromName) {
        output.WriteString(3, FromName);
      }
      if (HasTitle) {
        output.WriteString(4, Title);
      }
      if (HasContent) {
        output.WriteString(5, Content);
      }
      if (HasAttachments) {
        output.WriteString(6, Attachments);
      }
      if (HasAttachmentsCount) {
        output.WriteString(7, AttachmentsCount);
      }
      if (HasPostTime) {
        output.WriteInt64(8, PostTime);
      }
      if (HasTargetType) {
        output.WriteInt32(9, TargetType);
      }
      // Writes one tag-80 entry per GUID in list order, as separate entries rather than a packed
      // block. An empty list writes nothing.
      if (toPlayerGuId_.Count > 0) {
        foreach (long element in toPlayerGuIdList) {
          output.WriteInt64(10, element);
        }
      }
      if (HasDelayTime) {
        output.WriteInt32(11, DelayTime);
      }
      if (HasCycNum) {
        output.WriteInt32(12, CycNum);
      }
      if (HasCycDelayTime) {
        output.WriteInt32(13, CycDelayTime);
      }
    }

    /// <summary>
    /// Uses the same decode loop as Msg_MailInfo, with tags taken from this message's own field
    /// numbers. For example, PostTime gives 8 × 8 + 0 = 64, and TargetType gives 9 × 8 + 0 = 72.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      Msg_SystemMail _this = (Msg_SystemMail)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.FromId = input.ReadInt32();
            break;
          }
          case 16: {
            _this.FromPlayerGuId = input.ReadInt64();
            break;
          }
          case 26: {
            _this.FromName = input.ReadString();
            break;
          }
          // 34 = Title's field number 4 × 8 + 2. The same Title field is tag 50 in Msg_MailInfo.
          case 34: {
            _this.Title = input.ReadString();
            break;
          }
          case 42: {
            _this.Content = input.ReadString();
            break;
          }
          case 50: {
            _this.Attachments = input.ReadString();
            break;
          }
          case 58: {
            _this.AttachmentsCount = input.ReadString();
            break;
          }
          case 64: {
            _this.PostTime = input.ReadInt64();
            break;
          }
          case 72: {
            _this.TargetType = input.ReadInt32();
            break;
          }
          // Each occurrence appends one GUID, so N entries in the stream add N list items in
          // stream order.
          case 80: {
        _this.AddToPlayerGuId( input.ReadInt64());
            break;
          }
          case 88: {
            _this.DelayTime = input.ReadInt32();
            break;
          }
          case 96: {
            _this.CycNum = input.ReadInt32();
            break;
          }
          case 104: {
            _this.CycDelayTime = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required, and nothing nested is checked, so this returns true for every
    /// instance.
    /// </summary>
    public override bool IsInitialized() {
      return  true;
    }
}

//发送系統信件
[global::System.Serializable]
public class WMSendSystemMail : PacketDistributed {

    /// <summary>
    /// The wrapper's only field, number 1, holding one Msg_SystemMail.
    /// </summary>
    public const int systemMailFieldNumber = 1;
    private bool hasSystemMail;
    public bool HasSystemMail {
      get {
        return hasSystemMail;
      }
    }
    public Msg_SystemMail SystemMail {
      get {
        return systemMail_;
      }
      set {
        SetSystemMail(value);
      }
    }
    public void SetSystemMail(Msg_SystemMail value) {
      hasSystemMail = true;
      systemMail_ = value;
    }
    /// <summary>
    /// Starts as an empty Msg_SystemMail, so SystemMail is not null unless null is assigned. The
    /// nested message is sized and written even when HasSystemMail is false.
    /// </summary>
    private Msg_SystemMail systemMail_ = new Msg_SystemMail();
    private int memoizedSerializedSize = -1;
  
    /// <summary>
    /// Size of a length-delimited nested field: tag bytes + varint length prefix + inner bytes.
    /// Example: an inner size of 20 gives 1 + 1 + 20 = 22, while an inner size of 200 needs a
    /// two-byte prefix and gives 1 + 2 + 200 = 203.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
    
      size = 0;
      // The inner message caches its own size too, so each Msg_SystemMail instance computes its
      // size only once.
      int packed = SystemMail.SerializedSize();
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) packed) + packed;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// The length prefix must come before the body, which is why the size has to be computed before
    /// any bytes are written.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int _ = SerializedSize();
      {
            // Field 1 with the LengthDelimited wire type encodes as tag 10, the value MergeFrom
            // matches.
            output.WriteTag(1,Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
            // Calls the inner SerializedSize again; it returns the value already cached by the
            // call in SerializedSize.
            output.WriteRawVarint32((uint) SystemMail.SerializedSize());
        // The inner WriteTo writes only the body, with no tag or length. Its bytes must add up to
        // exactly the prefix written just above.
        SystemMail.WriteTo(output); }
    }

    /// <summary>
    /// Decodes into _base, like the other messages; the cast throws if _base is some other type.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
     WMSendSystemMail _this = (WMSendSystemMail)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 10: {
            // A fresh instance receives the body and then replaces SystemMail. A second field-1
            // entry in the stream therefore replaces the first instead of merging into it, and the
            // property setter raises HasSystemMail.
            Msg_SystemMail subBuilder = new Msg_SystemMail();
              input.ReadMessage(subBuilder);
              _this.SystemMail = subBuilder;
             break;
          }
        }
      }
    }
    /// <summary>
    /// Checks the nested message only when it has been set. Msg_SystemMail always reports true, so
    /// in practice this returns true as well.
    /// </summary>
    public override bool IsInitialized() {
      if (HasSystemMail) {
        if (!SystemMail.IsInitialized()) return false;
      }
      return true;
    }
}

/// <summary>
/// Carries one optional arena id as int32 field 1. When the id is unset the message encodes to zero
/// bytes.
/// </summary>
[global::System.Serializable]
public class CGArenaSignUp : PacketDistributed {

    public const int arenaIdFieldNumber = 1;
    private bool hasArenaId;
    public bool HasArenaId {
      get {
        return hasArenaId;
      }
    }
    public int ArenaId {
      get {
        return arenaId_;
      }
      set {
        SetArenaId(value);
      }
    }
    public void SetArenaId(int value) {
      hasArenaId = true;
      arenaId_ = value;
    }
    private int arenaId_ = 0;
    private int memoizedSerializedSize = -1;
  
    /// <summary>
    /// With the id set, the size is 1 tag byte plus the varint of the value. For example, ArenaId
    /// 100 needs 1 + 1 = 2 bytes, and ArenaId 150 needs 1 + 2 = 3.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
    
      size = 0;
      if (HasArenaId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, ArenaId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasArenaId) {
        output.WriteInt32(1, ArenaId);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
     CGArenaSignUp _this = (CGArenaSignUp)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.ArenaId = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return  true;
    }
}

/// <summary>
/// Asks about a robot by RobotID (field 1, tag 8), with an int32 HasEquip value (field 2, tag 16).
/// </summary>
[global::System.Serializable]
public class CGAskRobotDetail : PacketDistributed {

    public const int robotIDFieldNumber = 1;
    private bool hasRobotID;
    public bool HasRobotID {
      get {
        return hasRobotID;
      }
    }
    public int RobotID {
      get {
        return robotID_;
      }
      set {
        SetRobotID(value);
      }
    }
    public void SetRobotID(int value) {
      hasRobotID = true;
      robotID_ = value;
    }
    private int robotID_ = 0;
    public const int hasEquipFieldNumber = 2;
    private bool hasHasEquip;
    /// <summary>
    /// HasHasEquip is the presence flag of the HasEquip value. HasEquip itself is an int, not a
    /// flag, so test HasHasEquip to learn whether it was set.
    /// </summary>
    public bool HasHasEquip {
      get {
        return hasHasEquip;
      }
    }
    public int HasEquip {
      get {
        return hasEquip_;
      }
      set {
        SetHasEquip(value);
      }
    }
    public void SetHasEquip(int value) {
      hasHasEquip = true;
      hasEquip_ = value;
    }
    private int hasEquip_ = 0;
    private int memoizedSerializedSize = -1;
  
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
    
      size = 0;
      if (HasRobotID) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RobotID);
      }
      if (HasHasEquip) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, HasEquip);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasRobotID) {
        output.WriteInt32(1, RobotID);
      }
      if (HasHasEquip) {
        output.WriteInt32(2, HasEquip);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
     CGAskRobotDetail _this = (CGAskRobotDetail)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.RobotID = input.ReadInt32();
            break;
          }
          case 16: {
            _this.HasEquip = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return  true;
    }
}

/// <summary>
/// ArenaId and Count are independent optional int32 fields 1 and 2. Count is a message field here,
/// not the size of a collection.
/// </summary>
[global::System.Serializable]
public class CGBuyPKCount : PacketDistributed {

    public const int arenaIdFieldNumber = 1;
    private bool hasArenaId;
    public bool HasArenaId {
      get {
        return hasArenaId;
      }
    }
    public int ArenaId {
      get {
        return arenaId_;
      }
      set {
        SetArenaId(value);
      }
    }
    public void SetArenaId(int value) {
      hasArenaId = true;
      arenaId_ = value;
    }
    private int arenaId_ = 0;
    public const int countFieldNumber = 2;
    private bool hasCount;
    public bool HasCount {
      get {
        return hasCount;
      }
    }
    public int Count {
      get {
        return count_;
      }
      set {
        SetCount(value);
      }
    }
    public void SetCount(int value) {
      hasCount = true;
      count_ = value;
    }
    private int count_ = 0;
    private int memoizedSerializedSize = -1;
  
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
    
      size = 0;
      if (HasArenaId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, ArenaId);
      }
      if (HasCount) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Count);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasArenaId) {
        output.WriteInt32(1, ArenaId);
      }
      if (HasCount) {
        output.WriteInt32(2, Count);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
     CGBuyPKCount _this = (CGBuyPKCount)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.ArenaId = input.ReadInt32();
            break;
          }
          case 16: {
            _this.Count = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return  true;
    }
}

/// <summary>
/// Has no fields, so its body is always empty and only the message type carries meaning.
/// </summary>
[global::System.Serializable]
public class CGChallengeGiveUp : PacketDistributed {
    private int memoizedSerializedSize = -1;
  
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
    
      // With nothing to count, the size is always 0, and WriteTo emits nothing.
      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int _ = SerializedSize();
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGChallengeGiveUp _this = (CGChallengeGiveUp)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Only case 0 is listed, so the method returns once ReadTag reports the end of input.
        switch (tag) {
          case 0: {
            return _this;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return  true;
    }
}

/// <summary>
/// Same layout as CGArenaSignUp: one optional int32 ArenaId at field 1, read as tag 8.
/// </summary>
[global::System.Serializable]
public class CGCleanUpArenaCD : PacketDistributed {

    public const int arenaIdFieldNumber = 1;
    private bool hasArenaId;
    public bool HasArenaId {
      get {
        return hasArenaId;
      }
    }
    public int ArenaId {
      get {
        return arenaId_;
      }
      set {
        SetArenaId(value);
      }
    }
    public void SetArenaId(int value) {
      hasArenaId = true;
      arenaId_ = value;
    }
    private int arenaId_ = 0;
    private int memoizedSerializedSize = -1;
  
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
    
      size = 0;
      if (HasArenaId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, ArenaId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasArenaId) {
        output.WriteInt32(1, ArenaId);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGCleanUpArenaCD _this = (CGCleanUpArenaCD)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.ArenaId = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return  true;
    }
}

/// <summary>
/// Three optional fields: int32 ArenaId (1), int64 PlayerId (2) and int32 ArenaType (3), read back
/// by tags 8, 16 and 24.
/// </summary>
[global::System.Serializable]
public class CGCreatePKCopyScene : PacketDistributed {

    public const int arenaIdFieldNumber = 1;
    private bool hasArenaId;
    public bool HasArenaId {
      get {
        return hasArenaId;
      }
    }
    public int ArenaId {
      get {
        return arenaId_;
      }
      set {
        SetArenaId(value);
      }
    }
    public void SetArenaId(int value) {
      hasArenaId = true;
      arenaId_ = value;
    }
    private int arenaId_ = 0;
    public const int playerIdFieldNumber = 2;
    private bool hasPlayerId;
    public bool HasPlayerId {
      get {
        return hasPlayerId;
      }
    }
    public long PlayerId {
      get {
        return playerId_;
      }
      set {
        SetPlayerId(value);
      }
    }
    public void SetPlayerId(long value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    private long playerId_ = 0L;
    public const int arenaTypeFieldNumber = 3;
    private bool hasArenaType;
    public bool HasArenaType {
      get {
        return hasArenaType;
      }
    }
    public int ArenaType {
      get {
        return arenaType_;
      }
      set {
        SetArenaType(value);
      }
    }
    public void SetArenaType(int value) {
      hasArenaType = true;
      arenaType_ = value;
    }
    private int arenaType_ = 0;
    private int memoizedSerializedSize = -1;
  
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
    
      size = 0;
      if (HasArenaId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, ArenaId);
      }
      // PlayerId is an int64, so a large or negative id takes up to 10 varint bytes plus its 1 tag
      // byte.
      if (HasPlayerId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, PlayerId);
      }
      if (HasArenaType) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, ArenaType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasArenaId) {
        output.WriteInt32(1, ArenaId);
      }
      if (HasPlayerId) {
        output.WriteInt64(2, PlayerId);
      }
      if (HasArenaType) {
        output.WriteInt32(3, ArenaType);
      }
    }

    /// <summary>
    /// Decodes into _base as the other messages do. Setting a field through its property also
    /// raises the field's presence flag.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGCreatePKCopyScene _this = (CGCreatePKCopyScene)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.ArenaId = input.ReadInt32();
            break;
          }
          case 16: {
            _this.PlayerId = input.ReadInt64();
            break;
          }
          case 24: {
            _this.ArenaType = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return  true;
    }
}
}
