/*
 * Records strengthening progress as an int64 item identifier and three optional int32 values, and
 * converts it to and from protocol buffer wire format. Setters mark fields present. SerializedSize
 * counts only present fields and caches the total. WriteTo writes them in field-number order.
 * MergeFrom decodes tags into the object passed in until a tag of 0 and returns that object.
 */
using System;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class Msg_StrengthData : PacketDistributed {

    #region implements message StrengthData

    #region itemId

    public const int itemIdFieldNumber = 1;
    private bool hasItemId;
    /// <summary>
    /// ItemId is an int64 on the wire in this message, so reading and writing use the 64-bit calls,
    /// and a negative value takes 10 varint bytes.
    /// </summary>
    private long itemId_ = 0L;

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
    #endregion

    #region strengthLevel

    public const int strengthLevelFieldNumber = 2;
    /// <summary>
    /// Becomes true on the first SetStrengthLevel, including for 0, so a level set to 0 is still
    /// sent. The other has-flags follow the same rule.
    /// </summary>
    private bool hasStrengthLevel;
    private int strengthLevel_ = 0;

    public bool HasStrengthLevel {
      get { return hasStrengthLevel; }
    }

    public int StrengthLevel {
      get { return strengthLevel_; }
      set { SetStrengthLevel(value); }
    }
    public void SetStrengthLevel(int value) {
      hasStrengthLevel = true;
      strengthLevel_ = value;
    }
    #endregion

    #region strengthCurExp

    public const int strengthCurExpFieldNumber = 3;
    private bool hasStrengthCurExp;
    private int strengthCurExp_ = 0;

    public bool HasStrengthCurExp {
      get { return hasStrengthCurExp; }
    }

    public int StrengthCurExp {
      get { return strengthCurExp_; }
      set { SetStrengthCurExp(value); }
    }
    public void SetStrengthCurExp(int value) {
      hasStrengthCurExp = true;
      strengthCurExp_ = value;
    }
    #endregion

    #region starLevel

    public const int starLevelFieldNumber = 4;
    private bool hasStarLevel;
    private int starLevel_ = 0;

    public bool HasStarLevel {
      get { return hasStarLevel; }
    }

    public int StarLevel {
      get { return starLevel_; }
      set { SetStarLevel(value); }
    }
    public void SetStarLevel(int value) {
      hasStarLevel = true;
      starLevel_ = value;
    }
    #endregion

    /// <summary>
    /// -1 means no size has been computed; any other value is returned as is.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasItemId) {
          size += pb::CodedOutputStream.ComputeInt64Size(1, ItemId);
        }
        if (HasStrengthLevel) {
          // One tag byte plus the varint: a level of 15 costs 2 bytes and 300 costs 3.
          size += pb::CodedOutputStream.ComputeInt32Size(2, StrengthLevel);
        }
        if (HasStrengthCurExp) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, StrengthCurExp);
        }
        if (HasStarLevel) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, StarLevel);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Computes and caches the size before writing the fields.
      int size = SerializedSize();
      if (HasItemId) {
        output.WriteInt64(1, ItemId);
      }
      if (HasStrengthLevel) {
        output.WriteInt32(2, StrengthLevel);
      }
      if (HasStrengthCurExp) {
        output.WriteInt32(3, StrengthCurExp);
      }
      if (HasStarLevel) {
        output.WriteInt32(4, StarLevel);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base)  {
      Msg_StrengthData result = (Msg_StrengthData)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags 8, 16, 24 and 32 are fields 1 to 4 with the varint wire type. A tag of 0 ends the
        // loop.
        switch (tag) {
          case 0:
            return result;
          case 8: {
              result.ItemId = input.ReadInt64();
              break;
            }
          case 16: {
              // A later occurrence of the same tag overwrites the earlier value.
              result.StrengthLevel = input.ReadInt32();
              break;
            }
          case 24: {
              result.StrengthCurExp = input.ReadInt32();
              break;
            }
          case 32: {
              result.StarLevel = input.ReadInt32();
              break;
            }
        }
      }
    }

    /// <summary>
    /// All fields are optional scalars, so there is nothing to validate.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }

    #endregion

  }

}
