/*
 * Holds a reply with two optional integers, a return code and IsCollect, and converts it to and
 * from protocol buffer wire format. Each setter records a presence flag that SerializedSize and
 * WriteTo check, so unset fields are left out entirely. SerializedSize caches its total in
 * memoizedSerializedSize, and MergeFrom fills the instance passed as _base until the input ends.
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
  public class GCAskVipRewardRet : PacketDistributed {
    #region Constructors and field initializers

    public GCAskVipRewardRet() { }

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
    /// Sets the flag whatever the value, so an explicit 0 is still serialized.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    #endregion
    #region Fields
    public const int isCollectFieldNumber = 2;
    private bool hasIsCollect;
    private int isCollect_ = 0;
    #endregion
    
    #region Properties
      
    public bool HasIsCollect {
      get { return hasIsCollect; }
    }
    public int IsCollect {
      get { return isCollect_; }
      set { SetIsCollect(value); }
    }
    public void SetIsCollect(int value) {
      hasIsCollect = true;
      isCollect_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      // -1 marks an uncomputed size; after the first call the stored value is returned.
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasIsCollect) {
        // With RetCode 0 and IsCollect 1, each field takes a tag byte and a one-byte varint, so
        // the total is 2 + 2 = 4 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(2, IsCollect);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasIsCollect) {
        output.WriteInt32(2, IsCollect);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCAskVipRewardRet, or the cast throws.
	GCAskVipRewardRet this_ = (GCAskVipRewardRet)(object)_base;
      while (true) {
        // A tag of 0 marks the end of input; 8 and 16 are fields 1 and 2 as varints.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          case 8: {
            this_.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            this_.IsCollect = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #endregion
    
        private int memoizedSerializedSize = -1;

    /// <summary>
    /// No field is required, so this check has nothing to reject.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
}

#endregion Designer generated code
