/*
 * Wraps a single optional int32 GoodsId as protobuf field 1 of a PacketDistributed message,
 * written only after its setter has marked it present.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGGoodsCanBuy : PacketDistributed {
        #region "Defines"
    public const int goodsIdFieldNumber = 1;
    /// <summary>
    /// Set only by SetGoodsId, so an unassigned GoodsId adds nothing to the size or the output.
    /// </summary>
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
    #endregion
    #region Serializable Methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasGoodsId) {
        // GoodsId = 200 needs a two-byte varint, so the field costs 1 + 2 = 3 bytes.
        size += CodedOutputStream.ComputeInt32Size(1, GoodsId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGoodsId) {
        output.WriteInt32(1, GoodsId);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGGoodsCanBuy result = (CGGoodsCanBuy)_base;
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
          
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
    #endregion

  }
}
