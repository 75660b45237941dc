/*
 * Carries one optional string, NewNotice, as field 1. SetNewNotice stores the value and raises the
 * flag that both SerializedSize and WriteTo check. The field is length-delimited, so MergeFrom
 * expects tag 10 rather than a varint tag. The size is computed once and cached, so assign the
 * text before that.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGChangeNotice : PacketDistributed {

    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int newNoticeFieldNumber = 1;
    #endregion

    #region Fields

    #endregion

    #region Properties

    private bool hasNewNotice;

    public bool HasNewNotice {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasNewNotice; }
    }
    
    public string NewNotice {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return newNotice_; }
      set { SetNewNotice(value); }
    }
    
    public void SetNewNotice(string value) {
      // After this, the string is sent even if it has no characters.
      hasNewNotice = true;
      newNotice_ = value;
    }

    private string newNotice_ = "";
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
        if (HasNewNotice) {
          // Size = 1 tag byte + a varint of the UTF-8 byte count + those bytes. Example: "abc"
          // gives 1 + 1 + 3 = 5, and a text of 200 UTF-8 bytes gives 1 + 2 + 200 = 203.
          size += pb::CodedOutputStream.ComputeStringSize(1, NewNotice);
        }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasNewNotice) {
        output.WriteString(1, NewNotice);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGChangeNotice _typed = (CGChangeNotice)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 10: {
              // 10 is (1 << 3) | 2, meaning field 1 with length-delimited wire type.
              _typed.NewNotice = input.ReadString();
            break;
          }
        }
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool IsInitialized() {
        return true;
    }
    #endregion
  }
  #region Extensions
  #endregion
}
