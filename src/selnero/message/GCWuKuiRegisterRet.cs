/*
 * Holds a reply with an optional int32 RetCode as field 1 and a nested Msg_WuKuiInfo as field 2,
 * in the protocol buffers wire format. RetCode is emitted only after its setter raises the flag.
 * Info is always emitted as a length-delimited field. On reading, each field-2 occurrence is
 * decoded into a new Msg_WuKuiInfo that replaces Info and raises HasInfo. The total size is cached
 * after the first call.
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
  public class GCWuKuiRegisterRet : PacketDistributed {
    #region Construction
    public GCWuKuiRegisterRet() {}
    #endregion
    #region Fields
    private int retCode_ = 0;
    /// <summary>
    /// Starts as an empty instance, so the write path always has a nested message to size and emit.
    /// </summary>
    private Msg_WuKuiInfo info_ = new Msg_WuKuiInfo();
    #endregion
    #region Standard message methods
    /// <summary>
    /// -1 until SerializedSize first runs; later calls return the stored total unchanged.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // Example: RetCode 0 with the flag set still costs 2 bytes, one for the tag and one for
        // the zero value.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (true) {
        int msg_size = Info.SerializedSize();
        // The nested message's own size drives both the length prefix and the count; a 130-byte
        // Info costs 1 + 2 + 130 = 133 bytes.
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
        // The prefix recomputes Info.SerializedSize, which returns its cached value once Info has
        // been sized.
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) Info.SerializedSize());
        Info.WriteTo(output);
      }
    }
    
    #endregion
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCWuKuiRegisterRet self=(GCWuKuiRegisterRet)_base;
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
          // Tag 18 is field 2 as length-delimited; a fresh instance is filled and assigned,
          // replacing any earlier Info.
          case 18: {
            global::selnero.message.Msg_WuKuiInfo subBuilder = new global::selnero.message.Msg_WuKuiInfo();
            input.ReadMessage(subBuilder);
            self.Info = subBuilder;
            break;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      // Info is checked only when HasInfo is set, which a setter or decoding raises.
      if (HasInfo) {
        if (!Info.IsInitialized()) return false;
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
    public const int infoFieldNumber = 2;
    private bool hasInfo;
    public bool HasInfo {
      get { return hasInfo; }
    }
    public global::selnero.message.Msg_WuKuiInfo Info {
      get { return info_; }
      set { SetInfo(value); }
    }
    public void SetInfo(global::selnero.message.Msg_WuKuiInfo value) {
      hasInfo = true;
      info_ = value;
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
