/*
 * Holds a reply with an optional int32 RetCode as field 1 and a nested GCSyncRTCharInfo as field
 * 2, in the protocol buffers wire format. RetCode is emitted only when its flag is set. The nested
 * message is always sized and written with a tag and a length prefix, so an untouched default
 * instance still goes out. On reading, each field-2 occurrence is decoded into a new
 * GCSyncRTCharInfo that replaces BaseInfo and sets HasBaseInfo. The total size is cached after the
 * first computation.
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
  public class GCAskPlayerDetailRet : PacketDistributed {
    #region Construction
    public GCAskPlayerDetailRet() {}
    #endregion
    #region Fields
    private int retCode_ = 0;
    /// <summary>
    /// The nested value is itself a PacketDistributed, so its SerializedSize, WriteTo and
    /// IsInitialized are called from here.
    /// </summary>
    private GCSyncRTCharInfo baseInfo_ = new GCSyncRTCharInfo();
    #endregion
    #region Standard message methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // The nested size is counted here every time, independent of HasBaseInfo, matching WriteTo
      // which also always writes it.
      if (true) {
        int msg_size = BaseInfo.SerializedSize();
        // Example: nested size 300 gives 1 tag byte, 2 length bytes (300 needs two varint bytes)
        // and 300 bytes, 303 in all.
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msg_size) + msg_size;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();

      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (true) {
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        // The prefix written here must equal the byte count that BaseInfo.WriteTo then emits, or a
        // reader would split the stream wrongly.
        output.WriteRawVarint32((uint) BaseInfo.SerializedSize());
        BaseInfo.WriteTo(output);
      }
    }
    
    #endregion
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCAskPlayerDetailRet self=(GCAskPlayerDetailRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return self;
          }
          default: {
            break;
          }
          case 8: {
            self.RetCode = input.ReadInt32();
            break;
          }
          // Tag 18 is field 2 as length-delimited; the nested bytes are read into subBuilder
          // before it is assigned.
          case 18: {
            global::selnero.message.GCSyncRTCharInfo subBuilder = new global::selnero.message.GCSyncRTCharInfo();
            input.ReadMessage(subBuilder);
            self.BaseInfo = subBuilder;
            break;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      // An unset BaseInfo is not checked; a set one that reports false makes the whole reply
      // report false.
      if (HasBaseInfo) {
        if (!BaseInfo.IsInitialized()) return false;
      }
      return true;
    }
    
    #region Extensions
    #endregion
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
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
    public const int baseInfoFieldNumber = 2;
    private bool hasBaseInfo;
    public bool HasBaseInfo {
      get { return hasBaseInfo; }
    }
    public global::selnero.message.GCSyncRTCharInfo BaseInfo {
      get { return baseInfo_; }
      set { SetBaseInfo(value); }
    }
    public void SetBaseInfo(global::selnero.message.GCSyncRTCharInfo value) {
      hasBaseInfo = true;
      baseInfo_ = value;
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
