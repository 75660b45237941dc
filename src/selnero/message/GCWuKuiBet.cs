/*
 * Carries a single optional return code as a PacketDistributed message. The code is sized, cached,
 * written and read back as protocol buffer field 1, and it appears on the wire only after a setter
 * has marked it present.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCWuKuiBet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    #endregion
    
    #region Constructors
    #endregion
    
    #region Properties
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
    #endregion
    
    #region Methods
    /// <summary>
    /// -1 means not computed. SetRetCode does not clear it, so set the code before the first size
    /// or write call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // One tag byte plus a varint: a code of 0 costs 2 bytes, and a negative code costs 11.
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
      GCWuKuiBet _value = (GCWuKuiBet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            // ReadTag yields 0 at the end of the input, which returns the filled target.
            return _value;
          }
          default: {
            break;
          }
          case 8: {
            // Tag 8 is field 1 with varint wire type. If the tag repeats, the last value wins.
            _value.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    /// <summary>
    /// The only field is optional, so this always passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
