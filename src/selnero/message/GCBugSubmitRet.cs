/*
 * Holds a reply with one optional integer, a return code, and converts it to and from protocol
 * buffer wire format. SetRetCode flags the field, and only then do SerializedSize and WriteTo
 * include it. SerializedSize caches its result, and MergeFrom decodes into the instance passed as
 * _base until the input ends.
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
  public class GCBugSubmitRet : PacketDistributed {
    #region Constructors and field initializers

    public GCBugSubmitRet() { }

    #endregion
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;

    #region Properties

    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Flags presence even for 0, so a zero code is still written.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasRetCode) {
        // A tag byte plus the varint: RetCode 0 takes 2 bytes and RetCode -1 takes 11. An unset
        // code leaves the message empty.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCBugSubmitRet, or the cast throws.
	GCBugSubmitRet this_ = (GCBugSubmitRet)(object)_base;
      while (true) {
        // A tag of 0 means end of input, and 8 is field 1 as a varint.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          case 8: {
            this_.RetCode = input.ReadInt32();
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
