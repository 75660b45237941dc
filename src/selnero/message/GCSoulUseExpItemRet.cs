/*
 * Carries an optional soul index and an optional return value, both 32-bit integers. Serializes
 * them as protocol buffer varint fields 1 and 2, or reads them back with MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCSoulUseExpItemRet : PacketDistributed {
    #region Fields
    public const int soulIndexFieldNumber = 1;
    private bool hasSoulIndex;
    private int soulIndex_ = 0;
    public const int retFieldNumber = 2;
    /// <summary>
    /// Presence flag for Ret. SetRet with any value, 0 included, sets it and makes the field appear
    /// in the output.
    /// </summary>
    private bool hasRet;
    private int ret_ = 0;
    private int memoizedSerializedSize = -1;
    #endregion
    #region Properties
    public bool HasSoulIndex {
      get { return hasSoulIndex; }
    }
    public int SoulIndex {
      get { return soulIndex_; }
      set { SetSoulIndex(value); }
    }
    public void SetSoulIndex(int value) {
      hasSoulIndex = true;
      soulIndex_ = value;
    }
    public bool HasRet {
      get { return hasRet; }
    }
    public int Ret {
      get { return ret_; }
      set { SetRet(value); }
    }
    public void SetRet(int value) {
      hasRet = true;
      ret_ = value;
    }
    
    #endregion
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Example: SoulIndex 4 and Ret -1 give (1 + 1) + (1 + 10) = 13 bytes, because a negative
      // int32 is written as a ten-byte sign-extended varint.
      size = 0;
      if (HasSoulIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, SoulIndex);
      }
      if (HasRet) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Ret);
      }
      memoizedSerializedSize = size;
      return size;
    }
    #region Methods
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSoulIndex) {
        output.WriteInt32(1, SoulIndex);
      }
      if (HasRet) {
        output.WriteInt32(2, Ret);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _instance) {
      // Values decode into the passed instance via the setters, so their has-flags are set. That
      // instance is returned once ReadTag gives 0.
      GCSoulUseExpItemRet _instance_Builder = (GCSoulUseExpItemRet)_instance;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _instance;
          }
          case 8: {
            _instance_Builder.SoulIndex = input.ReadInt32();
            break;
          }
          // 16 is field 2 with varint wire type 0.
          case 16: {
            _instance_Builder.Ret = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// Nothing is required, so this returns true regardless of flags.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
    #endregion
  }
  
}

#endregion Designer generated code
