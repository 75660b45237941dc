/*
 * Carries three optional int32 fields, Id, Type and RetCode, numbered 1 to 3, as a
 * PacketDistributed protobuf message. Each field is set through a setter that raises its has-flag,
 * and only flagged fields reach the size and write paths. SerializedSize and WriteTo check the
 * same flags in the same order, so the cached size matches the bytes written. MergeFrom decodes
 * each field back through its setter.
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
  public class GCResourceFindRet : PacketDistributed {
    #region Isolated symbols

    #endregion

    #region Fields

    public const int idFieldNumber = 1;
    private bool hasId;
    private int id_ = 0;

    public const int typeFieldNumber = 2;
    private bool hasType;
    private int type_ = 0;

    public const int retCodeFieldNumber = 3;
    private bool hasRetCode;
    private int retCode_ = 0;

    #endregion

    #region Properties

    public bool HasId {
      get { return hasId; }
    }
    public int Id {
      get { return id_; }
      set { SetId(value); }
    }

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

    public void SetId(int value) {
      hasId = true;
      id_ = value;
    }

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
    /// Each present field adds one tag byte plus its varint. Example: Id 1, Type 2 and RetCode 0
    /// all set give 2 + 2 + 2 = 6 bytes, because a present zero is still counted.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasId) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
        }
        if (HasType) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Type);
        }
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, RetCode);
        }
        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Fields are written in field-number order, each as a tag and a varint. Absent fields leave no
    /// bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasId) {
        output.WriteInt32(1, Id);
      }
      if (HasType) {
        output.WriteInt32(2, Type);
      }
      if (HasRetCode) {
        output.WriteInt32(3, RetCode);
      }
    }
      
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCResourceFindRet _mergeTo_ = (GCResourceFindRet) _base;

      uint tag;
      // Tags 8, 16 and 24 are fields 1, 2 and 3 with varint wire type. A later duplicate tag
      // replaces the earlier value.
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              case 8: {
                _mergeTo_.Id = input.ReadInt32();
                break;
                }
              case 16: {
                _mergeTo_.Type = input.ReadInt32();
                break;
                }
              case 24: {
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
    /// <summary>
    /// Stays -1 until the first SerializedSize call and is not reset afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;

    #endregion

  }

  #endregion
}
#pragma warning restore 1591, 0612
#endregion
