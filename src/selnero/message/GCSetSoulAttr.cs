/*
 * Carries three optional 32-bit integers named soul index, attribute type and attribute value,
 * encoded as protocol buffer varint fields 1 to 3. Each setter raises its has-flag. SerializedSize
 * sums the sizes of flagged fields and caches the total, WriteTo emits them in the same order, and
 * MergeFrom decodes tags until it reads 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCSetSoulAttr : PacketDistributed {
    #region Fields
    public const int souldIndexFieldNumber = 1;
    /// <summary>
    /// Stays false on a new instance, so an unset index is omitted rather than sent as 0.
    /// </summary>
    private bool hasSouldIndex;
    private int souldIndex_ = 0;
    public const int attrTypeFieldNumber = 2;
    private bool hasAttrType;
    private int attrType_ = 0;
    public const int attrValueFieldNumber = 3;
    private bool hasAttrValue;
    private int attrValue_ = 0;
    private int memoizedSerializedSize = -1;
    #endregion
    #region Properties
    public bool HasSouldIndex {
      get { return hasSouldIndex; }
    }
    public int SouldIndex {
      get { return souldIndex_; }
      set { SetSouldIndex(value); }
    }
    public void SetSouldIndex(int value) {
      hasSouldIndex = true;
      souldIndex_ = value;
    }
    public bool HasAttrType {
      get { return hasAttrType; }
    }
    public int AttrType {
      get { return attrType_; }
      set { SetAttrType(value); }
    }
    public void SetAttrType(int value) {
      hasAttrType = true;
      attrType_ = value;
    }
    public bool HasAttrValue {
      get { return hasAttrValue; }
    }
    public int AttrValue {
      get { return attrValue_; }
      set { SetAttrValue(value); }
    }
    public void SetAttrValue(int value) {
      hasAttrValue = true;
      attrValue_ = value;
    }
    
    #endregion
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Example: SouldIndex 1, AttrType 3 and AttrValue 150 give 2 + 2 + 3 = 7 bytes, since 150
      // exceeds 127 and needs two varint bytes.
      size = 0;
      if (HasSouldIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, SouldIndex);
      }
      if (HasAttrType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, AttrType);
      }
      if (HasAttrValue) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, AttrValue);
      }
      memoizedSerializedSize = size;
      return size;
    }
    #region Methods
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSouldIndex) {
        output.WriteInt32(1, SouldIndex);
      }
      if (HasAttrType) {
        output.WriteInt32(2, AttrType);
      }
      if (HasAttrValue) {
        output.WriteInt32(3, AttrValue);
      }
    }
    /// <summary>
    /// Returns the same object passed in, after merging. Scalar fields present in the input
    /// overwrite that object's values, and the others keep theirs.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _instance) {
      GCSetSoulAttr _instance_Builder = (GCSetSoulAttr)_instance;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _instance;
          }
          case 8: {
            _instance_Builder.SouldIndex = input.ReadInt32();
            break;
          }
          case 16: {
            _instance_Builder.AttrType = input.ReadInt32();
            break;
          }
          // 24 is field 3 (3 << 3) with varint wire type 0.
          case 24: {
            _instance_Builder.AttrValue = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No required fields exist, so this accepts any state.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
    #endregion
  }
  
}

#endregion Designer generated code
