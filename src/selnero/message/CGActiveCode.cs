/*
 * Holds an activation code string (field 1) and an integer code type (field 2), and converts them
 * to and from the protocol buffer wire format. The setters mark a field present. SerializedSize
 * counts only present fields, and WriteTo writes only present fields, in field-number order.
 * MergeFrom reads tags until the stream returns 0. It assigns each recognized field into the
 * instance passed as _base and returns that same instance.
 */
using Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class CGActiveCode : PacketDistributed {
    #region Nested classes
    #region Metadata
    #endregion
    #endregion

    #region Fields
    public const int activeCodeFieldNumber = 1;
    /// <summary>
    /// Only SetActiveCode sets this flag, and it does so even for an empty string, so an explicitly
    /// set empty code is still written on the wire.
    /// </summary>
    private bool hasActiveCode;
    private string activeCode_ = "";
    public const int activeCodeTypeFieldNumber = 2;
    private bool hasActiveCodeType;
    private int activeCodeType_ = 0;
    #endregion

    #region Properties
    public bool HasActiveCode {
      get { return hasActiveCode; }
    }
    public string ActiveCode {
      get { return activeCode_; }
      set { SetActiveCode(value); }
    }
    public void SetActiveCode(string value) {
      hasActiveCode = true;
      activeCode_ = value;
    }

    public bool HasActiveCodeType {
      get { return hasActiveCodeType; }
    }
    public int ActiveCodeType {
      get { return activeCodeType_; }
      set { SetActiveCodeType(value); }
    }
    public void SetActiveCodeType(int value) {
      hasActiveCodeType = true;
      activeCodeType_ = value;
    }
    #endregion

    public override int SerializedSize() {
        // The size is cached in memoizedSerializedSize, where -1 means not yet computed, so later
        // calls return the stored value without visiting the fields again.
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasActiveCode) {
          // A string field costs one tag byte, a length varint and the UTF-8 bytes, e.g. "ABC123"
          // gives 1 + 1 + 6 = 8 bytes.
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, ActiveCode);
        }
        if (HasActiveCodeType) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, ActiveCodeType);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasActiveCode) {
        output.WriteString(1, ActiveCode);
      }
      if (HasActiveCodeType) {
        output.WriteInt32(2, ActiveCodeType);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      // The caller supplies the instance to fill, and the cast throws InvalidCastException if
      // _base is a different message class.
      CGActiveCode resultBase = (CGActiveCode)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return resultBase;
          }
          default: {
            break;
          }
          // Tag 10 is field 1 with wire type 2 (length-delimited), the string, while tag 16 below
          // is field 2 with wire type 0 (varint); a repeated field overwrites the earlier value.
          case 10: {
            resultBase.ActiveCode = input.ReadString();
            break;
          }
          case 16: {
            resultBase.ActiveCodeType = input.ReadInt32();
            break;
          }
        }
      }
    }
    #region MessageLite methods
    public override bool IsInitialized() {
        return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
} // End of Class CGActiveCode
} // End of Namespace
