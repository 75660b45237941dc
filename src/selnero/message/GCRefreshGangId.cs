/*
 * Carries an optional int64 identifier as field 1 and two optional strings as fields 2 and 3, and
 * converts them to and from the protocol buffers wire format. Setters record presence;
 * SerializedSize counts the id as a varint and each string as a tag, a length varint and its UTF-8
 * bytes, then caches the total. WriteTo emits the present fields in order, and MergeFrom routes
 * tags 8, 18 and 26 back to the three fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class GCRefreshGangId : PacketDistributed {
    #region Fields
    public const int gangIdFieldNumber = 1;
    private bool hasGangId;
    /// <summary>
    /// Stored as a 64-bit varint, so large ids take up to 10 bytes after the tag byte.
    /// </summary>
    private long gangId_ = 0L;
    public bool HasGangId {
      get { return hasGangId; }
    }
    public long GangId {
      get { return gangId_; }
      set { SetGangId(value); }
    }
    public void SetGangId(long value) {
      hasGangId = true;
      gangId_ = value;
    }
    
    public const int gangNameFieldNumber = 2;
    private bool hasGangName;
    /// <summary>
    /// Starts as an empty string that is not marked present, so it stays out of the output until
    /// the setter runs.
    /// </summary>
    private string gangName_ = "";
    public bool HasGangName {
      get { return hasGangName; }
    }
    public string GangName {
      get { return gangName_; }
      set { SetGangName(value); }
    }
    /// <summary>
    /// Marks the name present for any string assigned, the empty string included, so even "" is
    /// written, as a tag and a zero length.
    /// </summary>
    public void SetGangName(string value) {
      hasGangName = true;
      gangName_ = value;
    }
    
    public const int noticeInfoFieldNumber = 3;
    private bool hasNoticeInfo;
    private string noticeInfo_ = "";
    public bool HasNoticeInfo {
      get { return hasNoticeInfo; }
    }
    public string NoticeInfo {
      get { return noticeInfo_; }
      set { SetNoticeInfo(value); }
    }
    public void SetNoticeInfo(string value) {
      hasNoticeInfo = true;
      noticeInfo_ = value;
    }
    #endregion
    #region Methods
    #region Serialize
    /// <summary>
    /// Set to -1 until the first size computation caches the sum of the present fields.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (HasGangId) {
        // Example: an id of 1 costs 2 bytes, and a name of "abc" costs 1 tag byte + 1 length byte
        // + 3 bytes = 5.
        size += pb::CodedOutputStream.ComputeInt64Size(1, GangId);
      }
      if (HasGangName) {
        // Strings are counted by their UTF-8 byte length, not their character count, so non-ASCII
        // text needs more than one byte per character.
        size += pb::CodedOutputStream.ComputeStringSize(2, GangName);
      }
      if (HasNoticeInfo) {
        size += pb::CodedOutputStream.ComputeStringSize(3, NoticeInfo);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      // Uses the same presence checks and order as SerializedSize, so the cached size matches what
      // is written.
      if (HasGangId) {
        output.WriteInt64(1, GangId);
      }
      if (HasGangName) {
        output.WriteString(2, GangName);
      }
      if (HasNoticeInfo) {
        output.WriteString(3, NoticeInfo);
      }
    }
    #endregion
    #region MergeDeserializations
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCRefreshGangId _this = (GCRefreshGangId)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Tag 8 is field 1 as a varint read as int64. Tags 18 and 26 are fields 2 and 3 with
          // wire type 2, length-delimited strings. For every tag, the last occurrence wins.
          case 8: {
            _this.GangId = input.ReadInt64();
            break;
          }
          case 18: {
            _this.GangName = input.ReadString();
            break;
          }
          case 26: {
            _this.NoticeInfo = input.ReadString();
            break;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// All three fields are optional, so nothing is checked.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
