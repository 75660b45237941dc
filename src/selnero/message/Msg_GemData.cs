/*
 * Carries a 64-bit ItemId and two 32-bit integers as optional protocol buffer fields 1 to 3.
 * Setters mark presence, and SerializedSize caches the encoded length of present fields. WriteTo
 * writes them in number order, and MergeFrom decodes varint tags 8, 16 and 24 into the matching
 * setters until ReadTag returns 0.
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
  public class Msg_GemData : PacketDistributed {
    #region Fields
    public const int itemIdFieldNumber = 1;
    private bool hasItemId;
    /// <summary>
    /// ItemId is 64-bit, so it uses the Int64 size, write and read calls. Its tag 8 is the same as
    /// for a 32-bit field, since both are varints.
    /// </summary>
    private long itemId_ = 0L;

    public const int templateIdFieldNumber = 2;
    private bool hasTemplateId;
    private int templateId_ = 0;

    public const int gemIndexFieldNumber = 3;
    private bool hasGemIndex;
    private int gemIndex_ = 0;

    /// <summary>
    /// -1 until SerializedSize first runs, then the cached total.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    #region Properties
    public bool HasItemId {
      get { return hasItemId; }
    }
    public long ItemId {
      get { return itemId_; }
      set { SetItemId(value); }
    }
    public void SetItemId(long value) {
      hasItemId = true;
      itemId_ = value;
    }

    public bool HasTemplateId {
      get { return hasTemplateId; }
    }
    public int TemplateId {
      get { return templateId_; }
      set { SetTemplateId(value); }
    }
    public void SetTemplateId(int value) {
      hasTemplateId = true;
      templateId_ = value;
    }

    public bool HasGemIndex {
      get { return hasGemIndex; }
    }
    public int GemIndex {
      get { return gemIndex_; }
      set { SetGemIndex(value); }
    }
    public void SetGemIndex(int value) {
      hasGemIndex = true;
      gemIndex_ = value;
    }
    #endregion

    #region General Methods
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasItemId) {
          // Costs a one-byte tag plus up to 10 varint bytes. An ItemId of 2^40 needs 6 value
          // bytes, giving 7.
          size += pb::CodedOutputStream.ComputeInt64Size(1, ItemId);
        }
        if (HasTemplateId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, TemplateId);
        }
        if (HasGemIndex) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, GemIndex);
        }

        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasItemId) {
        output.WriteInt64(1, ItemId);
      }
      if (HasTemplateId) {
        output.WriteInt32(2, TemplateId);
      }
      if (HasGemIndex) {
        output.WriteInt32(3, GemIndex);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)  {
      // Fills _base, cast to this type. When a tag repeats, the last value is kept.
      Msg_GemData _this = (Msg_GemData)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.ItemId = input.ReadInt64();
            break;
          }
          case 16: {
            _this.TemplateId = input.ReadInt32();
            break;
          }
          case 24: {
            _this.GemIndex = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// Nothing is required, so this always returns true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }

  #endregion

}
#endregion Designer generated code
