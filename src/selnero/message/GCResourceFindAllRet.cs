/*
 * Represents a reply with two optional int32 fields, Type and RetCode, as a PacketDistributed
 * protobuf message. Setters mark a field present. SerializedSize counts and WriteTo writes only
 * the present fields, field 1 before field 2. MergeFrom fills an existing instance from tags 8 and
 * 16.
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
  public class GCResourceFindAllRet : PacketDistributed {
    #region Isolated symbols

    #endregion

    #region Fields

    public const int typeFieldNumber = 1;
    private bool hasType;
    private int type_ = 0;

    public const int retCodeFieldNumber = 2;
    private bool hasRetCode;
    private int retCode_ = 0;

    #endregion

    #region Properties

    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
      set { SetType(value); }
    }

    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }

    #endregion

    #region Methods

    #region Properties

    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }

    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    #endregion

    /// <summary>
    /// The result is computed once and kept in memoizedSerializedSize, and later setter calls do
    /// not change it, so set Type and RetCode before the first call. Example: both fields set to 1
    /// give 2 + 2 = 4 bytes.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasType) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, Type);
        }
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, RetCode);
        }

        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasType) {
        output.WriteInt32(1, Type);
      }
      if (HasRetCode) {
        output.WriteInt32(2, RetCode);
      }
    }
      
    /// <summary>
    /// _base must be a GCResourceFindAllRet or the cast throws. The same object is filled and
    /// returned, and the loop ends when ReadTag yields 0.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCResourceFindAllRet _mergeTo_ = (GCResourceFindAllRet) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              case 8: {
                _mergeTo_.Type = input.ReadInt32();
                break;
                }
              case 16: {
                _mergeTo_.RetCode = input.ReadInt32();
                break;
                }
            }
          }
      return _mergeTo_;
    }

    public override bool IsInitialized() {
        return true;
    }
    private int memoizedSerializedSize = -1;

    #endregion

  }

  #endregion
}
#pragma warning restore 1591, 0612
#endregion
