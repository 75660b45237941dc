/*
 * Holds seven optional fields, three strings and four 32-bit integers, and encodes them in the
 * protocol buffer wire format through the PacketDistributed overrides. Setters flag each field as
 * present. SerializedSize and WriteTo handle only flagged fields, in order 1 to 7. MergeFrom maps
 * each incoming tag, string or varint, back to the matching setter until the end of input.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages

  [global::System.Serializable]
  public class Msg_GangFightMvp : PacketDistributed {
    #region Fields
    public const int mvpNameFieldNumber = 1;
    private bool hasMvpName;
    /// <summary>
    /// String fields start as an empty string with the flag unset. An explicitly set empty string
    /// is still written, as a zero-length value.
    /// </summary>
    private string mvpName_ = "";

    public const int mvpLvlFieldNumber = 2;
    private bool hasMvpLvl;
    private int mvpLvl_ = 0;

    public const int mvpProFieldNumber = 3;
    private bool hasMvpPro;
    private int mvpPro_ = 0;

    public const int mvpSexIdFieldNumber = 4;
    private bool hasMvpSexId;
    private int mvpSexId_ = 0;

    public const int mvpGangNmFieldNumber = 5;
    private bool hasMvpGangNm;
    private string mvpGangNm_ = "";

    public const int resultFieldNumber = 6;
    private bool hasResult;
    private string result_ = "";

    public const int typeFieldNumber = 7;
    private bool hasType;
    private int type_ = 0;

    /// <summary>
    /// -1 until SerializedSize first runs; afterwards it holds the cached total.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    #region Properties
    public bool HasMvpName {
      get { return hasMvpName; }
    }
    public string MvpName {
      get { return mvpName_; }
      set { SetMvpName(value); }
    }
    public void SetMvpName(string value) {
      hasMvpName = true;
      mvpName_ = value;
    }

    public bool HasMvpLvl {
      get { return hasMvpLvl; }
    }
    public int MvpLvl {
      get { return mvpLvl_; }
      set { SetMvpLvl(value); }
    }
    public void SetMvpLvl(int value) {
      hasMvpLvl = true;
      mvpLvl_ = value;
    }

    public bool HasMvpPro {
      get { return hasMvpPro; }
    }
    public int MvpPro {
      get { return mvpPro_; }
      set { SetMvpPro(value); }
    }
    public void SetMvpPro(int value) {
      hasMvpPro = true;
      mvpPro_ = value;
    }

    public bool HasMvpSexId {
      get { return hasMvpSexId; }
    }
    public int MvpSexId {
      get { return mvpSexId_; }
      set { SetMvpSexId(value); }
    }
    public void SetMvpSexId(int value) {
      hasMvpSexId = true;
      mvpSexId_ = value;
    }

    public bool HasMvpGangNm {
      get { return hasMvpGangNm; }
    }
    public string MvpGangNm {
      get { return mvpGangNm_; }
      set { SetMvpGangNm(value); }
    }
    public void SetMvpGangNm(string value) {
      hasMvpGangNm = true;
      mvpGangNm_ = value;
    }

    public bool HasResult {
      get { return hasResult; }
    }
    public string Result {
      get { return result_; }
      set { SetResult(value); }
    }
    public void SetResult(string value) {
      hasResult = true;
      result_ = value;
    }

    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
      set { SetType(value); }
    }
    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }
    #endregion

    #region General Methods
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasMvpName) {
          // A string costs a tag byte, a varint byte count and its UTF-8 bytes: "abc" gives 1 + 1
          // + 3 = 5. A character outside ASCII adds more than one byte.
          size += pb::CodedOutputStream.ComputeStringSize(1, MvpName);
        }
        if (HasMvpLvl) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, MvpLvl);
        }
        if (HasMvpPro) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, MvpPro);
        }
        if (HasMvpSexId) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, MvpSexId);
        }
        if (HasMvpGangNm) {
          size += pb::CodedOutputStream.ComputeStringSize(5, MvpGangNm);
        }
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeStringSize(6, Result);
        }
        if (HasType) {
          size += pb::CodedOutputStream.ComputeInt32Size(7, Type);
        }

        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Writes flagged fields in field-number order, matching what SerializedSize counted.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasMvpName) {
        output.WriteString(1, MvpName);
      }
      if (HasMvpLvl) {
        output.WriteInt32(2, MvpLvl);
      }
      if (HasMvpPro) {
        output.WriteInt32(3, MvpPro);
      }
      if (HasMvpSexId) {
        output.WriteInt32(4, MvpSexId);
      }
      if (HasMvpGangNm) {
        output.WriteString(5, MvpGangNm);
      }
      if (HasResult) {
        output.WriteString(6, Result);
      }
      if (HasType) {
        output.WriteInt32(7, Type);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)  {
      // Decodes into _base, which must be a Msg_GangFightMvp or the cast throws.
      Msg_GangFightMvp _this = (Msg_GangFightMvp)_base;
      while (true) {
        // Tags combine field number and wire type. 10, 42 and 50 are fields 1, 5 and 6 as
        // length-delimited strings (wire type 2). 16, 24, 32 and 56 are varint fields 2, 3, 4 and
        // 7. 0 means end of input.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 10: {
            // Assigning through the property sets HasMvpName, so a decoded string, even an empty
            // one, is re-encoded by WriteTo.
            _this.MvpName = input.ReadString();
            break;
          }
          case 16: {
            _this.MvpLvl = input.ReadInt32();
            break;
          }
          case 24: {
            _this.MvpPro = input.ReadInt32();
            break;
          }
          case 32: {
            _this.MvpSexId = input.ReadInt32();
            break;
          }
          case 42: {
            _this.MvpGangNm = input.ReadString();
            break;
          }
          case 50: {
            _this.Result = input.ReadString();
            break;
          }
          case 56: {
            _this.Type = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// No field is required, so every instance passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }

  #endregion

}
#endregion Designer generated code
