/*
 * Defines a set of protocol buffer message classes derived from PacketDistributed, each carrying
 * zero, one or two optional scalar fields of type int32, int64 or string. Each class works out its
 * encoded length in SerializedSize and caches it in memoizedSerializedSize, where -1 means not yet
 * computed. WriteTo calls SerializedSize first and then writes each field whose presence flag is
 * set, in ascending field-number order. MergeFrom reads tags from a CodedInputStream into the
 * instance passed as _base until ReadTag yields 0 at end of input. Every setter raises a has-flag,
 * so presence, not value, decides whether a field is encoded, and IsInitialized returns true
 * because no field is required.
 */
namespace selnero.message {
  /// <summary>
  /// CGGangFightDetail has no fields, so its encoded body is empty: SerializedSize is 0, WriteTo
  /// emits no bytes, and MergeFrom only waits for the end-of-input tag.
  /// </summary>
  [System.Serializable]
  public class CGGangFightDetail : PacketDistributed {  
    /// <summary>
    /// Cached encoded length. -1 marks it as not computed, which cannot clash with a real size
    /// because sizes are never negative.
    /// </summary>
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      // Checks the cache first, so once any call has stored a value, later calls return it without
      // recomputing.
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      // With no fields to count, the size stays 0. It is stored so that the next call takes the
      // early return.
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      // Calling SerializedSize fills the size cache before any writing. Nothing follows for this
      // empty message, so the stream receives no bytes.
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      // The instance filled is the caller's _base, cast to this type. A base of another packet
      // type throws InvalidCastException. A null base comes back as null, because no field is ever
      // assigned here.
      CGGangFightDetail target = (CGGangFightDetail) _base;  
      while (true) {  
        // ReadTag returns 0 once the input is exhausted. That value is the only exit from the
        // loop.
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      // There are no required fields to check, so the message always counts as complete.
      return true;
    }  
  }

  /// <summary>
  /// CGGangHonor follows the same empty-message pattern: its size is 0, it writes nothing, and
  /// decoding returns the target unchanged at end of input.
  /// </summary>
  [System.Serializable]
  public class CGGangHonor : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      // Early return once a length has been cached, which is any value other than -1.
      if (size != -1) return size;  
      
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      // Only populates the size cache. The message has no fields to emit.
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      // Decoding writes into the caller-supplied object rather than a new one, so the return value
      // is that same reference.
      CGGangHonor target = (CGGangHonor) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      return true;
    }  
  }

  /// <summary>
  /// CGGangLvUp is another field-less message. Its wire form is zero bytes, and MergeFrom consumes
  /// input only until the terminating 0 tag.
  /// </summary>
  [System.Serializable]
  public class CGGangLvUp : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      // The computed size for a field-less message is always 0.
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      // The cast ties the incoming base object to this message type. The cast fails for any other
      // PacketDistributed subclass.
      CGGangLvUp target = (CGGangLvUp) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      return true;
    }  
  }

  /// <summary>
  /// CGGangMatch carries no data of its own. Sending it transmits an empty body, and its decode
  /// loop returns on the first 0 tag.
  /// </summary>
  [System.Serializable]
  public class CGGangMatch : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      // The result of SerializedSize is not needed for writing here. The call leaves the cache set
      // to 0.
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGangMatch target = (CGGangMatch) _base;  
      while (true) {  
        // For an empty body, the first tag read is already 0, so the loop runs once.
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      return true;
    }  
  }

  /// <summary>
  /// CGGangOutInfo has no fields. SerializedSize, WriteTo and MergeFrom all reduce to the empty
  /// case.
  /// </summary>
  [System.Serializable]
  public class CGGangOutInfo : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      // The same object passed in as _base is returned when the stream ends.
      CGGangOutInfo target = (CGGangOutInfo) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      return true;
    }  
  }

  /// <summary>
  /// CGGangPreFight is a field-less message with the same empty encoding and decoding behaviour as
  /// the classes above.
  /// </summary>
  [System.Serializable]
  public class CGGangPreFight : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      // Zero bytes of payload, cached for later calls.
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGangPreFight target = (CGGangPreFight) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      // Always true, since there are no required fields.
      return true;
    }  
  }

  /// <summary>
  /// CGGangSendMail carries one optional string, MailContent, as field 1. It is encoded only when
  /// HasMailContent is set, and decoding fills it from tag 10.
  /// </summary>
  [System.Serializable]
  public class CGGangSendMail : PacketDistributed {    
    /// <summary>
    /// Field number 1 with wire type 2 (length-delimited) gives the tag MergeFrom matches: (1
    /// &lt;&lt; 3) | 2 = 10.
    /// </summary>
    public const int mailContentFieldNumber = 1;
    /// <summary>
    /// Presence flag. Only SetMailContent sets it, whether called directly or through the property,
    /// and WriteTo and SerializedSize consult it before touching the string.
    /// </summary>
    private bool hasMailContent;
    /// <summary>
    /// Starts as the empty string. An unset field reads back as this default while HasMailContent
    /// stays false.
    /// </summary>
    private string mailContent_ = "";  
    private int memoizedSerializedSize = -1;    

    public bool HasMailContent {
      get {
        return hasMailContent;
      }
    }

    public string MailContent {
      get {
        return mailContent_;
      }
      set {
        SetMailContent(value);
      }
    }
    /// <summary>
    /// Any assignment marks the field present. Even the empty string is then encoded, as tag 10
    /// plus a zero length, which is 2 bytes.
    /// </summary>
    public void SetMailContent(string value) {
      hasMailContent = true;
      mailContent_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasMailContent) {
        // String size is one tag byte, plus the varint length, plus the UTF-8 byte count. "hello"
        // gives 1 + 1 + 5 = 7 bytes. A 200-byte body needs a 2-byte length, giving 1 + 2 + 200 =
        // 203.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, MailContent);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      // Fills the size cache. The write below depends only on the presence flag.
      int size = SerializedSize();  
      if (HasMailContent) {
        // Emits tag 10, then the UTF-8 length, then the bytes, matching the count in
        // SerializedSize.
        output.WriteString(1, MailContent);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGangSendMail target = (CGGangSendMail) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 10: {
            // Assigns through the property so the has-flag is raised too. If tag 10 appears twice,
            // the later string replaces the earlier one.
            target.MailContent = input.ReadString();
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
  /// CGGangTruck has no fields. Its size is 0, WriteTo writes nothing, and MergeFrom returns the
  /// target at end of input.
  /// </summary>
  [System.Serializable]
  public class CGGangTruck : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      // A null or wrongly typed base is not rejected explicitly; only the cast governs what
      // happens.
      CGGangTruck target = (CGGangTruck) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      return true;
    }  
  }

  /// <summary>
  /// CGGatherBegin carries two optional int32 fields, Gtype (field 1) and Itemid (field 2). Each is
  /// encoded only when its has-flag is set.
  /// </summary>
  [System.Serializable]
  public class CGGatherBegin : PacketDistributed {    
    /// <summary>
    /// Field 1 as a varint gives tag (1 &lt;&lt; 3) | 0 = 8, the first data case in MergeFrom.
    /// </summary>
    public const int gtypeFieldNumber = 1;
    private bool hasGtype;
    /// <summary>
    /// Defaults to 0 while HasGtype stays false, so reading Gtype cannot tell an unset field from
    /// an explicit 0; check HasGtype for that.
    /// </summary>
    private int gtype_ = 0;  
    
    /// <summary>
    /// Field 2 as a varint gives tag (2 &lt;&lt; 3) | 0 = 16.
    /// </summary>
    public const int itemidFieldNumber = 2;
    private bool hasItemid;
    private int itemid_ = 0;  
    private int memoizedSerializedSize = -1;    

    public bool HasGtype {
      get {
        return hasGtype;
      }
    }

    public int Gtype {
      get {
        return gtype_;
      }
      set {
        SetGtype(value);
      }
    }
    /// <summary>
    /// Setting 0 still marks the field present. It is then encoded as tag 8 plus a single zero
    /// byte, 2 bytes, rather than skipped as a default.
    /// </summary>
    public void SetGtype(int value) {
      hasGtype = true;
      gtype_ = value;
    }
    
    public bool HasItemid {
      get {
        return hasItemid;
      }
    }

    public int Itemid {
      get {
        return itemid_;
      }
      set {
        SetItemid(value);
      }
    }
    public void SetItemid(int value) {
      hasItemid = true;
      itemid_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasGtype) {
        // Each present int32 adds a tag byte plus its varint. Gtype 5 and Itemid 300 give (1 + 1)
        // + (1 + 2) = 5 bytes. A negative int32 is sign-extended to a 10-byte varint, so Gtype -1
        // alone costs 11.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Gtype);
      }
      if (HasItemid) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Itemid);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
      if (HasGtype) {
        // Fields are written in ascending field-number order, the same order in which their sizes
        // were summed.
        output.WriteInt32(1, Gtype);
      }
      if (HasItemid) {
        output.WriteInt32(2, Itemid);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGatherBegin target = (CGGatherBegin) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 8: {
            // Tag 8 is field 1 as a varint. The property setter raises HasGtype as a side effect.
            target.Gtype = input.ReadInt32();
            break;
          }
		      case 16: {
            // Tag 16 is field 2. Fields absent from the input keep whatever value the target
            // already held, since this merges rather than resets.
            target.Itemid = input.ReadInt32();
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
  /// CGGatherCanGo carries a single optional int32, Gtype, as field 1, encoded only when HasGtype
  /// is set.
  /// </summary>
  [System.Serializable]
  public class CGGatherCanGo : PacketDistributed {    
    public const int gtypeFieldNumber = 1;
    private bool hasGtype;
    private int gtype_ = 0;  
    private int memoizedSerializedSize = -1;    

    public bool HasGtype {
      get {
        return hasGtype;
      }
    }

    public int Gtype {
      get {
        return gtype_;
      }
      set {
        SetGtype(value);
      }
    }
    public void SetGtype(int value) {
      hasGtype = true;
      // The flag is raised before the value is stored. Both happen on every assignment, whatever
      // the value.
      gtype_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasGtype) {
        // Gtype 127 fits in one varint byte, for 2 bytes total. Gtype 128 needs two, for 3 bytes
        // total.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Gtype);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
      if (HasGtype) {
        output.WriteInt32(1, Gtype);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGatherCanGo target = (CGGatherCanGo) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 8: {
            // A repeated tag 8 overwrites the earlier value, so the last occurrence in the stream
            // wins.
            target.Gtype = input.ReadInt32();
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
  /// CGGatherCheck has the same layout as CGGatherCanGo: one optional int32 Gtype, field 1, tag 8.
  /// </summary>
  [System.Serializable]
  public class CGGatherCheck : PacketDistributed {    
    public const int gtypeFieldNumber = 1;
    private bool hasGtype;
    private int gtype_ = 0;  
    private int memoizedSerializedSize = -1;    

    public bool HasGtype {
      get {
        return hasGtype;
      }
    }

    public int Gtype {
      get {
        return gtype_;
      }
      set {
        SetGtype(value);
      }
    }
    public void SetGtype(int value) {
      hasGtype = true;
      gtype_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasGtype) {
        // When HasGtype is false, the size stays 0 and WriteTo emits nothing.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Gtype);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
      if (HasGtype) {
        output.WriteInt32(1, Gtype);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGatherCheck target = (CGGatherCheck) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 8: {
            // Reads a varint and stores it as Gtype, marking it present.
            target.Gtype = input.ReadInt32();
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
  /// CGGatherInterrpt carries Gtype (field 1) and Itemid (field 2), both optional int32, with the
  /// same tags and sizes as CGGatherBegin.
  /// </summary>
  [System.Serializable]
  public class CGGatherInterrpt : PacketDistributed {    
    public const int gtypeFieldNumber = 1;
    private bool hasGtype;
    private int gtype_ = 0;  
    
    public const int itemidFieldNumber = 2;
    private bool hasItemid;
    private int itemid_ = 0;  
    private int memoizedSerializedSize = -1;    

    public bool HasGtype {
      get {
        return hasGtype;
      }
    }

    public int Gtype {
      get {
        return gtype_;
      }
      set {
        SetGtype(value);
      }
    }
    public void SetGtype(int value) {
      hasGtype = true;
      gtype_ = value;
    }
    
    public bool HasItemid {
      get {
        return hasItemid;
      }
    }

    public int Itemid {
      get {
        return itemid_;
      }
      set {
        SetItemid(value);
      }
    }
    public void SetItemid(int value) {
      hasItemid = true;
      // Marks Itemid present, so it is written as tag 16 plus its varint.
      itemid_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasGtype) {
        // With only Itemid set, this branch adds nothing. Itemid 1 then yields 2 bytes in total.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Gtype);
      }
      if (HasItemid) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Itemid);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
      if (HasGtype) {
        output.WriteInt32(1, Gtype);
      }
      if (HasItemid) {
        output.WriteInt32(2, Itemid);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGatherInterrpt target = (CGGatherInterrpt) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 8: {
            // Tag 8 is routed to Gtype.
            target.Gtype = input.ReadInt32();
            break;
          }
		      case 16: {
            // Tag 16 is routed to Itemid.
            target.Itemid = input.ReadInt32();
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
  /// CGGatherSync also carries optional int32 fields Gtype (1) and Itemid (2). Size, write order
  /// and decode tags match the other two-field gather messages.
  /// </summary>
  [System.Serializable]
  public class CGGatherSync : PacketDistributed {    
    public const int gtypeFieldNumber = 1;
    private bool hasGtype;
    private int gtype_ = 0;  
    
    public const int itemidFieldNumber = 2;
    private bool hasItemid;
    private int itemid_ = 0;  
    private int memoizedSerializedSize = -1;    

    public bool HasGtype {
      get {
        return hasGtype;
      }
    }

    public int Gtype {
      get {
        return gtype_;
      }
      set {
        SetGtype(value);
      }
    }
    public void SetGtype(int value) {
      hasGtype = true;
      gtype_ = value;
    }
    
    public bool HasItemid {
      get {
        return hasItemid;
      }
    }

    public int Itemid {
      get {
        return itemid_;
      }
      set {
        SetItemid(value);
      }
    }
    public void SetItemid(int value) {
      hasItemid = true;
      itemid_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasGtype) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Gtype);
      }
      if (HasItemid) {
        // Itemid 1000 needs a 2-byte varint, so with Gtype 1 also present the total is 2 + 3 = 5
        // bytes.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Itemid);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
      if (HasGtype) {
        output.WriteInt32(1, Gtype);
      }
      if (HasItemid) {
        // Written after Gtype to keep field-number order.
        output.WriteInt32(2, Itemid);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGatherSync target = (CGGatherSync) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 8: {
            target.Gtype = input.ReadInt32();
            break;
          }
		      case 16: {
            // Tag 16 decodes into Itemid via the property, setting HasItemid.
            target.Itemid = input.ReadInt32();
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
  /// CGGetAllGangInfo carries one optional int32, PageIdx, as field 1.
  /// </summary>
  [System.Serializable]
  public class CGGetAllGangInfo : PacketDistributed {    
    public const int pageIdxFieldNumber = 1;
    private bool hasPageIdx;
    private int pageIdx_ = 0;  
    private int memoizedSerializedSize = -1;    

    public bool HasPageIdx {
      get {
        return hasPageIdx;
      }
    }

    public int PageIdx {
      get {
        return pageIdx_;
      }
      set {
        SetPageIdx(value);
      }
    }
    public void SetPageIdx(int value) {
      hasPageIdx = true;
      pageIdx_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasPageIdx) {
        // PageIdx 0 set explicitly costs 2 bytes. An unset PageIdx costs none.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PageIdx);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
      if (HasPageIdx) {
        output.WriteInt32(1, PageIdx);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGetAllGangInfo target = (CGGetAllGangInfo) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 8: {
            // Tag 8 fills PageIdx. An empty stream leaves both the value and HasPageIdx as they
            // were.
            target.PageIdx = input.ReadInt32();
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
  /// CGGetApplyMembers carries one optional 64-bit value, Uid, as field 1, encoded as an int64
  /// varint.
  /// </summary>
  [System.Serializable]
  public class CGGetApplyMembers : PacketDistributed {    
    public const int uidFieldNumber = 1;
    private bool hasUid;
    /// <summary>
    /// 64-bit storage. Values beyond the int32 range are encoded with longer varints, up to 10
    /// bytes.
    /// </summary>
    private long uid_ = 0L;  
    private int memoizedSerializedSize = -1;    

    public bool HasUid {
      get {
        return hasUid;
      }
    }

    public long Uid {
      get {
        return uid_;
      }
      set {
        SetUid(value);
      }
    }
    public void SetUid(long value) {
      hasUid = true;
      uid_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasUid) {
        // Int64 size is a tag byte plus the varint of the full 64-bit value. Uid 1234567890 lies
        // between 2^28 and 2^35, so it needs 5 varint bytes, 6 in total. Any negative Uid takes 10
        // varint bytes.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, Uid);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
      if (HasUid) {
        output.WriteInt64(1, Uid);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGetApplyMembers target = (CGGetApplyMembers) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 8: {
            // Tag 8 here carries a 64-bit varint, read with ReadInt64 to match the WriteInt64
            // above.
            target.Uid = input.ReadInt64();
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
  /// CGGetBetInfoList carries one optional int32, BetType, as field 1.
  /// </summary>
  [System.Serializable]
  public class CGGetBetInfoList : PacketDistributed {    
    public const int betTypeFieldNumber = 1;
    private bool hasBetType;
    private int betType_ = 0;  
    private int memoizedSerializedSize = -1;    

    public bool HasBetType {
      get {
        return hasBetType;
      }
    }

    public int BetType {
      get {
        return betType_;
      }
      set {
        SetBetType(value);
      }
    }
    public void SetBetType(int value) {
      hasBetType = true;
      betType_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasBetType) {
        // One tag byte plus the varint of BetType. Values 0 to 127 give 2 bytes.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, BetType);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
      if (HasBetType) {
        output.WriteInt32(1, BetType);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGetBetInfoList target = (CGGetBetInfoList) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 8: {
            // Tag 8 decodes BetType and raises HasBetType.
            target.BetType = input.ReadInt32();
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
  /// CGGetChargeFeedBackInfo carries one optional int32, Kind, as field 1, tag 8.
  /// </summary>
  [System.Serializable]
  public class CGGetChargeFeedBackInfo : PacketDistributed {    
    public const int kindFieldNumber = 1;
    private bool hasKind;
    private int kind_ = 0;  
    private int memoizedSerializedSize = -1;    

    public bool HasKind {
      get {
        return hasKind;
      }
    }

    public int Kind {
      get {
        return kind_;
      }
      set {
        SetKind(value);
      }
    }
    public void SetKind(int value) {
      hasKind = true;
      kind_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasKind) {
        // Kind 3 gives 1 + 1 = 2 bytes. A negative Kind gives 11.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Kind);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
      if (HasKind) {
        output.WriteInt32(1, Kind);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGetChargeFeedBackInfo target = (CGGetChargeFeedBackInfo) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 8: {
            // Here Kind is field 1, read from tag 8.
            target.Kind = input.ReadInt32();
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
  /// CGGetChargeSubActivityInfo carries ActivityId (field 1) and Kind (field 2), both optional
  /// int32.
  /// </summary>
  [System.Serializable]
  public class CGGetChargeSubActivityInfo : PacketDistributed {    
    public const int activityIdFieldNumber = 1;
    private bool hasActivityId;
    private int activityId_ = 0;  
    
    /// <summary>
    /// Kind is field 2 here, so its tag is 16, unlike CGGetChargeFeedBackInfo, where Kind is field
    /// 1 with tag 8.
    /// </summary>
    public const int kindFieldNumber = 2;
    private bool hasKind;
    private int kind_ = 0;  
    private int memoizedSerializedSize = -1;    

    public bool HasActivityId {
      get {
        return hasActivityId;
      }
    }

    public int ActivityId {
      get {
        return activityId_;
      }
      set {
        SetActivityId(value);
      }
    }
    public void SetActivityId(int value) {
      hasActivityId = true;
      activityId_ = value;
    }
    
    public bool HasKind {
      get {
        return hasKind;
      }
    }

    public int Kind {
      get {
        return kind_;
      }
      set {
        SetKind(value);
      }
    }
    public void SetKind(int value) {
      hasKind = true;
      kind_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasActivityId) {
        // ActivityId 200 needs 2 varint bytes (3 in total). With Kind 1 (2 in total),
        // SerializedSize returns 5.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, ActivityId);
      }
      if (HasKind) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Kind);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
      if (HasActivityId) {
        // ActivityId is written first, then Kind, matching ascending field numbers.
        output.WriteInt32(1, ActivityId);
      }
      if (HasKind) {
        output.WriteInt32(2, Kind);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGetChargeSubActivityInfo target = (CGGetChargeSubActivityInfo) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 8: {
            target.ActivityId = input.ReadInt32();
            break;
          }
		      case 16: {
            // Tag 16 maps to Kind in this message.
            target.Kind = input.ReadInt32();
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
  /// CGGetCurActInfo has no fields. It encodes to zero bytes and decodes by waiting for tag 0.
  /// </summary>
  [System.Serializable]
  public class CGGetCurActInfo : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      // Fills the cache with 0. No bytes are written.
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGetCurActInfo target = (CGGetCurActInfo) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      return true;
    }  
  }

  /// <summary>
  /// CGGetDiceInfo is field-less, with the same zero-length encoding.
  /// </summary>
  [System.Serializable]
  public class CGGetDiceInfo : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      // The target is the caller's object, returned as-is at end of input.
      CGGetDiceInfo target = (CGGetDiceInfo) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      return true;
    }  
  }

  /// <summary>
  /// CGGetGangMembers is field-less. Its body is empty in both directions.
  /// </summary>
  [System.Serializable]
  public class CGGetGangMembers : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGetGangMembers target = (CGGetGangMembers) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      return true;
    }  
  }

  /// <summary>
  /// CGGetMyGangDetail has no fields. SerializedSize stays 0 and MergeFrom reads only until the 0
  /// tag.
  /// </summary>
  [System.Serializable]
  public class CGGetMyGangDetail : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGetMyGangDetail target = (CGGetMyGangDetail) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      return true;
    }  
  }

  /// <summary>
  /// CGGetOneGangDetail carries one optional 64-bit GangId as field 1, encoded as an int64 varint
  /// under tag 8.
  /// </summary>
  [System.Serializable]
  public class CGGetOneGangDetail : PacketDistributed {    
    public const int gangIdFieldNumber = 1;
    private bool hasGangId;
    private long gangId_ = 0L;  
    private int memoizedSerializedSize = -1;    

    public bool HasGangId {
      get {
        return hasGangId;
      }
    }

    public long GangId {
      get {
        return gangId_;
      }
      set {
        SetGangId(value);
      }
    }
    public void SetGangId(long value) {
      hasGangId = true;
      gangId_ = value;
    }
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      if (HasGangId) {
        // GangId 1 gives 2 bytes. A GangId of 2^40 needs a 6-byte varint, 7 bytes in total.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, GangId);
      }
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
      if (HasGangId) {
        output.WriteInt64(1, GangId);
      }
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGetOneGangDetail target = (CGGetOneGangDetail) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }            
		      case 8: {
            // Reads the full 64-bit varint into GangId and marks it present.
            target.GangId = input.ReadInt64();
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
  /// CGGetRotateTableInfo is field-less: size 0, no output, decode until tag 0.
  /// </summary>
  [System.Serializable]
  public class CGGetRotateTableInfo : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGetRotateTableInfo target = (CGGetRotateTableInfo) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      return true;
    }  
  }

  /// <summary>
  /// CGGetSevenDayInfo is field-less, with the same empty encode and decode behaviour as the other
  /// field-less messages here.
  /// </summary>
  [System.Serializable]
  public class CGGetSevenDayInfo : PacketDistributed {  
    private int memoizedSerializedSize = -1;  
    
    public override int SerializedSize() {  
      int size = memoizedSerializedSize;  
      if (size != -1) return size;  
      
      size = 0;  
      memoizedSerializedSize = size;  
      return size;  
    }  
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {  
      int size = SerializedSize();  
    }  
    
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {     
      CGGetSevenDayInfo target = (CGGetSevenDayInfo) _base;  
      while (true) {  
        uint tag = input.ReadTag();  
        switch (tag) {  
          case 0: {  
            // A 0 tag signals the end of input and hands back the unchanged target.
            return target;  
          }  
        }  
      }
    }  
    
    public override bool IsInitialized() {  
      return true;
    }  
  }
}
