/*
 * Wraps one optional 32-bit RetCode as protocol buffer field 1 with a presence flag, and sizes,
 * writes and decodes it; an instance whose RetCode was never set encodes to zero bytes.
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
  public class LCDeleteRoleRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get {
        return this.hasRetCode;
      }
    }
    private int retCode_ = 0;
    public int RetCode {
      get {
        return this.retCode_;
      }
      set {
        SetRetCode(value);
      }
    }
    public void SetRetCode(int value) {
      this.hasRetCode = true;
      this.retCode_ = value;
    }

    /// <summary>
    /// Stays -1 until the first SerializedSize call stores the real count.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        // A RetCode explicitly set to 0 still costs 2 bytes: one tag byte plus one varint byte.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      LCDeleteRoleRet _this = (LCDeleteRoleRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            // Tag 8 is field 1 as a varint; the property setter also raises HasRetCode.
            _this.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
}
