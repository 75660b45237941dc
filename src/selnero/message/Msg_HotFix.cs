/*
 * Defines packet messages that convert themselves to protobuf wire bytes and back, each as a
 * PacketDistributed subclass. A caller fills a message through its Set or Add methods, which store
 * the value and, for single fields, raise a matching has flag. SerializedSize totals the encoded
 * bytes of the present fields and list elements and caches that total per instance; the one nested
 * message is counted even when unset. WriteTo emits the same fields in ascending field-number
 * order. MergeFrom works the other way, reading tags from a CodedInputStream into an existing
 * instance until the stream yields tag 0. One message nests another message, and one carries an
 * opaque byte payload.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages

  /// <summary>
  /// Carries one optional 64-bit id in field 1 and a list of 64-bit ids in field 2. Both are
  /// varint-encoded, so the wire size depends on the magnitude of each value.
  /// </summary>
  [global::System.Serializable]
  public class GMReadMail : PacketDistributed {
    /// <summary>
    /// Field numbers are the protobuf keys built into the tags used below. A tag is the field
    /// number shifted left three bits plus the wire type, so field 1 as a varint reads back as tag
    /// 8.
    /// </summary>
    public const int playerGuIdFieldNumber = 1;
    /// <summary>
    /// Only SetPlayerGuId raises this flag, which is how an explicit value is told apart from the
    /// default 0. Writing 0 through the setter still marks the field present, and it is then sent
    /// as two bytes: one tag byte and one varint byte.
    /// </summary>
    private bool hasPlayerGuId;
    private long playerGuId_ = 0L;
    public bool HasPlayerGuId {
      get {
        return hasPlayerGuId;
      }
    }
    public long PlayerGuId {
      get {
        return playerGuId_;
      }
      set {
        SetPlayerGuId(value);
      }
    }
    public void SetPlayerGuId(long value) {
      hasPlayerGuId = true;
      playerGuId_ = value;
    }

    public const int guidFieldNumber = 2;
    /// <summary>
    /// Repeated field kept in insertion order, with duplicates allowed. Callers read it through
    /// guidList, a read-only view, and can grow it only through AddGuid.
    /// </summary>
    private pbc::PopsicleList<long> guid_ = new pbc::PopsicleList<long>();
    public scg::IList<long> guidList {
      get { return pbc::Lists.AsReadOnly(guid_); }
    }
    public int guidCount {
      get { return guid_.Count; }
    }
    public long GetGuid(int index) {
      return guid_[index];
    }
    public void AddGuid(long value) {
      guid_.Add(value);
    }

    /// <summary>
    /// Sums the encoded size of each present field. Neither the setters nor AddGuid reset the
    /// cache, so the returned total reflects the fields as they were at the first call; fill every
    /// field before that call.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
      return size;
      }

      size = 0;
      if (HasPlayerGuId) {
        // ComputeInt64Size counts the tag byte plus the varint. A negative id is sign-extended and
        // takes ten varint bytes, so -1 costs 11 bytes in total.
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
      }

      {
        // Each list element is written unpacked with its own tag. The data bytes are therefore
        // summed without tags, and then one tag byte per element is added, because field 2's tag
        // fits in a single byte. Example: ids 5 and 300 give 1 + 2 = 3 data bytes plus 2 tag
        // bytes, 5 in total.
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
    /// <summary>
    /// Emits fields in the same order that SerializedSize sums them. An unset PlayerGuId and an
    /// empty list write nothing, so a blank message encodes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasPlayerGuId) {
        output.WriteInt64(1, PlayerGuId);
      }
      if (guid_.Count > 0) {
        foreach (long element in guidList) {
          output.WriteInt64(2, element);
        }
      }
    }

    /// <summary>
    /// Reads into the instance passed as _base rather than into a new one, so existing values
    /// survive. A scalar is overwritten by each occurrence of its tag, and list elements are
    /// appended after any already present. The cast throws InvalidCastException if _base is a
    /// different packet type.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMReadMail dest = (GMReadMail)_base;
      while (true) {
        // ReadTag returns 0 at the end of the input. That ends the loop and hands back the filled
        // instance.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
            return dest;
          case 8: {
            dest.PlayerGuId = input.ReadInt64();
            break;
          }
          // Tag 16 is field 2 with the varint wire type. Each occurrence adds one id, so ids keep
          // the order in which they arrive, repeats included.
          case 16: {
            dest.AddGuid(input.ReadInt64());
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required, so any mix of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }

    /// <summary>
    /// Size cache for this instance. The value -1 means nothing has been computed yet, and the
    /// first SerializedSize call replaces it.
    /// </summary>
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Carries two lists, 64-bit ids in field 1 and strings in field 2, plus two optional 32-bit
  /// integers in fields 3 and 4.
  /// </summary>
  [global::System.Serializable]
  public class GMSendExcuteMail : PacketDistributed {
    public const int playerGuIdFieldNumber = 1;
    /// <summary>
    /// Repeated ids with no has flag: the field counts as present exactly when the list is
    /// non-empty.
    /// </summary>
    private pbc::PopsicleList<long> playerGuId_ = new pbc::PopsicleList<long>();
    public scg::IList<long> playerGuIdList {
      get { return pbc::Lists.AsReadOnly(playerGuId_); }
    }
    public int playerGuIdCount {
      get { return playerGuId_.Count; }
    }
    public long GetPlayerGuId(int index) {
      return playerGuId_[index];
    }
    public void AddPlayerGuId(long value) {
      playerGuId_.Add(value);
    }

    public const int commandsFieldNumber = 2;
    /// <summary>
    /// Strings go out length-delimited, one tagged entry per element, in insertion order.
    /// </summary>
    private pbc::PopsicleList<string> commands_ = new pbc::PopsicleList<string>();
    public scg::IList<string> commandsList {
      get { return pbc::Lists.AsReadOnly(commands_); }
    }
    public int commandsCount {
      get { return commands_.Count; }
    }
    public string GetCommands(int index) {
      return commands_[index];
    }
    public void AddCommands(string value) {
      commands_.Add(value);
    }

    public const int moduleTypeFieldNumber = 3;
    private bool hasModuleType;
    private int moduleType_ = 0;
    public bool HasModuleType {
      get {
        return hasModuleType;
      }
    }
    public int ModuleType {
      get {
        return moduleType_;
      }
      set {
        SetModuleType(value);
      }
    }
    public void SetModuleType(int value) {
      hasModuleType = true;
      moduleType_ = value;
    }

    public const int cmmandTypeFieldNumber = 4;
    /// <summary>
    /// Optional 32-bit value with its own has flag, independent of the one for ModuleType.
    /// </summary>
    private bool hasCmmandType;
    private int cmmandType_ = 0;
    public bool HasCmmandType {
      get {
        return hasCmmandType;
      }
    }
    public int CmmandType {
      get {
        return cmmandType_;
      }
      set {
        SetCmmandType(value);
      }
    }
    public void SetCmmandType(int value) {
      hasCmmandType = true;
      cmmandType_ = value;
    }

    /// <summary>
    /// The two lists are summed first and the optional integers after them, which mirrors the order
    /// WriteTo uses.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
      return size;
      }

      size = 0;
      {
        int dataSize = 0;
        foreach (long element in playerGuIdList) {
          dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * playerGuId_.Count;
      }
      {
        int dataSize = 0;
        foreach (string element in commandsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSize(element);
        }
        size += dataSize;
        // One tag byte per string is added after the loop, since field 2's tag fits in one byte.
        size += 1 * commands_.Count;
      }
      if (HasModuleType) {
        // ComputeInt32Size counts the tag plus the value. A negative int32 is sign-extended to ten
        // varint bytes on the wire, so -1 costs 11 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(3, ModuleType);
      }
      if (HasCmmandType) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, CmmandType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Writes both lists first and then the two optional integers, keeping field-number order. Each
    /// list element carries its own tag.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (playerGuId_.Count > 0) {
        foreach (long element in playerGuIdList) {
          output.WriteInt64(1, element);
        }
      }
      if (commands_.Count > 0) {
        foreach (string element in commandsList) {
          output.WriteString(2, element);
        }
      }
      if (HasModuleType) {
        output.WriteInt32(3, ModuleType);
      }
      if (HasCmmandType) {
        output.WriteInt32(4, CmmandType);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMSendExcuteMail dest = (GMSendExcuteMail)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
            return dest;
          case 8: {
            dest.AddPlayerGuId(input.ReadInt64());
            break;
          }
          // Tag 18 is field 2 with the length-delimited wire type, and each occurrence appends one
          // string.
          case 18: {
            dest.AddCommands(input.ReadString());
            break;
          }
          // Tags 24 and 32 are fields 3 and 4 as varints. If a tag repeats, the last value read
          // wins.
          case 24: {
            dest.ModuleType = input.ReadInt32();
            break;
          }
          case 32: {
            dest.CmmandType = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Has ten fields: eight optional scalars and strings in fields 1 to 8, a repeated 64-bit list in
  /// field 9, and an optional 32-bit value in field 10.
  /// </summary>
  [global::System.Serializable]
  public class GMSendGroupMail : PacketDistributed {
    public const int fromIdFieldNumber = 1;
    private bool hasFromId;
    private int fromId_ = 0;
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

    public const int fromPlayerGuIdFieldNumber = 2;
    private bool hasFromPlayerGuId;
    private long fromPlayerGuId_ = 0L;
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

    public const int fromNameFieldNumber = 3;
    private bool hasFromName;
    /// <summary>
    /// Strings start empty with the has flag clear. Assigning the default through the property
    /// still sets the flag, and the field is then sent.
    /// </summary>
    private string fromName_ = "";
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

    public const int titleFieldNumber = 4;
    private bool hasTitle;
    private string title_ = "";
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

    public const int contentFieldNumber = 5;
    private bool hasContent;
    private string content_ = "";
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

    public const int attachmentsFieldNumber = 6;
    private bool hasAttachments;
    private string attachments_ = "";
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

    public const int attachmentsCountFieldNumber = 7;
    private bool hasAttachmentsCount;
    /// <summary>
    /// Held as a string rather than a number, and it travels as length-delimited field 7 like the
    /// other text fields.
    /// </summary>
    private string attachmentsCount_ = "";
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

    public const int mailTypeFieldNumber = 8;
    private bool hasMailType;
    private int mailType_ = 0;
    public bool HasMailType {
      get {
        return hasMailType;
      }
    }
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

    public const int toPlayerGuIdFieldNumber = 9;
    /// <summary>
    /// Repeated 64-bit list in field 9 with no has flag. It is sized and written between field 8
    /// and field 10 so the output stays in field-number order.
    /// </summary>
    private pbc::PopsicleList<long> toPlayerGuId_ = new pbc::PopsicleList<long>();
    public scg::IList<long> toPlayerGuIdList {
      get { return pbc::Lists.AsReadOnly(toPlayerGuId_); }
    }
    public int toPlayerGuIdCount {
      get { return toPlayerGuId_.Count; }
    }
    public long GetToPlayerGuId(int index) {
      return toPlayerGuId_[index];
    }
    public void AddToPlayerGuId(long value) {
      toPlayerGuId_.Add(value);
    }

    public const int delayTimeFieldNumber = 10;
    private bool hasDelayTime;
    private int delayTime_ = 0;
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

    /// <summary>
    /// Example: with FromId 3 and Title "Hi" set and everything else unset, field 1 costs 1 tag + 1
    /// value = 2 bytes and field 4 costs 1 tag + 1 length + 2 bytes = 4, for a total of 6.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
      return size;
      }

      size = 0;
      if (HasFromId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, FromId);
      }
      if (HasFromPlayerGuId) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, FromPlayerGuId);
      }
      if (HasFromName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, FromName);
      }
      if (HasTitle) {
        size += pb::CodedOutputStream.ComputeStringSize(4, Title);
      }
      if (HasContent) {
        size += pb::CodedOutputStream.ComputeStringSize(5, Content);
      }
      if (HasAttachments) {
        size += pb::CodedOutputStream.ComputeStringSize(6, Attachments);
      }
      if (HasAttachmentsCount) {
        size += pb::CodedOutputStream.ComputeStringSize(7, AttachmentsCount);
      }
      if (HasMailType) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, MailType);
      }
      {
        // Field 9's tag, 72, is below 128 and so still fits in one varint byte. That is why a
        // single byte per element is added below.
        int dataSize = 0;
        foreach (long element in toPlayerGuIdList) {
          dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * toPlayerGuId_.Count;
      }
      if (HasDelayTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, DelayTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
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
      if (HasMailType) {
        output.WriteInt32(8, MailType);
      }
      // An empty list writes nothing. Otherwise each id gets its own tag-72 entry.
      if (toPlayerGuId_.Count > 0) {
        foreach (long element in toPlayerGuIdList) {
          output.WriteInt64(9, element);
        }
      }
      if (HasDelayTime) {
        output.WriteInt32(10, DelayTime);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMSendGroupMail dest = (GMSendGroupMail)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
            return dest;
          // String fields 3 to 7 use wire type 2, giving tags 26, 34, 42, 50 and 58. Varint fields
          // use wire type 0, as in 64 for field 8 and 80 for field 10.
          case 8: {
            dest.FromId = input.ReadInt32();
            break;
          }
          case 16: {
            dest.FromPlayerGuId = input.ReadInt64();
            break;
          }
          case 26: {
            dest.FromName = input.ReadString();
            break;
          }
          case 34: {
            dest.Title = input.ReadString();
            break;
          }
          case 42: {
            dest.Content = input.ReadString();
            break;
          }
          case 50: {
            dest.Attachments = input.ReadString();
            break;
          }
          case 58: {
            dest.AttachmentsCount = input.ReadString();
            break;
          }
          case 64: {
            dest.MailType = input.ReadInt32();
            break;
          }
          // Each tag 72 appends one id to the list. Ids already present from an earlier merge are
          // kept.
          case 72: {
            dest.AddToPlayerGuId(input.ReadInt64());
            break;
          }
          case 80: {
            dest.DelayTime = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Same layout as fields 1 to 7 of GMSendGroupMail, except that field 1 is a single 64-bit id
  /// instead of a 32-bit one. There is no list, so every field is optional and gated by its flag.
  /// </summary>
  [global::System.Serializable]
  public class GMSendPrivateMail : PacketDistributed {
    public const int toPlayerGuIdFieldNumber = 1;
    private bool hasToPlayerGuId;
    private long toPlayerGuId_ = 0L;
    public bool HasToPlayerGuId {
      get {
        return hasToPlayerGuId;
      }
    }
    public long ToPlayerGuId {
      get {
        return toPlayerGuId_;
      }
      set {
        SetToPlayerGuId(value);
      }
    }
    public void SetToPlayerGuId(long value) {
      hasToPlayerGuId = true;
      toPlayerGuId_ = value;
    }

    public const int fromPlayerGuIdFieldNumber = 2;
    private bool hasFromPlayerGuId;
    private long fromPlayerGuId_ = 0L;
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

    public const int fromNameFieldNumber = 3;
    private bool hasFromName;
    private string fromName_ = "";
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

    public const int titleFieldNumber = 4;
    private bool hasTitle;
    private string title_ = "";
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

    public const int contentFieldNumber = 5;
    private bool hasContent;
    private string content_ = "";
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

    public const int attachmentsFieldNumber = 6;
    private bool hasAttachments;
    private string attachments_ = "";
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

    public const int attachmentsCountFieldNumber = 7;
    private bool hasAttachmentsCount;
    private string attachmentsCount_ = "";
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

    /// <summary>
    /// Every field is gated by its has flag, so a fresh instance sizes to 0. Example: ToPlayerGuId
    /// 1000000 alone takes 1 tag byte + 3 varint bytes = 4, because the value lies between 2^14 and
    /// 2^21.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
      return size;
      }

      size = 0;
      if (HasToPlayerGuId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, ToPlayerGuId);
      }
      if (HasFromPlayerGuId) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, FromPlayerGuId);
      }
      if (HasFromName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, FromName);
      }
      if (HasTitle) {
        size += pb::CodedOutputStream.ComputeStringSize(4, Title);
      }
      if (HasContent) {
        size += pb::CodedOutputStream.ComputeStringSize(5, Content);
      }
      if (HasAttachments) {
        size += pb::CodedOutputStream.ComputeStringSize(6, Attachments);
      }
      if (HasAttachmentsCount) {
        size += pb::CodedOutputStream.ComputeStringSize(7, AttachmentsCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasToPlayerGuId) {
        output.WriteInt64(1, ToPlayerGuId);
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
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMSendPrivateMail dest = (GMSendPrivateMail)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
            return dest;
          // Tag 8 here is field 1, ToPlayerGuId, a 64-bit varint. The remaining tags match fields
          // 2 to 7 of GMSendGroupMail.
          case 8: {
            dest.ToPlayerGuId = input.ReadInt64();
            break;
          }
          case 16: {
            dest.FromPlayerGuId = input.ReadInt64();
            break;
          }
          case 26: {
            dest.FromName = input.ReadString();
            break;
          }
          case 34: {
            dest.Title = input.ReadString();
            break;
          }
          case 42: {
            dest.Content = input.ReadString();
            break;
          }
          case 50: {
            dest.Attachments = input.ReadString();
            break;
          }
          case 58: {
            dest.AttachmentsCount = input.ReadString();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Wraps a single Msg_SystemMail as a length-delimited sub-message in field 1.
  /// </summary>
  [global::System.Serializable]
  public class GMSendSystemMail : PacketDistributed {
    public const int systemMailFieldNumber = 1;
    private bool hasSystemMail;
    /// <summary>
    /// Starts as a fresh Msg_SystemMail rather than null, so the getter and SerializedSize can use
    /// it before any set. HasSystemMail stays false until SetSystemMail runs.
    /// </summary>
    private global::selnero.message.Msg_SystemMail systemMail_ = new global::selnero.message.Msg_SystemMail();
    public bool HasSystemMail {
      get {
        return hasSystemMail;
      }
    }
    public global::selnero.message.Msg_SystemMail SystemMail {
      get {
        return systemMail_;
      }
      set {
        SetSystemMail(value);
      }
    }
    public void SetSystemMail(global::selnero.message.Msg_SystemMail value) {
      hasSystemMail = true;
      systemMail_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
      return size;
      }

      // The sub-message is counted whether or not HasSystemMail is set: a tag byte, the length as
      // a varint, then the body. Example: a 200-byte body costs 1 + 2 + 200 = 203 bytes.
      size = 0;
      {
        int msgSize = SystemMail.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      // Written unconditionally, like the size above: the tag for field 1 with wire type 2, the
      // body length as a varint, then the body itself. The length prefix therefore matches the
      // bytes that follow.
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) SystemMail.SerializedSize());
      SystemMail.WriteTo(output);
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMSendSystemMail dest = (GMSendSystemMail)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
            return dest;
          case 10: {
            // Decodes into a new Msg_SystemMail and assigns it. A second field-1 entry thus
            // replaces the first instead of merging into it, and the assignment also sets
            // HasSystemMail.
            global::selnero.message.Msg_SystemMail subBuilder = new global::selnero.message.Msg_SystemMail();
            input.ReadMessage(subBuilder);
            dest.SystemMail = subBuilder;
            break;
          }
        }
      }
    }
    /// <summary>
    /// The nested message is checked only when it was explicitly set; the default sub-message is
    /// not checked.
    /// </summary>
    public override bool IsInitialized() {
      if (HasSystemMail) {
        if (!SystemMail.IsInitialized()) return false;
      }
      return true;
    }

    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Pairs a 64-bit id with an opaque byte payload. The payload's content is not parsed here.
  /// </summary>
  [global::System.Serializable]
  public class GMSyncPostInnerPacket : PacketDistributed {
    public const int syncMessageIdFieldNumber = 1;
    private bool hasSyncMessageId;
    private long syncMessageId_ = 0L;
    public bool HasSyncMessageId {
      get {
        return hasSyncMessageId;
      }
    }
    public long SyncMessageId {
      get {
        return syncMessageId_;
      }
      set {
        SetSyncMessageId(value);
      }
    }
    public void SetSyncMessageId(long value) {
      hasSyncMessageId = true;
      syncMessageId_ = value;
    }

    public const int innerPacketFieldNumber = 2;
    private bool hasInnerPacket;
    /// <summary>
    /// Starts as the shared empty ByteString. HasInnerPacket decides whether the payload is sent,
    /// so an unset payload costs nothing.
    /// </summary>
    private pb::ByteString innerPacket_ = pb::ByteString.Empty;
    public bool HasInnerPacket {
      get {
        return hasInnerPacket;
      }
    }
    public pb::ByteString InnerPacket {
      get {
        return innerPacket_;
      }
      set {
        SetInnerPacket(value);
      }
    }
    public void SetInnerPacket(pb::ByteString value) {
      hasInnerPacket = true;
      innerPacket_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
      return size;
      }

      size = 0;
      if (HasSyncMessageId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, SyncMessageId);
      }
      if (HasInnerPacket) {
        // Bytes cost a tag byte, a varint length and the raw bytes: a 150-byte payload takes 1 + 2
        // + 150 = 153.
        size += pb::CodedOutputStream.ComputeBytesSize(2, InnerPacket);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasSyncMessageId) {
        output.WriteInt64(1, SyncMessageId);
      }
      if (HasInnerPacket) {
        output.WriteBytes(2, InnerPacket);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMSyncPostInnerPacket dest = (GMSyncPostInnerPacket)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
            return dest;
          case 8: {
            dest.SyncMessageId = input.ReadInt64();
            break;
          }
          // Tag 18 is field 2, length-delimited. ReadBytes takes exactly the number of bytes given
          // by the length prefix.
          case 18: {
            dest.InnerPacket = input.ReadBytes();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Holds only one optional 64-bit id in field 1. Its encoded size is 0 when unset; otherwise it
  /// is 1 tag byte plus 1 to 10 varint bytes.
  /// </summary>
  [global::System.Serializable]
  public class GMTakeAllAttachment : PacketDistributed {
    public const int playerGuIdFieldNumber = 1;
    private bool hasPlayerGuId;
    private long playerGuId_ = 0L;
    public bool HasPlayerGuId {
      get {
        return hasPlayerGuId;
      }
    }
    public long PlayerGuId {
      get {
        return playerGuId_;
      }
      set {
        SetPlayerGuId(value);
      }
    }
    public void SetPlayerGuId(long value) {
      hasPlayerGuId = true;
      playerGuId_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
      return size;
      }

      size = 0;
      if (HasPlayerGuId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasPlayerGuId) {
        output.WriteInt64(1, PlayerGuId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMTakeAllAttachment dest = (GMTakeAllAttachment)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
            return dest;
          case 8: {
            dest.PlayerGuId = input.ReadInt64();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Same two-field layout and tags as GMReadMail: an optional id in field 1 and an unpacked id
  /// list in field 2.
  /// </summary>
  [global::System.Serializable]
  public class GMTakeAttachment : PacketDistributed {
    public const int playerGuIdFieldNumber = 1;
    private bool hasPlayerGuId;
    private long playerGuId_ = 0L;
    public bool HasPlayerGuId {
      get {
        return hasPlayerGuId;
      }
    }
    public long PlayerGuId {
      get {
        return playerGuId_;
      }
      set {
        SetPlayerGuId(value);
      }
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
    public int guidCount {
      get { return guid_.Count; }
    }
    public long GetGuid(int index) {
      return guid_[index];
    }
    public void AddGuid(long value) {
      guid_.Add(value);
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
      return size;
      }

      size = 0;
      if (HasPlayerGuId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
      }

      {
        // Example: the three ids 1, 128 and 16384 give 1 + 2 + 3 = 6 data bytes plus 3 tag bytes,
        // 9 in total.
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
      int size = this.SerializedSize();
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
      GMTakeAttachment dest = (GMTakeAttachment)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
            return dest;
          case 8: {
            dest.PlayerGuId = input.ReadInt64();
            break;
          }
          // Each tag 16 appends an id, so merging two encoded messages into one instance
          // concatenates their lists.
          case 16: {
            dest.AddGuid(input.ReadInt64());
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Carries only an unpacked list of 64-bit ids in field 1. The field counts as present when the
  /// list is non-empty.
  /// </summary>
  [global::System.Serializable]
  public class GMTakeExcuteMail : PacketDistributed {
    public const int playerGuIdFieldNumber = 1;
    private pbc::PopsicleList<long> playerGuId_ = new pbc::PopsicleList<long>();
    public scg::IList<long> playerGuIdList {
      get { return pbc::Lists.AsReadOnly(playerGuId_); }
    }
    public int playerGuIdCount {
      get { return playerGuId_.Count; }
    }
    public long GetPlayerGuId(int index) {
      return playerGuId_[index];
    }
    public void AddPlayerGuId(long value) {
      playerGuId_.Add(value);
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
      return size;
      }

      // Example: an empty list sizes to 0 and WriteTo emits nothing, while a list holding the
      // single id 1 sizes to 2.
      size = 0;
      {
        int dataSize = 0;
        foreach (long element in playerGuIdList) {
          dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * playerGuId_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (playerGuId_.Count > 0) {
        foreach (long element in playerGuIdList) {
          output.WriteInt64(1, element);
        }
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GMTakeExcuteMail dest = (GMTakeExcuteMail)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
            return dest;
          // Tag 8 appends one id per occurrence, keeping arrival order and duplicates.
          case 8: {
            dest.AddPlayerGuId(input.ReadInt64());
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    private int memoizedSerializedSize = -1;
  }

  #endregion

}

#endregion Designer generated code
