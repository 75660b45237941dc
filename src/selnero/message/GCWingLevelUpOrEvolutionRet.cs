/*
 * Holds four optional int32 fields and converts them to and from the wire format. Each setter
 * stores the value and raises its has flag. SerializedSize and WriteTo use the flags to decide
 * which fields appear, always in field-number order 1 to 4. MergeFrom sets fields through the same
 * setters, so every decoded field becomes flagged. The size is cached on first use, so fields
 * should be set before the message is sized or written.
 */
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using trs = global::System.Text;

namespace selnero.message {

  [global::System.Serializable()]
  public class GCWingLevelUpOrEvolutionRet : PacketDistributed {

    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Raised by SetRetCode even when the value is 0, so a zero result code is still sent.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int wingLevelFieldNumber = 2;
    private bool hasWingLevel;
    private int wingLevel_ = 0;
    public const int wingExpFieldNumber = 3;
    private bool hasWingExp;
    private int wingExp_ = 0;
    public const int doubleCountFieldNumber = 4;
    private bool hasDoubleCount;
    private int doubleCount_ = 0;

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

    public bool HasWingLevel {
      get { return hasWingLevel; }
    }
    public int WingLevel {
      get { return wingLevel_; }
      set { SetWingLevel(value); }
    }
    public void SetWingLevel(int value) {
      hasWingLevel = true;
      wingLevel_ = value;
    }

    public bool HasWingExp {
      get { return hasWingExp; }
    }
    public int WingExp {
      get { return wingExp_; }
      set { SetWingExp(value); }
    }
    public void SetWingExp(int value) {
      hasWingExp = true;
      wingExp_ = value;
    }

    public bool HasDoubleCount {
      get { return hasDoubleCount; }
    }
    public int DoubleCount {
      get { return doubleCount_; }
      set { SetDoubleCount(value); }
    }
    public void SetDoubleCount(int value) {
      hasDoubleCount = true;
      doubleCount_ = value;
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Once computed, the value is returned as is on
    /// every later call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
	  int _size = memoizedSerializedSize;
	  if (_size != -1) return _size;

	  // With all four fields set to small non-negative values (under 128), the size is 4 × 2 = 8
	  // bytes. Any negative value takes 11 bytes for that field.
	  _size = 0;
      if (HasRetCode) {
        _size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasWingLevel) {
        _size += pb::CodedOutputStream.ComputeInt32Size(2, WingLevel);
      }
      if (HasWingExp) {
        _size += pb::CodedOutputStream.ComputeInt32Size(3, WingExp);
      }
      if (HasDoubleCount) {
        _size += pb::CodedOutputStream.ComputeInt32Size(4, DoubleCount);
      }
      memoizedSerializedSize = _size;
      return _size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasWingLevel) {
        output.WriteInt32(2, WingLevel);
      }
      if (HasWingExp) {
        output.WriteInt32(3, WingExp);
      }
      if (HasDoubleCount) {
        output.WriteInt32(4, DoubleCount);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      GCWingLevelUpOrEvolutionRet result = (GCWingLevelUpOrEvolutionRet) _base;

      // Tags 8, 16, 24 and 32 are fields 1 to 4 as varints. Tag 0 marks the end of the input and
      // ends the loop.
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
            result.WingLevel = input.ReadInt32();
            break;
          }
          case 24: {
            result.WingExp = input.ReadInt32();
            break;
          }
          case 32: {
            result.DoubleCount = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required, so the check always passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
