/*
 * Holds a reply made of a return code, three lists of nested card, group and shop items, and three
 * optional int fields, and converts it to and from protocol-buffer wire format. Each scalar has a
 * has-flag that its setter raises, and only flagged scalars are sized and written. Every list
 * entry is written as its own length-prefixed record. SerializedSize computes the byte count once
 * and caches it, and WriteTo emits fields in field-number order. MergeFrom reads tags until the
 * stream ends and fills the instance passed as _base, appending to lists and overwriting scalars.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using selnero;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetCardInfoRet : PacketDistributed {
    /// <summary>
    /// Each field number here matches the tag cases in MergeFrom: the tag is the field number
    /// shifted left three bits, plus the wire type (0 for varint, 2 for length-delimited).
    /// </summary>
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Only SetRetCode raises this flag and nothing lowers it. Assigning 0 still marks the field
    /// present, so it is sized and written even though 0 is also the default.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get {
        return hasRetCode;
      }
    }
    public int RetCode {
      get {
        return retCode_;
      }
      set {
        SetRetCode(value);
      }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    public const int cardItemsFieldNumber = 2;
    /// <summary>
    /// Entries are only appended, either by AddCardItems or by MergeFrom. Their order is kept on
    /// the wire.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_CardItem> cardItems_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_CardItem>();
    /// <summary>
    /// Callers get a read-only wrapper, so the only way to change the list is AddCardItems.
    /// </summary>
    public IList<global::selnero.message.Msg_CardItem> cardItemsList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(cardItems_); }
    }
    public int cardItemsCount {
      get { return cardItems_.Count; }
    }
    /// <summary>
    /// The index must be below cardItemsCount. The stored item itself is returned, so changing it
    /// changes this message.
    /// </summary>
    public global::selnero.message.Msg_CardItem GetCardItems(int index) {
      return cardItems_[index];
    }
    public void AddCardItems(global::selnero.message.Msg_CardItem value) {
      cardItems_.Add(value);
    }
    public const int groupItemsFieldNumber = 3;
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_CardGroupItem> groupItems_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_CardGroupItem>();
    public IList<global::selnero.message.Msg_CardGroupItem> groupItemsList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(groupItems_); }
    }
    public int groupItemsCount {
      get { return groupItems_.Count; }
    }
    public global::selnero.message.Msg_CardGroupItem GetGroupItems(int index) {
      return groupItems_[index];
    }
    public void AddGroupItems(global::selnero.message.Msg_CardGroupItem value) {
      groupItems_.Add(value);
    }
    public const int shopItemsFieldNumber = 4;
    private Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_CardShopItem> shopItems_ = new Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_CardShopItem>();
    public IList<global::selnero.message.Msg_CardShopItem> shopItemsList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(shopItems_); }
    }
    public int shopItemsCount {
      get { return shopItems_.Count; }
    }
    public global::selnero.message.Msg_CardShopItem GetShopItems(int index) {
      return shopItems_[index];
    }
    public void AddShopItems(global::selnero.message.Msg_CardShopItem value) {
      shopItems_.Add(value);
    }
    public const int nextHourFieldNumber = 5;
    private bool hasNextHour;
    private int nextHour_ = 0;
    public bool HasNextHour {
      get {
        return hasNextHour;
      }
    }
    public int NextHour {
      get {
        return nextHour_;
      }
      set {
        SetNextHour(value);
      }
    }
    public void SetNextHour(int value) {
      hasNextHour = true;
      nextHour_ = value;
    }
    public const int refreshTypeFieldNumber = 6;
    private bool hasRefreshType;
    private int refreshType_ = 0;
    public bool HasRefreshType {
      get {
        return hasRefreshType;
      }
    }
    public int RefreshType {
      get {
        return refreshType_;
      }
      set {
        SetRefreshType(value);
      }
    }
    public void SetRefreshType(int value) {
      hasRefreshType = true;
      refreshType_ = value;
    }
    public const int openStatusFieldNumber = 7;
    private bool hasOpenStatus;
    private int openStatus_ = 0;
    public bool HasOpenStatus {
      get {
        return hasOpenStatus;
      }
    }
    public int OpenStatus {
      get {
        return openStatus_;
      }
      set {
        SetOpenStatus(value);
      }
    }
    public void SetOpenStatus(int value) {
      hasOpenStatus = true;
      openStatus_ = value;
    }
    /// <summary>
    /// -1 means no size has been computed yet. Once a size is stored, later Set or Add calls do not
    /// change it, so build the message fully before the first call to SerializedSize or WriteTo.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
    	int size = memoizedSerializedSize;
    	if (size != -1) return size;
    		size = 0;
      if (HasRetCode) {
        // The count covers a one-byte tag plus the varint. For example, RetCode 5 takes 2 bytes,
        // and any negative value takes 11 because negative int32 values are sign-extended to ten
        // varint bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      foreach (global::selnero.message.Msg_CardItem element in cardItemsList) {
        int elementSize = element.SerializedSize();
        // Each item costs its tag, a varint giving its length, and its body. An item of 200 bytes
        // adds 1 + 2 + 200 = 203, because 200 needs two varint bytes.
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) elementSize) + elementSize;
      }
      foreach (global::selnero.message.Msg_CardGroupItem element in groupItemsList) {
        int elementSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(3) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) elementSize) + elementSize;
      }
      foreach (global::selnero.message.Msg_CardShopItem element in shopItemsList) {
        int elementSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(4) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) elementSize) + elementSize;
      }
      if (HasNextHour) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, NextHour);
      }
      if (HasRefreshType) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, RefreshType);
      }
      if (HasOpenStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, OpenStatus);
      }
    	memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// The order of writes must match what SerializedSize counted. Each nested item is asked for
    /// its size again, so the length prefix agrees with what its own WriteTo emits.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      foreach (global::selnero.message.Msg_CardItem element in cardItemsList) {
        // Wire type LengthDelimited combined with field 2 gives tag byte 18, which is the case
        // MergeFrom uses to read a card item back.
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      foreach (global::selnero.message.Msg_CardGroupItem element in groupItemsList) {
        output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      foreach (global::selnero.message.Msg_CardShopItem element in shopItemsList) {
        output.WriteTag(4, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasNextHour) {
        output.WriteInt32(5, NextHour);
      }
      if (HasRefreshType) {
        output.WriteInt32(6, RefreshType);
      }
      if (HasOpenStatus) {
        output.WriteInt32(7, OpenStatus);
      }
    }
    /// <summary>
    /// Decoding fills _base, not this, and returns it. _base must be a GCGetCardInfoRet or the cast
    /// throws. Because list fields append, merging twice into the same instance doubles the lists,
    /// while scalars keep the last value read.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    	selnero.message.GCGetCardInfoRet _dest = (selnero.message.GCGetCardInfoRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag yields 0 when the input is exhausted, which ends the loop.
          case 0: {
            return _dest;
          }
          case 8: {
            _dest.RetCode = input.ReadInt32();
            break;
          }
          // Tag 18 is field 2, length-delimited. A fresh item is filled by ReadMessage, which
          // reads the length prefix and then the body.
          case 18: {
        		global::selnero.message.Msg_CardItem element = new global::selnero.message.Msg_CardItem();
            input.ReadMessage(element);
            _dest.AddCardItems(element);
    				break;
          }
          case 26: {
        		global::selnero.message.Msg_CardGroupItem element = new global::selnero.message.Msg_CardGroupItem();
            input.ReadMessage(element);
            _dest.AddGroupItems(element);
    				break;
          }
          case 34: {
        		global::selnero.message.Msg_CardShopItem element = new global::selnero.message.Msg_CardShopItem();
            input.ReadMessage(element);
            _dest.AddShopItems(element);
    				break;
          }
          // Tags 40, 48 and 56 are fields 5, 6 and 7 as varints. They go through the property
          // setters so the has-flags are raised.
          case 40: {
            _dest.NextHour = input.ReadInt32();
            break;
          }
          case 48: {
            _dest.RefreshType = input.ReadInt32();
            break;
          }
          case 56: {
            _dest.OpenStatus = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// This message has no required fields of its own, so it only reports whether every nested item
    /// in all three lists is initialized. The first failure stops the check.
    /// </summary>
    public override bool IsInitialized() {
    	foreach (selnero.message.Msg_CardItem msg in cardItemsList) {
    		if(!msg.IsInitialized()) return false;	
    	}
    	foreach (selnero.message.Msg_CardGroupItem msg in groupItemsList) {
    		if(!msg.IsInitialized()) return false;	
    	}
    	foreach (selnero.message.Msg_CardShopItem msg in shopItemsList) {
    		if(!msg.IsInitialized()) return false;	
    	}
      return true;
    }
  }
}
