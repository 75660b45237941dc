/*
 * Holds an optional 32-bit Type and an optional string ErrorMsg as fields 1 and 2, each with a
 * presence flag. SerializedSize caches their encoded length, WriteTo writes the present ones in
 * order, and MergeFrom reads them back into a given instance until the input ends.
 */
using selnero.message;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class LCErrorMessage : PacketDistributed {
    #region Fields
    public const int typeFieldNumber = 1;
    private bool hasType;
    public bool HasType {
      get {
        return this.hasType;
      }
    }
    private int type_ = 0;
    public int Type {
      get {
        return this.type_;
      }
      set {
        SetType(value);
      }
    }
    public void SetType(int value) {
      this.hasType = true;
      this.type_ = value;
    }

    public const int errorMsgFieldNumber = 2;
    private bool hasErrorMsg;
    public bool HasErrorMsg {
      get {
        return this.hasErrorMsg;
      }
    }
    /// <summary>
    /// Empty by default; HasErrorMsg, not emptiness, decides whether it is sent, so a message
    /// explicitly set to "" is still written.
    /// </summary>
    private string errorMsg_ = "";
    public string ErrorMsg {
      get {
        return this.errorMsg_;
      }
      set {
        SetErrorMsg(value);
      }
    }
    public void SetErrorMsg(string value) {
      this.hasErrorMsg = true;
      this.errorMsg_ = value;
    }

    private int memoizedSerializedSize = -1;
    #endregion

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Type);
      }
      if (HasErrorMsg) {
        // For example, "bad" adds 1 + 1 + 3 = 5 bytes, and a message of 128 UTF-8 bytes or more
        // takes a 2-byte length prefix.
        size += pb::CodedOutputStream.ComputeStringSize(2, ErrorMsg);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasType) {
        output.WriteInt32(1, Type);
      }
      if (HasErrorMsg) {
        output.WriteString(2, ErrorMsg);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      LCErrorMessage _this = (LCErrorMessage)_base;
      while (true) {
        // 8 is field 1 as a varint and 18 is field 2 as a length-delimited string; 0 signals end
        // of input.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.Type = input.ReadInt32();
            break;
          }
          case 18: {
            _this.ErrorMsg = input.ReadString();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // No field is required, so an empty instance is still reported as initialized.
      return true;
    }
  }
  
  #endregion
}
