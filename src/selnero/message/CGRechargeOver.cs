/*
 * Carries an optional int32 GoodsId and an optional string TransId as protobuf fields 1 and 2 of a
 * PacketDistributed message. Setters flag presence. SerializedSize and WriteTo handle only present
 * fields, with TransId written length-delimited, and MergeFrom decodes tags 8 and 18 into an
 * existing instance.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGRechargeOver : PacketDistributed {
        #region "Defines"
    public const int goodsIdFieldNumber = 1;
    private bool hasGoodsId;
    public bool HasGoodsId {
      get { return hasGoodsId; }
    } 
    private int goodsId_ = 0;
    public int GoodsId {
      get { return goodsId_; }
      set { SetGoodsId(value); }
    }
    public void SetGoodsId(int value) {
      hasGoodsId = true;
      goodsId_ = value;
    }
    public const int transIdFieldNumber = 2;
    /// <summary>
    /// Set only by SetTransId, so TransId is written once assigned, whatever its contents.
    /// </summary>
    private bool hasTransId;
    public bool HasTransId {
      get { return hasTransId; }
    } 
    private string transId_ = "";
    public string TransId {
      get { return transId_; }
      set { SetTransId(value); }
    }
    public void SetTransId(string value) {
      hasTransId = true;
      transId_ = value;
    }
    #endregion
    #region Serializable Methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasGoodsId) {
        size += CodedOutputStream.ComputeInt32Size(1, GoodsId);
      }
      if (HasTransId) {
        // A string costs tag, length varint and UTF-8 bytes: TransId = "abc" gives 1 + 1 + 3 = 5
        // bytes.
        size += CodedOutputStream.ComputeStringSize(2, TransId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGoodsId) {
        output.WriteInt32(1, GoodsId);
      }
      if (HasTransId) {
        output.WriteString(2, TransId);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGRechargeOver result = (CGRechargeOver)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch(tag) {
          case 0: {
            return result;
          }
          
          case 8:
          {
            result.GoodsId = input.ReadInt32();
            break;
          }
          
          // Tag 18 is (2 << 3) | 2, field 2 with the length-delimited wire type used for strings.
          case 18:
          {
            result.TransId = input.ReadString();
            break;
          }
          
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
    #endregion

  }
}
