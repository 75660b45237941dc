/*
 * Carries one listed sale entry as seven optional scalars (three int64, one string, three int32)
 * and converts it to and from protocol buffer wire format. Each setter stores the value and marks
 * the field present. SerializedSize counts only present fields and caches the result in
 * memoizedSerializedSize. WriteTo writes the present fields in field-number order. MergeFrom
 * decodes tags into the same properties on the object passed in and returns it.
 */
using System;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class Msg_SaleItemInfo : PacketDistributed {

    #region implements message SaleItemInfo

    #region playerAccountId

    public const int playerAccountIdFieldNumber = 1;
    /// <summary>
    /// Becomes true on the first SetPlayerAccountId, including for 0; present fields are written
    /// and absent ones are left off the wire. The other has-flags below follow the same rule.
    /// </summary>
    private bool hasPlayerAccountId;
    private long playerAccountId_ = 0L;

    public bool HasPlayerAccountId {
      get { return hasPlayerAccountId; }
    }

    public long PlayerAccountId {
      get { return playerAccountId_; }
      set { SetPlayerAccountId(value); }
    }
    public void SetPlayerAccountId(long value) {
      hasPlayerAccountId = true;
      playerAccountId_ = value;
    }
    #endregion

    #region playerGuid

    public const int playerGuidFieldNumber = 2;
    private bool hasPlayerGuid;
    private long playerGuid_ = 0L;

    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }

    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }
    #endregion

    #region playerName

    public const int playerNameFieldNumber = 3;
    private bool hasPlayerName;
    /// <summary>
    /// Starts as empty but unmarked, so an unset name is not written at all, while a name set to ""
    /// is written as an empty string.
    /// </summary>
    private string playerName_ = "";

    public bool HasPlayerName {
      get { return hasPlayerName; }
    }

    public string PlayerName {
      get { return playerName_; }
      set { SetPlayerName(value); }
    }
    public void SetPlayerName(string value) {
      hasPlayerName = true;
      playerName_ = value;
    }
    #endregion

    #region itemGuid

    public const int itemGuidFieldNumber = 4;
    private bool hasItemGuid;
    private long itemGuid_ = 0L;

    public bool HasItemGuid {
      get { return hasItemGuid; }
    }

    public long ItemGuid {
      get { return itemGuid_; }
      set { SetItemGuid(value); }
    }
    public void SetItemGuid(long value) {
      hasItemGuid = true;
      itemGuid_ = value;
    }
    #endregion

    #region itemId

    public const int itemIdFieldNumber = 5;
    private bool hasItemId;
    private int itemId_ = 0;

    public bool HasItemId {
      get { return hasItemId; }
    }

    public int ItemId {
      get { return itemId_; }
      set { SetItemId(value); }
    }
    public void SetItemId(int value) {
      hasItemId = true;
      itemId_ = value;
    }
    #endregion

    #region price

    public const int priceFieldNumber = 6;
    private bool hasPrice;
    private int price_ = 0;

    public bool HasPrice {
      get { return hasPrice; }
    }

    public int Price {
      get { return price_; }
      set { SetPrice(value); }
    }
    public void SetPrice(int value) {
      hasPrice = true;
      price_ = value;
    }
    #endregion

    #region stackCount

    public const int stackCountFieldNumber = 7;
    private bool hasStackCount;
    private int stackCount_ = 0;

    public bool HasStackCount {
      get { return hasStackCount; }
    }

    public int StackCount {
      get { return stackCount_; }
      set { SetStackCount(value); }
    }
    public void SetStackCount(int value) {
      hasStackCount = true;
      stackCount_ = value;
    }
    #endregion

    /// <summary>
    /// -1 means not computed yet; any other value is returned without recounting.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasPlayerAccountId) {
          // One tag byte plus the value as a varint: 300 takes 2 bytes, so 3 in total. A negative
          // int64, and likewise a negative int32 below, takes 10 varint bytes.
          size += pb::CodedOutputStream.ComputeInt64Size(1, PlayerAccountId);
        }
        if (HasPlayerGuid) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
        }
        if (HasPlayerName) {
          // Tag byte, a varint byte count, then the UTF-8 bytes: "abc" costs 1 + 1 + 3 = 5.
          size += pb::CodedOutputStream.ComputeStringSize(3, PlayerName);
        }
        if (HasItemGuid) {
          size += pb::CodedOutputStream.ComputeInt64Size(4, ItemGuid);
        }
        if (HasItemId) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, ItemId);
        }
        if (HasPrice) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, Price);
        }
        if (HasStackCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(7, StackCount);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Computes and caches the size before any bytes go out.
      int size = SerializedSize();
      if (HasPlayerAccountId) {
        output.WriteInt64(1, PlayerAccountId);
      }
      if (HasPlayerGuid) {
        output.WriteInt64(2, PlayerGuid);
      }
      if (HasPlayerName) {
        output.WriteString(3, PlayerName);
      }
      if (HasItemGuid) {
        output.WriteInt64(4, ItemGuid);
      }
      if (HasItemId) {
        output.WriteInt32(5, ItemId);
      }
      if (HasPrice) {
        output.WriteInt32(6, Price);
      }
      if (HasStackCount) {
        output.WriteInt32(7, StackCount);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base)  {
      Msg_SaleItemInfo result = (Msg_SaleItemInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Each tag is the field number times 8 plus the wire type: 8, 16, 32, 40, 48 and 56 are
        // varints for fields 1, 2, 4, 5, 6 and 7, and 26 is the length-delimited string in field
        // 3. A tag of 0 ends the loop.
        switch (tag) {
          case 0:
            return result;
          case 8: {
              // If a field appears twice in the input, the later value overwrites the earlier one,
              // because the setter replaces the stored value.
              result.PlayerAccountId = input.ReadInt64();
              break;
            }
          case 16: {
              result.PlayerGuid = input.ReadInt64();
              break;
            }
          case 26: {
              result.PlayerName = input.ReadString();
              break;
            }
          case 32: {
              result.ItemGuid = input.ReadInt64();
              break;
            }
          case 40: {
              result.ItemId = input.ReadInt32();
              break;
            }
          case 48: {
              result.Price = input.ReadInt32();
              break;
            }
          case 56: {
              result.StackCount = input.ReadInt32();
              break;
            }
        }
      }
    }

    /// <summary>
    /// No field is required and none is nested, so there is nothing to check.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }

    #endregion

  }

}
