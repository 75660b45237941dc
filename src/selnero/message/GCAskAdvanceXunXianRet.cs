/*
 * Carries two optional int32 values, a return code (field 1) and a position (field 2), and
 * converts them to and from wire bytes. Each value is written only when its has-flag shows it was
 * set, so a set 0 and an unset 0 encode differently. MergeFrom reads varint fields 1 and 2 until
 * the stream returns tag 0. The size is cached on first computation.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskAdvanceXunXianRet : PacketDistributed {

    #region Optional Field RetCode
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get {
        return hasRetCode;
      }
    }
    public int RetCode {
      get {
        return retCode_;
      }set {
        SetRetCode(value);
      }
    }

    public void SetRetCode( int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    #endregion

    #region Optional Field XunXianPos
    public const int xunXianPosFieldNumber = 2;
    private bool hasXunXianPos;
    private int xunXianPos_ = 0;
    public bool HasXunXianPos {
      get {
        return hasXunXianPos;
      }
    }
    public int XunXianPos {
      get {
        return xunXianPos_;
      }set {
        SetXunXianPos(value);
      }
    }

    public void SetXunXianPos( int value) {
      hasXunXianPos = true;
      xunXianPos_ = value;
    }

    #endregion

    #region Serialize and Compute Size

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1)
        return size;

      size = 0;
      if (HasRetCode) {
        // The size is one tag byte plus the varint. For example, RetCode 0 gives 2 bytes, and
        // RetCode -1 gives 11 bytes because negative int32 values are sign-extended to 64 bits.
        size += CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasXunXianPos) {
        size += CodedOutputStream.ComputeInt32Size(2, XunXianPos);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // This fills the size cache; the local value is not used.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasXunXianPos) {
        output.WriteInt32(2, XunXianPos);
      }
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      GCAskAdvanceXunXianRet _this = (GCAskAdvanceXunXianRet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 and tag 16 is field 2, each with varint wire type.
          case 8: {
            // The property setter raises HasRetCode, so a parsed code is kept on re-serialization.
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this.XunXianPos = input.ReadInt32();
            break;
          }
        }
      }
    }

    #endregion
    /// <summary>
    /// There are no nested messages to check, so any instance counts as complete.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
