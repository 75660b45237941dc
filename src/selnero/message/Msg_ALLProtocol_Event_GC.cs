/*
 * Defines message classes that convert between in-memory objects and the protocol buffer wire
 * format through Google.ProtocolBuffers coded streams. Each class stores int32 fields, each paired
 * with a flag that records whether it was set, or lists of nested messages. SerializedSize adds up
 * the bytes of every set field and every list element, then caches the total in the instance.
 * WriteTo emits the same fields in field-number order. MergeFrom reads tags until the stream
 * returns 0 and assigns or appends each recognised field. Set every field before the first
 * SerializedSize or WriteTo call, because the setters and Add methods never reset the cached size.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message {
  /// <summary>
  /// Carries one optional int32 at field number 1. A fresh instance with nothing set serializes to
  /// zero bytes and parses back from an empty stream.
  /// </summary>
  [global::System.Serializable]
  public class GCQuitJieYiRet : PacketDistributed {
    public GCQuitJieYiRet() {
    }
    
    /// <summary>
    /// Holds -1 until SerializedSize runs. A real size is never negative, so -1 cannot be mistaken
    /// for a computed value. Nothing else in the class writes to it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Field number 1 with varint wire type 0 gives the tag (1 &lt;&lt; 3) | 0 = 8 that MergeFrom
    /// matches.
    /// </summary>
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Separates "never set" from "set to 0". Only SetRetCode turns it on, and nothing here turns
    /// it off again.
    /// </summary>
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Sets the flag even when value is 0, so RetCode = 0 is still written, as 1 tag byte plus 1
    /// value byte.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    /// <summary>
    /// With RetCode = 5 the total is 1 tag byte + 1 varint byte = 2. With RetCode = -1 it is 1 + 10
    /// = 11, because a negative int32 is sign-extended to a 10-byte varint. With the flag unset it
    /// is 0.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // After the first call the cached total is returned even if RetCode has changed since.
        if (size != -1) return size;
        
        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Calling SerializedSize here fills the cached size before any bytes are written.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }

    /// <summary>
    /// Fills the instance passed as _base, not a new one. A _base of another type throws
    /// InvalidCastException at the cast. If field 1 appears more than once, the last value read
    /// wins.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
			GCQuitJieYiRet _this = (GCQuitJieYiRet)_base;
			while (true) {
				// ReadTag returns 0 once the input is exhausted, which ends the loop.
				uint tag = input.ReadTag();
				if (tag == 0) {
					break;
				} else {
					switch (tag) {
						// Any tag other than the listed cases reaches here and leaves _this
						// unchanged.
						default:
              break;
						// 8 is field 1 with varint wire type. Going through the RetCode setter
						// also sets HasRetCode.
						case 8: {
							_this.RetCode= input.ReadInt32();
							break;
						}
					}
 				}
			}
      
      return _this;
		}
		
		/// <summary>
		/// No field is required and there are no nested messages, so the check cannot fail.
		/// </summary>
		public override bool IsInitialized() {
			return true; 
		}

  }
  
}

namespace selnero.message {
  /// <summary>
  /// Holds only a repeated list of nested Msg_WeddingInvationData messages at field number 1. Each
  /// element is written length-delimited.
  /// </summary>
  [global::System.Serializable]
  public class GCReceivedWeddingInvationList : PacketDistributed {
    public GCReceivedWeddingInvationList() {
    }
    
    private int memoizedSerializedSize = -1;
    
    public const int invitationFieldNumber = 1;
    /// <summary>
    /// Element order here is the order of WriteTo and of parsing. Duplicates are kept as separate
    /// entries.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_WeddingInvationData> invitation_ = new pbc::PopsicleList<global::selnero.message.Msg_WeddingInvationData>();
    /// <summary>
    /// Wraps the list read-only, so callers must append through AddInvitation rather than through
    /// this view.
    /// </summary>
    public scg::IList<global::selnero.message.Msg_WeddingInvationData> invitationList {
      get { return pbc::Lists.AsReadOnly(invitation_); }
    }
    public int invitationCount {
      get { return invitation_.Count; }
    }
    /// <summary>
    /// index must lie from 0 to invitationCount - 1.
    /// </summary>
    public global::selnero.message.Msg_WeddingInvationData GetInvitation(int index) {
      return invitation_[index];
    }
    /// <summary>
    /// Appends without touching memoizedSerializedSize, so add all elements before sizing or
    /// writing.
    /// </summary>
    public void AddInvitation(global::selnero.message.Msg_WeddingInvationData value) {
      invitation_.Add(value);
    }
    
    /// <summary>
    /// An empty list gives 0. A 5-byte element adds 1 tag + 1 length byte + 5 = 7. A 200-byte
    /// element adds 1 + 2 + 200 = 203, because 200 needs two varint bytes.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        foreach (global::selnero.message.Msg_WeddingInvationData element in invitationList) {
          int msgSize = element.SerializedSize();
          // The length prefix is counted in addition to the element's own bytes, so the prefix
          // size grows with msgSize.
          size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_WeddingInvationData element in invitationList) {
        // Each element goes out as tag byte 10, a varint length, then its body. The length comes
        // from the same SerializedSize that fixes how many bytes element.WriteTo emits, so the two
        // must agree.
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    /// <summary>
    /// Parsed elements are appended to whatever the list already holds, so merging the same bytes
    /// into one instance twice doubles the list.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
			GCReceivedWeddingInvationList _this = (GCReceivedWeddingInvationList)_base;
			while (true) {
				uint tag = input.ReadTag();
				if (tag == 0) {
					break;
				} else {
					switch (tag) {
						default:
              break;
						// 10 is (1 << 3) | 2, which is field 1 with length-delimited wire type.
						case 10: {
							// A fresh instance for each occurrence keeps elements from sharing
							// state.
							global::selnero.message.Msg_WeddingInvationData subMessage = new global::selnero.message.Msg_WeddingInvationData();
							input.ReadMessage(subMessage);
              _this.AddInvitation(subMessage);

							break;
						}
					}
 				}
			}
      
      return _this;
		}
		
		/// <summary>
		/// Returns false at the first element that reports itself uninitialized. An empty list
		/// returns true.
		/// </summary>
		public override bool IsInitialized() {
			foreach (global::selnero.message.Msg_WeddingInvationData message in invitationList) {
				if (!message.IsInitialized()) return false;
			}
			return true; 
		}

  }
  
}

namespace selnero.message {
  /// <summary>
  /// Three optional int32 fields, numbered 1 to 3, each with its own has-flag. Unset fields are
  /// absent from the output.
  /// </summary>
  [global::System.Serializable]
  public class GCRefreshCardCopyInfoRet : PacketDistributed {
    public GCRefreshCardCopyInfoRet() {
    }
    
    private int memoizedSerializedSize = -1;
    
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    /// <summary>
    /// Field 2 with varint wire type gives tag 16.
    /// </summary>
    public const int copyIdFieldNumber = 2;
    private bool hasCopyId;
    public bool HasCopyId {
      get { return hasCopyId; }
    }
    private int copyId_ = 0;
    public int CopyId {
      get { return copyId_; }
      set { SetCopyId(value); }
    }
    public void SetCopyId(int value) {
      hasCopyId = true;
      copyId_ = value;
    }
    
    /// <summary>
    /// Field 3 with varint wire type gives tag 24.
    /// </summary>
    public const int timesFieldNumber = 3;
    private bool hasTimes;
    public bool HasTimes {
      get { return hasTimes; }
    }
    private int times_ = 0;
    public int Times {
      get { return times_; }
      set { SetTimes(value); }
    }
    public void SetTimes(int value) {
      hasTimes = true;
      times_ = value;
    }
    
    /// <summary>
    /// With RetCode = 0, CopyId = 1001 and Times = 3 the total is 2 + (1 + 2) + 2 = 7. 1001 takes
    /// two varint bytes, since it is between 128 and 16383.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasCopyId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, CopyId);
        }
        if (HasTimes) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, Times);
        }
        memoizedSerializedSize = size;
        return size;
    }

    /// <summary>
    /// Writes fields 1, 2 and 3 in that order, each only if its flag is set. This matches the terms
    /// summed in SerializedSize.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasCopyId) {
        output.WriteInt32(2, CopyId);
      }
      if (HasTimes) {
        output.WriteInt32(3, Times);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
			GCRefreshCardCopyInfoRet _this = (GCRefreshCardCopyInfoRet)_base;
			while (true) {
				uint tag = input.ReadTag();
				if (tag == 0) {
					break;
				} else {
					// Fields may arrive in any order. Each case sets only its own field and flag.
					switch (tag) {
						default:
              break;
						case 8: {
							_this.RetCode= input.ReadInt32();
							break;
						}
						// 16 is field 2 as a varint.
						case 16: {
							_this.CopyId= input.ReadInt32();
							break;
						}
						// 24 is field 3 as a varint.
						case 24: {
							_this.Times= input.ReadInt32();
							break;
						}
					}
 				}
			}
      
      return _this;
		}
		
		public override bool IsInitialized() {
			return true; 
		}

  }
  
}

namespace selnero.message {
  /// <summary>
  /// Mixes three optional int32 fields (1, 3, 4) with a repeated list of Msg_CardShopItem at field
  /// 2.
  /// </summary>
  [global::System.Serializable]
  public class GCRefreshCardShopRet : PacketDistributed {
    public GCRefreshCardShopRet() {
    }
    
    private int memoizedSerializedSize = -1;
    
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int shopItemsFieldNumber = 2;
    /// <summary>
    /// Appended by AddShopItems and by MergeFrom. Its order is kept when writing.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_CardShopItem> shopItems_ = new pbc::PopsicleList<global::selnero.message.Msg_CardShopItem>();
    /// <summary>
    /// A read-only view, so adding must go through AddShopItems.
    /// </summary>
    public scg::IList<global::selnero.message.Msg_CardShopItem> shopItemsList {
      get { return pbc::Lists.AsReadOnly(shopItems_); }
    }
    public int shopItemsCount {
      get { return shopItems_.Count; }
    }
    /// <summary>
    /// index must lie from 0 to shopItemsCount - 1.
    /// </summary>
    public global::selnero.message.Msg_CardShopItem GetShopItems(int index) {
      return shopItems_[index];
    }
    /// <summary>
    /// Does not reset the cached size, so finish adding before sizing or writing.
    /// </summary>
    public void AddShopItems(global::selnero.message.Msg_CardShopItem value) {
      shopItems_.Add(value);
    }
    
    public const int nextHourFieldNumber = 3;
    private bool hasNextHour;
    public bool HasNextHour {
      get { return hasNextHour; }
    }
    private int nextHour_ = 0;
    public int NextHour {
      get { return nextHour_; }
      set { SetNextHour(value); }
    }
    public void SetNextHour(int value) {
      hasNextHour = true;
      nextHour_ = value;
    }
    
    public const int refreshTypeFieldNumber = 4;
    private bool hasRefreshType;
    public bool HasRefreshType {
      get { return hasRefreshType; }
    }
    private int refreshType_ = 0;
    public int RefreshType {
      get { return refreshType_; }
      set { SetRefreshType(value); }
    }
    public void SetRefreshType(int value) {
      hasRefreshType = true;
      refreshType_ = value;
    }
    
    /// <summary>
    /// With RetCode = 0 (2 bytes), two 4-byte items (1 + 1 + 4 = 6 each, 12 in all) and NextHour =
    /// 12 (2 bytes), the total is 16. An unset RefreshType adds nothing.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        foreach (global::selnero.message.Msg_CardShopItem element in shopItemsList) {
          int msgSize = element.SerializedSize();
          size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
        }
        if (HasNextHour) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, NextHour);
        }
        if (HasRefreshType) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, RefreshType);
        }
        memoizedSerializedSize = size;
        return size;
    }

    /// <summary>
    /// Output order is field 1, then every field-2 element in list order, then fields 3 and 4.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      foreach (global::selnero.message.Msg_CardShopItem element in shopItemsList) {
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasNextHour) {
        output.WriteInt32(3, NextHour);
      }
      if (HasRefreshType) {
        output.WriteInt32(4, RefreshType);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
			GCRefreshCardShopRet _this = (GCRefreshCardShopRet)_base;
			while (true) {
				uint tag = input.ReadTag();
				if (tag == 0) {
					break;
				} else {
					switch (tag) {
						default:
              break;
						case 8: {
							_this.RetCode= input.ReadInt32();
							break;
						}
						// 18 is (2 << 3) | 2, which is field 2 length-delimited. Each occurrence
						// yields one new appended item.
						case 18: {
							global::selnero.message.Msg_CardShopItem subMessage = new global::selnero.message.Msg_CardShopItem();
							input.ReadMessage(subMessage);
              _this.AddShopItems(subMessage);

							break;
						}
						case 24: {
							_this.NextHour= input.ReadInt32();
							break;
						}
						// 32 is field 4 as a varint.
						case 32: {
							_this.RefreshType= input.ReadInt32();
							break;
						}
					}
 				}
			}
      
      return _this;
		}
		
		/// <summary>
		/// Only the list elements are checked. The scalar fields never make this false.
		/// </summary>
		public override bool IsInitialized() {
			foreach (global::selnero.message.Msg_CardShopItem message in shopItemsList) {
				if (!message.IsInitialized()) return false;
			}
			return true; 
		}

  }
  
}

namespace selnero.message {
  /// <summary>
  /// Carries one optional int32, FashionId, at field number 1 with tag 8.
  /// </summary>
  [global::System.Serializable]
  public class GCRemoveFashion : PacketDistributed {
    public GCRemoveFashion() {
    }
    
    private int memoizedSerializedSize = -1;
    
    public const int fashionIdFieldNumber = 1;
    private bool hasFashionId;
    public bool HasFashionId {
      get { return hasFashionId; }
    }
    private int fashionId_ = 0;
    public int FashionId {
      get { return fashionId_; }
      set { SetFashionId(value); }
    }
    public void SetFashionId(int value) {
      hasFashionId = true;
      fashionId_ = value;
    }
    
    /// <summary>
    /// FashionId = 70000 needs three varint bytes (16384 to 2097151), giving 1 + 3 = 4. FashionId =
    /// 0 with the flag set gives 2.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasFashionId) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, FashionId);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasFashionId) {
        output.WriteInt32(1, FashionId);
      }
    }

    /// <summary>
    /// A repeated field 1 leaves the last value. The object passed in is the one returned.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
			GCRemoveFashion _this = (GCRemoveFashion)_base;
			while (true) {
				uint tag = input.ReadTag();
				if (tag == 0) {
					break;
				} else {
					switch (tag) {
						default:
              break;
						// The setter also raises HasFashionId.
						case 8: {
							_this.FashionId= input.ReadInt32();
							break;
						}
					}
 				}
			}
      
      return _this;
		}
		
		public override bool IsInitialized() {
			return true; 
		}

  }
  
}

namespace selnero.message {
  /// <summary>
  /// Three optional int32 fields numbered 1 to 3. Accepted is an int, not a bool, and any int value
  /// is stored and written unchanged.
  /// </summary>
  [global::System.Serializable]
  public class GCReplyDivorceRet : PacketDistributed {
    public GCReplyDivorceRet() {
    }
    
    private int memoizedSerializedSize = -1;
    
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    /// <summary>
    /// Field 2 with varint wire type gives tag 16.
    /// </summary>
    public const int acceptedFieldNumber = 2;
    private bool hasAccepted;
    public bool HasAccepted {
      get { return hasAccepted; }
    }
    private int accepted_ = 0;
    public int Accepted {
      get { return accepted_; }
      set { SetAccepted(value); }
    }
    public void SetAccepted(int value) {
      hasAccepted = true;
      accepted_ = value;
    }
    
    public const int invateePlayerIdFieldNumber = 3;
    private bool hasInvateePlayerId;
    public bool HasInvateePlayerId {
      get { return hasInvateePlayerId; }
    }
    private int invateePlayerId_ = 0;
    public int InvateePlayerId {
      get { return invateePlayerId_; }
      set { SetInvateePlayerId(value); }
    }
    public void SetInvateePlayerId(int value) {
      hasInvateePlayerId = true;
      invateePlayerId_ = value;
    }
    
    /// <summary>
    /// With RetCode = 0, Accepted = 1 and InvateePlayerId = 123456 the total is 2 + 2 + (1 + 3) =
    /// 8, because 123456 needs three varint bytes.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasAccepted) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Accepted);
        }
        if (HasInvateePlayerId) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, InvateePlayerId);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasAccepted) {
        output.WriteInt32(2, Accepted);
      }
      if (HasInvateePlayerId) {
        output.WriteInt32(3, InvateePlayerId);
      }
    }

    /// <summary>
    /// If field 2 appears twice, the second value overwrites the first, and HasAccepted stays true.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
			GCReplyDivorceRet _this = (GCReplyDivorceRet)_base;
			while (true) {
				uint tag = input.ReadTag();
				if (tag == 0) {
					break;
				} else {
					switch (tag) {
						default:
              break;
						case 8: {
							_this.RetCode= input.ReadInt32();
							break;
						}
						// 16 is field 2 as a varint.
						case 16: {
							_this.Accepted= input.ReadInt32();
							break;
						}
						case 24: {
							_this.InvateePlayerId= input.ReadInt32();
							break;
						}
					}
 				}
			}
      
      return _this;
		}
		
		public override bool IsInitialized() {
			return true; 
		}

  }
  
}

namespace selnero.message {
  /// <summary>
  /// Four optional int32 fields numbered 1 to 4. Field 4 (TeamState) adds tag 32.
  /// </summary>
  [global::System.Serializable]
  public class GCReplyInvateJieYiRet : PacketDistributed {
    public GCReplyInvateJieYiRet() {
    }
    
    private int memoizedSerializedSize = -1;
    
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int acceptedFieldNumber = 2;
    private bool hasAccepted;
    public bool HasAccepted {
      get { return hasAccepted; }
    }
    private int accepted_ = 0;
    public int Accepted {
      get { return accepted_; }
      set { SetAccepted(value); }
    }
    public void SetAccepted(int value) {
      hasAccepted = true;
      accepted_ = value;
    }
    
    public const int invateePlayerIdFieldNumber = 3;
    private bool hasInvateePlayerId;
    public bool HasInvateePlayerId {
      get { return hasInvateePlayerId; }
    }
    private int invateePlayerId_ = 0;
    public int InvateePlayerId {
      get { return invateePlayerId_; }
      set { SetInvateePlayerId(value); }
    }
    public void SetInvateePlayerId(int value) {
      hasInvateePlayerId = true;
      invateePlayerId_ = value;
    }
    
    /// <summary>
    /// Field 4 with varint wire type gives tag 32.
    /// </summary>
    public const int teamStateFieldNumber = 4;
    private bool hasTeamState;
    public bool HasTeamState {
      get { return hasTeamState; }
    }
    private int teamState_ = 0;
    public int TeamState {
      get { return teamState_; }
      set { SetTeamState(value); }
    }
    public void SetTeamState(int value) {
      hasTeamState = true;
      teamState_ = value;
    }
    
    /// <summary>
    /// With all four set to values from 0 to 127 the total is 4 × 2 = 8. Any negative value costs
    /// 11 bytes on its own.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasAccepted) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Accepted);
        }
        if (HasInvateePlayerId) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, InvateePlayerId);
        }
        if (HasTeamState) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, TeamState);
        }
        memoizedSerializedSize = size;
        return size;
    }

    /// <summary>
    /// The write order 1 to 4 follows the order of the size sum.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasAccepted) {
        output.WriteInt32(2, Accepted);
      }
      if (HasInvateePlayerId) {
        output.WriteInt32(3, InvateePlayerId);
      }
      if (HasTeamState) {
        output.WriteInt32(4, TeamState);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
			GCReplyInvateJieYiRet _this = (GCReplyInvateJieYiRet)_base;
			while (true) {
				uint tag = input.ReadTag();
				if (tag == 0) {
					break;
				} else {
					switch (tag) {
						default:
              break;
						case 8: {
							_this.RetCode= input.ReadInt32();
							break;
						}
						case 16: {
							_this.Accepted= input.ReadInt32();
							break;
						}
						case 24: {
							_this.InvateePlayerId= input.ReadInt32();
							break;
						}
						// 32 is field 4 as a varint.
						case 32: {
							_this.TeamState= input.ReadInt32();
							break;
						}
					}
 				}
			}
      
      return _this;
		}
		
		/// <summary>
		/// No required or nested fields, so the result is fixed.
		/// </summary>
		public override bool IsInitialized() {
			return true; 
		}

  }
  
}

namespace selnero.message {
  /// <summary>
  /// Three optional int32 fields numbered 1 to 3, read with tags 8, 16 and 24.
  /// </summary>
  [global::System.Serializable]
  public class GCReplyProposeRet : PacketDistributed {
    public GCReplyProposeRet() {
    }
    
    private int memoizedSerializedSize = -1;
    
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int acceptedFieldNumber = 2;
    private bool hasAccepted;
    public bool HasAccepted {
      get { return hasAccepted; }
    }
    private int accepted_ = 0;
    public int Accepted {
      get { return accepted_; }
      set { SetAccepted(value); }
    }
    public void SetAccepted(int value) {
      hasAccepted = true;
      accepted_ = value;
    }
    
    public const int invateePlayerIdFieldNumber = 3;
    private bool hasInvateePlayerId;
    public bool HasInvateePlayerId {
      get { return hasInvateePlayerId; }
    }
    private int invateePlayerId_ = 0;
    public int InvateePlayerId {
      get { return invateePlayerId_; }
      set { SetInvateePlayerId(value); }
    }
    public void SetInvateePlayerId(int value) {
      hasInvateePlayerId = true;
      invateePlayerId_ = value;
    }
    
    /// <summary>
    /// Only fields whose has-flag is set add bytes. If none are set the total is 0 and WriteTo
    /// emits nothing.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasAccepted) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Accepted);
        }
        if (HasInvateePlayerId) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, InvateePlayerId);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasAccepted) {
        output.WriteInt32(2, Accepted);
      }
      if (HasInvateePlayerId) {
        output.WriteInt32(3, InvateePlayerId);
      }
    }

    /// <summary>
    /// Values overwrite the fields already in the instance passed in. Fields absent from the stream
    /// keep their previous values and flags.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
			GCReplyProposeRet _this = (GCReplyProposeRet)_base;
			while (true) {
				uint tag = input.ReadTag();
				if (tag == 0) {
					break;
				} else {
					switch (tag) {
						default:
              break;
						case 8: {
							_this.RetCode= input.ReadInt32();
							break;
						}
						case 16: {
							_this.Accepted= input.ReadInt32();
							break;
						}
						// 24 is field 3 as a varint.
						case 24: {
							_this.InvateePlayerId= input.ReadInt32();
							break;
						}
					}
 				}
			}
      
      return _this;
		}
		
		/// <summary>
		/// No required or nested fields, so the result is fixed.
		/// </summary>
		public override bool IsInitialized() {
			return true; 
		}

  }
  
}

namespace selnero.message {
  /// <summary>
  /// Three optional int32 fields: RetCode (1), ResolveType (2) and CardId (3).
  /// </summary>
  [global::System.Serializable]
  public class GCResoveCardRet : PacketDistributed {
    public GCResoveCardRet() {
    }
    
    private int memoizedSerializedSize = -1;
    
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    /// <summary>
    /// Field 2 with varint wire type gives tag 16.
    /// </summary>
    public const int resolveTypeFieldNumber = 2;
    private bool hasResolveType;
    public bool HasResolveType {
      get { return hasResolveType; }
    }
    private int resolveType_ = 0;
    public int ResolveType {
      get { return resolveType_; }
      set { SetResolveType(value); }
    }
    public void SetResolveType(int value) {
      hasResolveType = true;
      resolveType_ = value;
    }
    
    public const int cardIdFieldNumber = 3;
    private bool hasCardId;
    public bool HasCardId {
      get { return hasCardId; }
    }
    private int cardId_ = 0;
    public int CardId {
      get { return cardId_; }
      set { SetCardId(value); }
    }
    public void SetCardId(int value) {
      hasCardId = true;
      cardId_ = value;
    }
    
    /// <summary>
    /// With ResolveType = 2 and CardId = 300 the total is 2 + (1 + 2) = 5, because 300 needs two
    /// varint bytes. Adding RetCode = 0 brings it to 7.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasResolveType) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, ResolveType);
        }
        if (HasCardId) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, CardId);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasResolveType) {
        output.WriteInt32(2, ResolveType);
      }
      if (HasCardId) {
        output.WriteInt32(3, CardId);
      }
    }

    /// <summary>
    /// Tags 8, 16 and 24 map to fields 1 to 3. Any other tag leaves the instance unchanged.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
			GCResoveCardRet _this = (GCResoveCardRet)_base;
			while (true) {
				uint tag = input.ReadTag();
				if (tag == 0) {
					break;
				} else {
					switch (tag) {
						default:
              break;
						case 8: {
							_this.RetCode= input.ReadInt32();
							break;
						}
						// 16 is field 2 as a varint.
						case 16: {
							_this.ResolveType= input.ReadInt32();
							break;
						}
						case 24: {
							_this.CardId= input.ReadInt32();
							break;
						}
					}
 				}
			}
      
      return _this;
		}
		
		public override bool IsInitialized() {
			return true; 
		}

  }
  
}

namespace selnero.message {
  /// <summary>
  /// Two optional int32 fields: RetCode (1) and BasePower (2).
  /// </summary>
  [global::System.Serializable]
  public class GCRetActiveSoul : PacketDistributed {
    public GCRetActiveSoul() {
    }
    
    private int memoizedSerializedSize = -1;
    
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    /// <summary>
    /// Field 2 with varint wire type gives tag 16.
    /// </summary>
    public const int basePowerFieldNumber = 2;
    private bool hasBasePower;
    public bool HasBasePower {
      get { return hasBasePower; }
    }
    private int basePower_ = 0;
    public int BasePower {
      get { return basePower_; }
      set { SetBasePower(value); }
    }
    public void SetBasePower(int value) {
      hasBasePower = true;
      basePower_ = value;
    }
    
    /// <summary>
    /// BasePower = 1000000 needs three varint bytes (below 2097152), so it adds 1 + 3 = 4. With
    /// RetCode = 0 as well, the total is 6.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasBasePower) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, BasePower);
        }
        memoizedSerializedSize = size;
        return size;
    }

    /// <summary>
    /// Fields are written in the order 1 then 2, each only when flagged.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasBasePower) {
        output.WriteInt32(2, BasePower);
      }
    }

    /// <summary>
    /// Tag 8 sets RetCode and tag 16 sets BasePower, each through its setter so the flag is raised
    /// too.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
			GCRetActiveSoul _this = (GCRetActiveSoul)_base;
			while (true) {
				uint tag = input.ReadTag();
				if (tag == 0) {
					break;
				} else {
					switch (tag) {
						default:
              break;
						case 8: {
							_this.RetCode= input.ReadInt32();
							break;
						}
						case 16: {
							_this.BasePower= input.ReadInt32();
							break;
						}
					}
 				}
			}
      
      return _this;
		}
		
		/// <summary>
		/// No required or nested fields, so the result is fixed.
		/// </summary>
		public override bool IsInitialized() {
			return true; 
		}

  }
  
}
