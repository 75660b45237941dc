/*
 * Holds up to six optional integer fields of one message and converts them to and from the
 * protocol buffer wire format through the PacketDistributed overrides. Each setter stores the
 * value and raises the matching has flag. SerializedSize and WriteTo emit only flagged fields, in
 * field-number order. MergeFrom sets fields back through the same setters, so a decoded field is
 * flagged even when its value is zero. SerializedSize caches its first result, so all fields
 * should be set before the message is first sized or written.
 */
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using trs = global::System.Text;

namespace selnero.message {

  [global::System.Serializable()]
  public class GCWeddingGuestActionRet : PacketDistributed {

    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Has flags separate a field set to its default from one never set. SetRetCode(0) still puts
    /// the field on the wire, costing two bytes: tag 8 and a single 0 byte.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int actionTypeFieldNumber = 2;
    private bool hasActionType;
    private int actionType_ = 0;
    public const int playerGuidFieldNumber = 3;
    private bool hasPlayerGuid;
    /// <summary>
    /// This is the only 64-bit field and is encoded with ComputeInt64Size and WriteInt64. A value
    /// of 2^40 needs 41 bits, which is six varint bytes, plus one tag byte, so seven bytes in all.
    /// </summary>
    private long playerGuid_ = 0;
    public const int param1FieldNumber = 4;
    private bool hasParam1;
    private int param1_ = 0;
    public const int param2FieldNumber = 5;
    private bool hasParam2;
    private int param2_ = 0;
    public const int param3FieldNumber = 6;
    private bool hasParam3;
    private int param3_ = 0;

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

    public bool HasActionType {
      get { return hasActionType; }
    }
    public int ActionType {
      get { return actionType_; }
      set { SetActionType(value); }
    }
    public void SetActionType(int value) {
      hasActionType = true;
      actionType_ = value;
    }

    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }

    public bool HasParam1 {
      get { return hasParam1; }
    }
    public int Param1 {
      get { return param1_; }
      set { SetParam1(value); }
    }
    public void SetParam1(int value) {
      hasParam1 = true;
      param1_ = value;
    }

    public bool HasParam2 {
      get { return hasParam2; }
    }
    public int Param2 {
      get { return param2_; }
      set { SetParam2(value); }
    }
    public void SetParam2(int value) {
      hasParam2 = true;
      param2_ = value;
    }

    public bool HasParam3 {
      get { return hasParam3; }
    }
    public int Param3 {
      get { return param3_; }
      set { SetParam3(value); }
    }
    public void SetParam3(int value) {
      hasParam3 = true;
      param3_ = value;
    }

    /// <summary>
    /// -1 marks the size as not yet computed, since any real size is zero or more. No setter clears
    /// this cache.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
	  int _size = memoizedSerializedSize;
	  if (_size != -1) return _size;

	  // Each int32 costs one tag byte plus its varint. A negative value such as RetCode = -1 is
	  // sign-extended to 64 bits and takes ten varint bytes, so eleven in all.
	  _size = 0;
      if (HasRetCode) {
        _size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasActionType) {
        _size += pb::CodedOutputStream.ComputeInt32Size(2, ActionType);
      }
      if (HasPlayerGuid) {
        _size += pb::CodedOutputStream.ComputeInt64Size(3, PlayerGuid);
      }
      if (HasParam1) {
        _size += pb::CodedOutputStream.ComputeInt32Size(4, Param1);
      }
      if (HasParam2) {
        _size += pb::CodedOutputStream.ComputeInt32Size(5, Param2);
      }
      if (HasParam3) {
        _size += pb::CodedOutputStream.ComputeInt32Size(6, Param3);
      }
      memoizedSerializedSize = _size;
      return _size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Computing the size first fills the cache before any field is written.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasActionType) {
        output.WriteInt32(2, ActionType);
      }
      if (HasPlayerGuid) {
        output.WriteInt64(3, PlayerGuid);
      }
      if (HasParam1) {
        output.WriteInt32(4, Param1);
      }
      if (HasParam2) {
        output.WriteInt32(5, Param2);
      }
      if (HasParam3) {
        output.WriteInt32(6, Param3);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      // Fields are merged into the instance passed as _base, and that same object is returned.
      // _base must be a GCWeddingGuestActionRet or the cast throws.
      GCWeddingGuestActionRet result = (GCWeddingGuestActionRet) _base;

      // Reads tags until ReadTag returns 0 at the end of the input. Each tag is the field number
      // shifted left by three and ORed with the wire type, so field 1 as a varint is 8 and field 3
      // is 24.
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            result.ActionType = input.ReadInt32();
            break;
          }
          case 24: {
            // Tag 24 carries the 64-bit value, so it is read with ReadInt64 rather than ReadInt32.
            result.PlayerGuid = input.ReadInt64();
            break;
          }
          case 32: {
            result.Param1 = input.ReadInt32();
            break;
          }
          case 40: {
            result.Param2 = input.ReadInt32();
            break;
          }
          case 48: {
            result.Param3 = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required, so an instance always counts as complete.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
