/*
 * Holds a message with one optional integer, CopyId, and converts it to and from protocol buffer
 * wire format. SetCopyId flags the field present, and only then do SerializedSize and WriteTo
 * include it. SerializedSize caches its result, and MergeFrom fills the instance passed as _base
 * until the input ends.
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
  public class GCBeforeEnterRandCopyRet : PacketDistributed {
    #region Constructors and field initializers

    public GCBeforeEnterRandCopyRet() { }

    #endregion
    public const int copyIdFieldNumber = 1;
    private bool hasCopyId;

    #region Properties

    public bool HasCopyId {
      get { return hasCopyId; }
    }
    private int copyId_ = 0;
    public int CopyId {
      get { return copyId_; }
      set { SetCopyId(value); }
    }
    /// <summary>
    /// Flags presence even for 0, so a zero id is still sent.
    /// </summary>
    public void SetCopyId(int value) {
      hasCopyId = true;
      copyId_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasCopyId) {
        // The field costs one tag byte plus its varint, so CopyId 1001 takes 1 + 2 = 3 bytes. When
        // the field is unset, the message is 0 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, CopyId);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCopyId) {
        output.WriteInt32(1, CopyId);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCBeforeEnterRandCopyRet, or the cast throws.
	GCBeforeEnterRandCopyRet this_ = (GCBeforeEnterRandCopyRet)(object)_base;
      while (true) {
        // A tag of 0 ends the loop at end of input, and 8 is field 1 as a varint.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          case 8: {
            this_.CopyId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #endregion
    
        private int memoizedSerializedSize = -1;

    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
}

#endregion Designer generated code
