/*
 * Carries one nested Msg_ChatUrlInfo, CharurlInfo, as field 1. The field starts out holding a new
 * instance, and SerializedSize and WriteTo always encode it, without checking HasCharurlInfo, as a
 * tag, a varint length and the nested bytes. MergeFrom reads tag 10 into a new nested object and
 * assigns it through the setter, which raises the flag. IsInitialized checks the nested message
 * only when that flag is set.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGChatUrl : PacketDistributed {

    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int charurlInfoFieldNumber = 1;
    #endregion

    #region Fields

    private Msg_ChatUrlInfo charurlInfo_ = new Msg_ChatUrlInfo();
    #endregion

    #region Properties

    private bool hasCharurlInfo;

    public bool HasCharurlInfo {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasCharurlInfo; }
    }
    
    public Msg_ChatUrlInfo CharurlInfo {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return charurlInfo_; }
      set { SetCharurlInfo(value); }
    }
    
    public void SetCharurlInfo(Msg_ChatUrlInfo value) {
      // Keeps the given reference as is; the outer size cached earlier does not follow later edits
      // to it.
      hasCharurlInfo = true;
      charurlInfo_ = value;
    }
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
          {
            int msgSize = this.CharurlInfo.SerializedSize();
            // Example: a nested size of 15 gives 1 tag byte + 1 length byte + 15 = 17. At 128 or
            // more, the length takes 2 bytes.
            size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
          }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
        output.WriteTag(1, global::Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        // The nested size is fetched again here for the prefix; it has to match the body that
        // CharurlInfo.WriteTo writes.
        output.WriteRawVarint32((uint) CharurlInfo.SerializedSize());
        CharurlInfo.WriteTo(output);
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGChatUrl _typed = (CGChatUrl)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 10: {
              // Each tag 10 builds a separate instance, so the last one read replaces any earlier
              // one.
              Msg_ChatUrlInfo subBuilder = new Msg_ChatUrlInfo();
            input.ReadMessage(subBuilder);
            _typed.CharurlInfo = subBuilder;
            break;
          }
        }
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool IsInitialized() {
        // When the flag is unset, the default nested object is still written but is not checked
        // here.
        if (HasCharurlInfo) {
          if (!CharurlInfo.IsInitialized()) return false;
        }
        return true;
    }
    #endregion
  }
  #region Extensions
  #endregion
}
