/*
 * Carries an optional character id, character type and current speed as 32-bit protocol buffer
 * varint fields 1 to 3. Setters mark presence, and SerializedSize and WriteTo cover only marked
 * fields in field order. MergeFrom decodes into a supplied instance of this type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCSpeedDetail : PacketDistributed {
    #region Fields
    public const int charIdFieldNumber = 1;
    private bool hasCharId;
    private int charId_ = 0;
    public const int charTypeFieldNumber = 2;
    private bool hasCharType;
    private int charType_ = 0;
    public const int curSpeedFieldNumber = 3;
    private bool hasCurSpeed;
    private int curSpeed_ = 0;
    /// <summary>
    /// Holds the encoded length once known; -1 means it has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion
    #region Properties
    public bool HasCharId {
      get { return hasCharId; }
    }
    public int CharId {
      get { return charId_; }
      set { SetCharId(value); }
    }
    public void SetCharId(int value) {
      hasCharId = true;
      charId_ = value;
    }
    public bool HasCharType {
      get { return hasCharType; }
    }
    public int CharType {
      get { return charType_; }
      set { SetCharType(value); }
    }
    public void SetCharType(int value) {
      hasCharType = true;
      charType_ = value;
    }
    public bool HasCurSpeed {
      get { return hasCurSpeed; }
    }
    public int CurSpeed {
      get { return curSpeed_; }
      set { SetCurSpeed(value); }
    }
    public void SetCurSpeed(int value) {
      hasCurSpeed = true;
      curSpeed_ = value;
    }
    
    #endregion
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Example: with only CurSpeed set to 250, the size is 1 tag byte + 2 value bytes = 3. CharId
      // and CharType add nothing while their flags are false.
      size = 0;
      if (HasCharId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, CharId);
      }
      if (HasCharType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, CharType);
      }
      if (HasCurSpeed) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, CurSpeed);
      }
      memoizedSerializedSize = size;
      return size;
    }
    #region Methods
    public override void WriteTo(pb::CodedOutputStream output) {
      // The size is computed first so the cache is populated. The writes below mirror the three
      // checks in SerializedSize.
      int size = SerializedSize();
      if (HasCharId) {
        output.WriteInt32(1, CharId);
      }
      if (HasCharType) {
        output.WriteInt32(2, CharType);
      }
      if (HasCurSpeed) {
        output.WriteInt32(3, CurSpeed);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _instance) {
      // The cast throws unless _instance is a GCSpeedDetail. Fields read from input overwrite its
      // values and set its flags.
      GCSpeedDetail _instance_Builder = (GCSpeedDetail)_instance;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _instance;
          }
          case 8: {
            _instance_Builder.CharId = input.ReadInt32();
            break;
          }
          case 16: {
            _instance_Builder.CharType = input.ReadInt32();
            break;
          }
          // 24 encodes field 3 with wire type 0; the 8 and 16 above are fields 1 and 2.
          case 24: {
            _instance_Builder.CurSpeed = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// With no required fields, any combination of set and unset values passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
    #endregion
  }
  
}

#endregion Designer generated code
