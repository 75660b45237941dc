/*
 * Wraps one nested Msg_ChatMessage as field 1. The nested object is created up front, so the field
 * is never null unless replaced. SerializedSize and WriteTo include it whether or not HasMsg is
 * set, as tag, length prefix, then nested bytes. MergeFrom decodes tag 10 into a fresh nested
 * instance and assigns it, and IsInitialized defers to the nested message only when HasMsg is set.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGChatMessage : PacketDistributed {

    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int msgFieldNumber = 1;
    #endregion

    #region Fields

    private Msg_ChatMessage msg_ = new Msg_ChatMessage();
    #endregion

    #region Properties

    private bool hasMsg;

    public bool HasMsg {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasMsg; }
    }
    
    /// <summary>
    /// 消息
    /// </summary>
    public Msg_ChatMessage Msg {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return msg_; }
      set { SetMsg(value); }
    }
    
    /// <summary>
    /// 消息
    /// </summary>
    public void SetMsg(Msg_ChatMessage value) {
      hasMsg = true;
      // Stores the reference passed in. Later changes to that object are not reflected in an
      // already cached size.
      msg_ = value;
    }
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
          {
            // Unlike the scalar packets, this block is not gated by HasMsg, so an unassigned
            // message still encodes field 1 with the default nested object.
            int msgSize = this.Msg.SerializedSize();
            // Example: a nested size of 20 gives 1 + 1 + 20 = 22. A nested size of 200 needs a
            // 2-byte length, giving 203.
            size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
          }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
        output.WriteTag(1, global::Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        // The length prefix must equal the number of bytes Msg.WriteTo writes next, or a reader
        // will misplace the end of the nested message.
        output.WriteRawVarint32((uint) Msg.SerializedSize());
        Msg.WriteTo(output);
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGChatMessage _typed = (CGChatMessage)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 10: {
              // A new instance is filled and then swapped in, so a repeated tag 10 replaces the
              // earlier Msg instead of merging into it.
              Msg_ChatMessage subBuilder = new Msg_ChatMessage();
            input.ReadMessage(subBuilder);
            _typed.Msg = subBuilder;
            break;
          }
        }
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool IsInitialized() {
        if (HasMsg) {
          if (!Msg.IsInitialized()) return false;
        }
        return true;
    }
    #endregion
  }
  #region Extensions
  #endregion
}
