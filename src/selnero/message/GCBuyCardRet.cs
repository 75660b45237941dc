/*
 * Holds a reply with three optional integers, a return code, Grid and ShopId, and converts it to
 * and from protocol buffer wire format. Setters raise a presence flag that SerializedSize and
 * WriteTo check, so only set fields are emitted, in order 1, 2, 3. SerializedSize caches its total
 * in memoizedSerializedSize. MergeFrom reads tags until the input ends and stores values on the
 * instance passed as _base.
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
  public class GCBuyCardRet : PacketDistributed {
    #region Constructors and field initializers

    public GCBuyCardRet() { }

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
    /// Marks the field present for any value, so 0 is still sent.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    #endregion
    #region Fields
    public const int gridFieldNumber = 2;
    private bool hasGrid;
    private int grid_ = 0;
    #endregion
    #region Fields
    public const int shopIdFieldNumber = 3;
    private bool hasShopId;
    private int shopId_ = 0;
    #endregion
    
    #region Properties
      
    public bool HasGrid {
      get { return hasGrid; }
    }
    public int Grid {
      get { return grid_; }
      set { SetGrid(value); }
    }
    public void SetGrid(int value) {
      hasGrid = true;
      grid_ = value;
    }
    public bool HasShopId {
      get { return hasShopId; }
    }
    public int ShopId {
      get { return shopId_; }
      set { SetShopId(value); }
    }
    public void SetShopId(int value) {
      hasShopId = true;
      shopId_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      // -1 means not yet computed; after that the stored value is returned.
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasGrid) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Grid);
      }
      if (HasShopId) {
        // Each field costs a tag byte plus its varint. RetCode 0, Grid 5 and ShopId 1000 give 2 +
        // 2 + 3 = 7 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(3, ShopId);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasGrid) {
        output.WriteInt32(2, Grid);
      }
      if (HasShopId) {
        output.WriteInt32(3, ShopId);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCBuyCardRet, or the cast throws.
	GCBuyCardRet this_ = (GCBuyCardRet)(object)_base;
      while (true) {
        // Tag 0 is end of input, and 8, 16 and 24 are fields 1, 2 and 3 as varints. A repeated
        // field overwrites its earlier value.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          case 8: {
            this_.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            this_.Grid = input.ReadInt32();
            break;
          }
          case 24: {
            this_.ShopId = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #endregion
    
        private int memoizedSerializedSize = -1;

    /// <summary>
    /// No field is required, so this check always passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
}

#endregion Designer generated code
