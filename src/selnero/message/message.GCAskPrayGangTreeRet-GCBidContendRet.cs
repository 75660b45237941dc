/*
 * Serializes and parses a set of reply messages in the protocol buffers wire format, each class
 * deriving from PacketDistributed. Every class follows one pattern. Each single-valued field has a
 * private value and a has-flag, and each repeated field has a list. SerializedSize computes the
 * encoded length once and caches it, WriteTo emits fields in ascending field-number order,
 * MergeFrom reads tags into the object passed as _base until the stream reports tag 0, and
 * IsInitialized checks nested messages. The setters do not clear the cached size, so every field
 * needs to be set before SerializedSize or WriteTo is first called.
 */
using scg = global::System.Collections.Generic;

namespace selnero.message {
  /// <summary>
  /// Reply carrying a result code and two further int32 values as fields 1 to 3, each encoded as a
  /// varint.
  /// </summary>
  [global::System.Serializable]
  public class GCAskPrayGangTreeRet : PacketDistributed {
  			/// <summary>
  			/// A tag is the field number shifted left three bits, ORed with the wire type. Field 1
  			/// as a varint (wire type 0) gives tag 8, which is the case MergeFrom matches.
  			/// </summary>
  			public const int retCodeFieldNumber = 1;
  			/// <summary>
  			/// Becomes true only through SetRetCode, so a value of 0 that was assigned explicitly
  			/// still counts as present and is written.
  			/// </summary>
  			private bool hasRetCode;
  			private int retCode_ = 0;
  			public bool HasRetCode {
  		      get { return hasRetCode; }
  		    }
  		   	public int RetCode {
  		      get { return retCode_; }
          		      set { SetRetCode(value); }
          		    }
      		  	/// <summary>
      		  	/// Both the RetCode property setter and direct calls land here, so either path
      		  	/// stores the value and marks the field present. For example, SetRetCode(0) makes
      		  	/// HasRetCode true, and the field is then written as two bytes: tag 8, then 0.
      		  	/// </summary>
      		  	public void SetRetCode(int value) {
        		hasRetCode = true;
        		retCode_ = value;
        	}
        				/// <summary>
        				/// Field 2 as a varint gives tag (2&lt;&lt;3)|0 = 16.
        				/// </summary>
        				public const int gangTreePrayFieldNumber = 2;
  			private bool hasGangTreePray;
  			private int gangTreePray_ = 0;
  			public bool HasGangTreePray {
  		      get { return hasGangTreePray; }
  		    }
  		   	public int GangTreePray {
  		      get { return gangTreePray_; }
          		      set { SetGangTreePray(value); }
          		    }
      		  	public void SetGangTreePray(int value) {
        		hasGangTreePray = true;
        		gangTreePray_ = value;
        	}
        				/// <summary>
        				/// Field 3 as a varint gives tag (3&lt;&lt;3)|0 = 24.
        				/// </summary>
        				public const int gangTreePointFieldNumber = 3;
  			private bool hasGangTreePoint;
  			private int gangTreePoint_ = 0;
  			public bool HasGangTreePoint {
  		      get { return hasGangTreePoint; }
  		    }
  		   	public int GangTreePoint {
  		      get { return gangTreePoint_; }
          		      set { SetGangTreePoint(value); }
          		    }
      		  	public void SetGangTreePoint(int value) {
        		hasGangTreePoint = true;
        		gangTreePoint_ = value;
        	}
        		
  		/// <summary>
  		/// -1 means the size has not been computed yet. Any real size is zero or more, so the
  		/// sentinel never collides with a cached value.
  		/// </summary>
  		private int memoizedSerializedSize = -1;
  		/// <summary>
  		/// Adds, for each present field, one tag byte plus the varint length of its value; absent
  		/// fields add nothing. For example, RetCode 1 and GangTreePoint 300 give (1+1)+(1+2) = 5.
  		/// Under protocol buffers rules a negative int32 takes ten bytes, so RetCode -1 alone gives
  		/// 1+10 = 11.
  		/// </summary>
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			if (HasRetCode) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
  			}
  			if (HasGangTreePray) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, GangTreePray);
  			}
  			if (HasGangTreePoint) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, GangTreePoint);
  			}
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		/// <summary>
  		/// Writes present fields in the same order SerializedSize counted them. A message with no
  		/// field set writes no bytes at all.
  		/// </summary>
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			if (HasRetCode) {
  				output.WriteInt32(1, RetCode);
  			}
  			if (HasGangTreePray) {
  				output.WriteInt32(2, GangTreePray);
  			}
  			if (HasGangTreePoint) {
  				output.WriteInt32(3, GangTreePoint);
  			}
  		}
  		
  		/// <summary>
  		/// Casts _base to this type, so passing any other PacketDistributed throws
  		/// InvalidCastException. Values read are stored on that same object, which is then
  		/// returned.
  		/// </summary>
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCAskPrayGangTreeRet result = (global::selnero.message.GCAskPrayGangTreeRet) _base;
  			
  			while (true) {
  				// ReadTag gives 0 at the end of the input, and case 0 is the only exit from the
  				// loop.
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					// Tag 8 is field 1 as a varint. If field 1 appears twice in the input, the
  					// later value overwrites the earlier one.
  					case 8: {
  						result.RetCode = input.ReadInt32();
  						break;
  					}
  					case 16: {
  						result.GangTreePray = input.ReadInt32();
  						break;
  					}
  					case 24: {
  						result.GangTreePoint = input.ReadInt32();
  						break;
  					}
  				}
  			}
  		}
  		
  		/// <summary>
  		/// There are no nested messages to check, so every instance reports itself initialized.
  		/// </summary>
  		public override bool IsInitialized() {
  			
  			return true;
  		}
  }
  
  /// <summary>
  /// Reply with a repeated Msg_RedpacketInfo list as field 1 and six int32 varint fields numbered 2
  /// to 7.
  /// </summary>
  [global::System.Serializable]
  public class GCAskRedpacketRet : PacketDistributed {
  			public const int infosFieldNumber = 1;
  			/// <summary>
  			/// Backing list for field 1. It starts empty and grows only through AddInfos, which
  			/// MergeFrom also uses.
  			/// </summary>
  			private global::Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_RedpacketInfo> infos_ = new global::Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_RedpacketInfo>();
  			/// <summary>
  			/// Callers get a read-only view of the list; elements can only be added through
  			/// AddInfos.
  			/// </summary>
  			public scg::IList<global::selnero.message.Msg_RedpacketInfo> infosList {
  		      get { return global::Google.ProtocolBuffers.Collections.Lists.AsReadOnly(infos_); }
  		    }
  		    public int infosCount {
  		      get { return infos_.Count; }
  		    }
  		    /// <summary>
  		    /// Indexes the list directly, so any index outside 0 to infosCount-1 throws.
  		    /// </summary>
  		    public global::selnero.message.Msg_RedpacketInfo GetInfos(int index) {
  		      return infos_[index];
  		    }
  		    /// <summary>
  		    /// Appends without any duplicate check, so the same element added twice is serialized
  		    /// twice.
  		    /// </summary>
  		    public void AddInfos(global::selnero.message.Msg_RedpacketInfo value) {
  		      infos_.Add(value);
  		    }
        				/// <summary>
        				/// Fields 2 to 7 are varints, so their tags are 16, 24, 32, 40, 48 and 56,
        				/// matching the MergeFrom cases.
        				/// </summary>
        				public const int packettypeFieldNumber = 2;
  			private bool hasPackettype;
  			private int packettype_ = 0;
  			public bool HasPackettype {
  		      get { return hasPackettype; }
  		    }
  		   	public int Packettype {
  		      get { return packettype_; }
          		      set { SetPackettype(value); }
          		    }
      		  	public void SetPackettype(int value) {
        		hasPackettype = true;
        		packettype_ = value;
        	}
        				public const int sendnumFieldNumber = 3;
  			private bool hasSendnum;
  			private int sendnum_ = 0;
  			public bool HasSendnum {
  		      get { return hasSendnum; }
  		    }
  		   	public int Sendnum {
  		      get { return sendnum_; }
          		      set { SetSendnum(value); }
          		    }
      		  	public void SetSendnum(int value) {
        		hasSendnum = true;
        		sendnum_ = value;
        	}
        				public const int gotnumFieldNumber = 4;
  			private bool hasGotnum;
  			private int gotnum_ = 0;
  			public bool HasGotnum {
  		      get { return hasGotnum; }
  		    }
  		   	public int Gotnum {
  		      get { return gotnum_; }
          		      set { SetGotnum(value); }
          		    }
      		  	public void SetGotnum(int value) {
        		hasGotnum = true;
        		gotnum_ = value;
        	}
        				/// <summary>
        				/// RetCode is field 5 in this message, not field 1, so its tag here is
        				/// (5&lt;&lt;3)|0 = 40.
        				/// </summary>
        				public const int retCodeFieldNumber = 5;
  			private bool hasRetCode;
  			private int retCode_ = 0;
  			public bool HasRetCode {
  		      get { return hasRetCode; }
  		    }
  		   	public int RetCode {
  		      get { return retCode_; }
          		      set { SetRetCode(value); }
          		    }
      		  	public void SetRetCode(int value) {
        		hasRetCode = true;
        		retCode_ = value;
        	}
        				public const int sendsumFieldNumber = 6;
  			private bool hasSendsum;
  			private int sendsum_ = 0;
  			public bool HasSendsum {
  		      get { return hasSendsum; }
  		    }
  		   	public int Sendsum {
  		      get { return sendsum_; }
          		      set { SetSendsum(value); }
          		    }
      		  	public void SetSendsum(int value) {
        		hasSendsum = true;
        		sendsum_ = value;
        	}
        				public const int gotsumFieldNumber = 7;
  			private bool hasGotsum;
  			private int gotsum_ = 0;
  			public bool HasGotsum {
  		      get { return hasGotsum; }
  		    }
  		   	public int Gotsum {
  		      get { return gotsum_; }
          		      set { SetGotsum(value); }
          		    }
      		  	public void SetGotsum(int value) {
        		hasGotsum = true;
        		gotsum_ = value;
        	}
        		
  		private int memoizedSerializedSize = -1;
  		/// <summary>
  		/// Combines the list cost with one tag byte plus a varint for each present int field.
  		/// </summary>
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			// Each element costs a one-byte tag for field 1, then the varint of its byte length,
  			// then its bytes. An element of 5 bytes adds 1+1+5 = 7. An element of 200 bytes adds
  			// 1+2+200 = 203, because 200 needs two varint bytes.
  			foreach (global::selnero.message.Msg_RedpacketInfo element in infosList) {
  				int messageSize = element.SerializedSize();
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + global::Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
  			}
  			if (HasPackettype) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Packettype);
  			}
  			if (HasSendnum) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, Sendnum);
  			}
  			if (HasGotnum) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, Gotnum);
  			}
  			if (HasRetCode) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, RetCode);
  			}
  			if (HasSendsum) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, Sendsum);
  			}
  			if (HasGotsum) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(7, Gotsum);
  			}
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		/// <summary>
  		/// The list comes first and the int fields follow in number order, the same order
  		/// SerializedSize summed them.
  		/// </summary>
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			// Each element is written as a tag for field 1 with the length-delimited wire type
  			// (byte 10), then its length, then its body. The length written here has to equal the
  			// number of bytes the element then writes.
  			foreach (global::selnero.message.Msg_RedpacketInfo element in infosList) {
  				output.WriteTag(1, global::Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
  				output.WriteRawVarint32((uint) element.SerializedSize());
  				element.WriteTo(output);
  			}
  			bool hash = false;
  			if (HasPackettype) {
  				output.WriteInt32(2, Packettype);
  			}
  			if (HasSendnum) {
  				output.WriteInt32(3, Sendnum);
  			}
  			if (HasGotnum) {
  				output.WriteInt32(4, Gotnum);
  			}
  			if (HasRetCode) {
  				output.WriteInt32(5, RetCode);
  			}
  			if (HasSendsum) {
  				output.WriteInt32(6, Sendsum);
  			}
  			if (HasGotsum) {
  				output.WriteInt32(7, Gotsum);
  			}
  		}
  		
  		/// <summary>
  		/// Elements read from the input are appended to whatever the result already holds, so
  		/// merging twice into one object doubles the list. The int fields are simply overwritten.
  		/// </summary>
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCAskRedpacketRet result = (global::selnero.message.GCAskRedpacketRet) _base;
  			
  			while (true) {
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					// Tag 10 is field 1 with wire type 2. ReadMessage reads the length prefix and
  					// fills a fresh element from those bytes before it is appended.
  					case 10: {
  						global::selnero.message.Msg_RedpacketInfo newValue = new global::selnero.message.Msg_RedpacketInfo();
  						input.ReadMessage(newValue);
  						result.AddInfos(newValue);
  						break;
  					}
  					case 16: {
  						result.Packettype = input.ReadInt32();
  						break;
  					}
  					case 24: {
  						result.Sendnum = input.ReadInt32();
  						break;
  					}
  					case 32: {
  						result.Gotnum = input.ReadInt32();
  						break;
  					}
  					case 40: {
  						result.RetCode = input.ReadInt32();
  						break;
  					}
  					case 48: {
  						result.Sendsum = input.ReadInt32();
  						break;
  					}
  					case 56: {
  						result.Gotsum = input.ReadInt32();
  						break;
  					}
  				}
  			}
  		}
  		
  		/// <summary>
  		/// Returns false as soon as any list element reports itself uninitialized. An empty list
  		/// passes.
  		/// </summary>
  		public override bool IsInitialized() {
  			
  			foreach(global::selnero.message.Msg_RedpacketInfo element in this.infosList) {
  				if(!element.IsInitialized()) return false;
  			}
  			return true;
  		}
  }
  
  /// <summary>
  /// Reply with a repeated Msg_ResourceInfo list as field 1 and a result code as field 2.
  /// </summary>
  [global::System.Serializable]
  public class GCAskResourceRet : PacketDistributed {
  			public const int infosFieldNumber = 1;
  			/// <summary>
  			/// Backing list for field 1. It starts empty and is only appended to, by AddInfos or by
  			/// MergeFrom.
  			/// </summary>
  			private global::Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_ResourceInfo> infos_ = new global::Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_ResourceInfo>();
  			public scg::IList<global::selnero.message.Msg_ResourceInfo> infosList {
  		      get { return global::Google.ProtocolBuffers.Collections.Lists.AsReadOnly(infos_); }
  		    }
  		    public int infosCount {
  		      get { return infos_.Count; }
  		    }
  		    public global::selnero.message.Msg_ResourceInfo GetInfos(int index) {
  		      return infos_[index];
  		    }
  		    public void AddInfos(global::selnero.message.Msg_ResourceInfo value) {
  		      infos_.Add(value);
  		    }
        				/// <summary>
        				/// RetCode is field 2 here, so its tag is (2&lt;&lt;3)|0 = 16.
        				/// </summary>
        				public const int retCodeFieldNumber = 2;
  			private bool hasRetCode;
  			private int retCode_ = 0;
  			public bool HasRetCode {
  		      get { return hasRetCode; }
  		    }
  		   	public int RetCode {
  		      get { return retCode_; }
          		      set { SetRetCode(value); }
          		    }
      		  	public void SetRetCode(int value) {
        		hasRetCode = true;
        		retCode_ = value;
        	}
        		
  		private int memoizedSerializedSize = -1;
  		/// <summary>
  		/// Each list element adds a tag byte, its length varint and its body. RetCode adds a tag
  		/// byte plus its varint when present. For example, one 3-byte element plus RetCode 0 gives
  		/// (1+1+3)+(1+1) = 7.
  		/// </summary>
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			foreach (global::selnero.message.Msg_ResourceInfo element in infosList) {
  				int messageSize = element.SerializedSize();
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + global::Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
  			}
  			if (HasRetCode) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, RetCode);
  			}
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			// Elements are written first, each as tag byte 10, then its length, then its body.
  			foreach (global::selnero.message.Msg_ResourceInfo element in infosList) {
  				output.WriteTag(1, global::Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
  				output.WriteRawVarint32((uint) element.SerializedSize());
  				element.WriteTo(output);
  			}
  			bool hash = false;
  			if (HasRetCode) {
  				output.WriteInt32(2, RetCode);
  			}
  		}
  		
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCAskResourceRet result = (global::selnero.message.GCAskResourceRet) _base;
  			
  			while (true) {
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					// Tag 10 is field 1, length-delimited. Each occurrence in the input adds one
  					// new element.
  					case 10: {
  						global::selnero.message.Msg_ResourceInfo newValue = new global::selnero.message.Msg_ResourceInfo();
  						input.ReadMessage(newValue);
  						result.AddInfos(newValue);
  						break;
  					}
  					// Tag 16 is field 2 as a varint. A later occurrence overwrites an earlier one.
  					case 16: {
  						result.RetCode = input.ReadInt32();
  						break;
  					}
  				}
  			}
  		}
  		
  		/// <summary>
  		/// Valid only when every list element is initialized. An empty list passes.
  		/// </summary>
  		public override bool IsInitialized() {
  			
  			foreach(global::selnero.message.Msg_ResourceInfo element in this.infosList) {
  				if(!element.IsInitialized()) return false;
  			}
  			return true;
  		}
  }
  
  /// <summary>
  /// Reply with a result code, a day and a sort value as fields 1 to 3, each an int32 varint.
  /// </summary>
  [global::System.Serializable]
  public class GCAskSevenDayRewardRet : PacketDistributed {
  			public const int retCodeFieldNumber = 1;
  			private bool hasRetCode;
  			private int retCode_ = 0;
  			public bool HasRetCode {
  		      get { return hasRetCode; }
  		    }
  		   	public int RetCode {
  		      get { return retCode_; }
          		      set { SetRetCode(value); }
          		    }
      		  	public void SetRetCode(int value) {
        		hasRetCode = true;
        		retCode_ = value;
        	}
        				/// <summary>
        				/// Field 2 as a varint gives tag 16.
        				/// </summary>
        				public const int dayFieldNumber = 2;
  			private bool hasDay;
  			private int day_ = 0;
  			public bool HasDay {
  		      get { return hasDay; }
  		    }
  		   	public int Day {
  		      get { return day_; }
          		      set { SetDay(value); }
          		    }
      		  	public void SetDay(int value) {
        		hasDay = true;
        		day_ = value;
        	}
        				/// <summary>
        				/// Field 3 as a varint gives tag 24.
        				/// </summary>
        				public const int sortFieldNumber = 3;
  			private bool hasSort;
  			private int sort_ = 0;
  			public bool HasSort {
  		      get { return hasSort; }
  		    }
  		   	public int Sort {
  		      get { return sort_; }
          		      set { SetSort(value); }
          		    }
      		  	public void SetSort(int value) {
        		hasSort = true;
        		sort_ = value;
        	}
        		
  		private int memoizedSerializedSize = -1;
  		/// <summary>
  		/// Sums a tag byte plus a varint for each present field. For example, RetCode 0, Day 7 and
  		/// Sort 2 give 2+2+2 = 6 bytes, while Day 200 alone gives 1+2 = 3.
  		/// </summary>
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			if (HasRetCode) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
  			}
  			if (HasDay) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Day);
  			}
  			if (HasSort) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, Sort);
  			}
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			if (HasRetCode) {
  				output.WriteInt32(1, RetCode);
  			}
  			if (HasDay) {
  				output.WriteInt32(2, Day);
  			}
  			if (HasSort) {
  				output.WriteInt32(3, Sort);
  			}
  		}
  		
  		/// <summary>
  		/// Reads tags 8, 16 and 24 into fields 1 to 3 of the object passed in, and returns it at
  		/// tag 0.
  		/// </summary>
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCAskSevenDayRewardRet result = (global::selnero.message.GCAskSevenDayRewardRet) _base;
  			
  			while (true) {
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					case 8: {
  						result.RetCode = input.ReadInt32();
  						break;
  					}
  					case 16: {
  						result.Day = input.ReadInt32();
  						break;
  					}
  					case 24: {
  						result.Sort = input.ReadInt32();
  						break;
  					}
  				}
  			}
  		}
  		
  		/// <summary>
  		/// Holds only int fields, so there is nothing to check.
  		/// </summary>
  		public override bool IsInitialized() {
  			
  			return true;
  		}
  }
  
  /// <summary>
  /// Reply with a result code as field 1 and a status as field 2, both int32 varints.
  /// </summary>
  [global::System.Serializable]
  public class GCAskStartPourGangTreeRet : PacketDistributed {
  			public const int retCodeFieldNumber = 1;
  			private bool hasRetCode;
  			private int retCode_ = 0;
  			public bool HasRetCode {
  		      get { return hasRetCode; }
  		    }
  		   	public int RetCode {
  		      get { return retCode_; }
          		      set { SetRetCode(value); }
          		    }
      		  	public void SetRetCode(int value) {
        		hasRetCode = true;
        		retCode_ = value;
        	}
        				/// <summary>
        				/// Field 2 as a varint gives tag 16.
        				/// </summary>
        				public const int statusFieldNumber = 2;
  			private bool hasStatus;
  			private int status_ = 0;
  			public bool HasStatus {
  		      get { return hasStatus; }
  		    }
  		   	public int Status {
  		      get { return status_; }
          		      set { SetStatus(value); }
          		    }
      		  	public void SetStatus(int value) {
        		hasStatus = true;
        		status_ = value;
        	}
        		
  		private int memoizedSerializedSize = -1;
  		/// <summary>
  		/// Each present field costs one tag byte plus its varint. For example, RetCode 1 and Status
  		/// 0 give 4 bytes, and only RetCode set gives 2.
  		/// </summary>
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			if (HasRetCode) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
  			}
  			if (HasStatus) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Status);
  			}
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			if (HasRetCode) {
  				output.WriteInt32(1, RetCode);
  			}
  			if (HasStatus) {
  				output.WriteInt32(2, Status);
  			}
  		}
  		
  		/// <summary>
  		/// Tag 8 fills RetCode and tag 16 fills Status. Tag 0 ends the read and returns the object
  		/// passed as _base.
  		/// </summary>
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCAskStartPourGangTreeRet result = (global::selnero.message.GCAskStartPourGangTreeRet) _base;
  			
  			while (true) {
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					case 8: {
  						result.RetCode = input.ReadInt32();
  						break;
  					}
  					case 16: {
  						result.Status = input.ReadInt32();
  						break;
  					}
  				}
  			}
  		}
  		
  		/// <summary>
  		/// Holds only int fields, so every instance counts as initialized.
  		/// </summary>
  		public override bool IsInitialized() {
  			
  			return true;
  		}
  }
  
  /// <summary>
  /// Reply holding a single result code as field 1, an int32 varint.
  /// </summary>
  [global::System.Serializable]
  public class GCAskTrainGangTreeRet : PacketDistributed {
  			public const int retCodeFieldNumber = 1;
  			private bool hasRetCode;
  			private int retCode_ = 0;
  			public bool HasRetCode {
  		      get { return hasRetCode; }
  		    }
  		   	public int RetCode {
  		      get { return retCode_; }
          		      set { SetRetCode(value); }
          		    }
      		  	public void SetRetCode(int value) {
        		hasRetCode = true;
        		retCode_ = value;
        	}
        		
  		private int memoizedSerializedSize = -1;
  		/// <summary>
  		/// Gives 0 bytes when RetCode was never set; otherwise one tag byte plus the varint. For
  		/// example, RetCode 5 gives 2 and RetCode 128 gives 3.
  		/// </summary>
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			if (HasRetCode) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
  			}
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			if (HasRetCode) {
  				output.WriteInt32(1, RetCode);
  			}
  		}
  		
  		/// <summary>
  		/// Only tag 8 carries data here, and tag 0 ends the loop.
  		/// </summary>
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCAskTrainGangTreeRet result = (global::selnero.message.GCAskTrainGangTreeRet) _base;
  			
  			while (true) {
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					case 8: {
  						result.RetCode = input.ReadInt32();
  						break;
  					}
  				}
  			}
  		}
  		
  		public override bool IsInitialized() {
  			
  			return true;
  		}
  }
  
  /// <summary>
  /// Carries one nested Msg_RotateResult as field 1.
  /// </summary>
  [global::System.Serializable]
  public class GCAsynPlayerTableInfo : PacketDistributed {
  			public const int newInfoFieldNumber = 1;
  			private bool hasNewInfo;
  			/// <summary>
  			/// Starts as a fresh instance, so NewInfo is never null unless null is assigned.
  			/// HasNewInfo stays false until a setter runs.
  			/// </summary>
  			private global::selnero.message.Msg_RotateResult newInfo_ = new global::selnero.message.Msg_RotateResult();
  			public bool HasNewInfo {
  		      get { return hasNewInfo; }
  		    }
  		   	public global::selnero.message.Msg_RotateResult NewInfo {
  		      get { return newInfo_; }
          		      set { SetNewInfo(value); }
          		    }
      		  	public void SetNewInfo(global::selnero.message.Msg_RotateResult value) {
        		hasNewInfo = true;
        		newInfo_ = value;
        	}
        		
  		private int memoizedSerializedSize = -1;
  		/// <summary>
  		/// Unlike the int fields, field 1 is counted whether or not HasNewInfo is set: a tag byte,
  		/// a varint length, then the nested bytes. Even a nested size of 0 still adds 1+1+0 = 2.
  		/// </summary>
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			int messageSizeNewInfo = NewInfo.SerializedSize();
  			size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + global::Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) messageSizeNewInfo) + messageSizeNewInfo;
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		/// <summary>
  		/// Writes field 1 unconditionally, matching SerializedSize, so the default nested instance
  		/// is written when none was assigned.
  		/// </summary>
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			output.WriteTag(1, global::Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
  			output.WriteRawVarint32((uint) NewInfo.SerializedSize());
  			NewInfo.WriteTo(output);
  		}
  		
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCAsynPlayerTableInfo result = (global::selnero.message.GCAsynPlayerTableInfo) _base;
  			
  			while (true) {
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					// Tag 10 is field 1, length-delimited. A new object replaces NewInfo rather
  					// than merging into the current one, so a second occurrence in the input
  					// discards the first.
  					case 10: {
  						global::selnero.message.Msg_RotateResult newValue = new global::selnero.message.Msg_RotateResult();
  						input.ReadMessage(newValue);
  						result.NewInfo = newValue;
  						break;
  					}
  				}
  			}
  		}
  		
  		/// <summary>
  		/// Checks the nested message only when it was set through the setter; the default instance
  		/// is not checked.
  		/// </summary>
  		public override bool IsInitialized() {
  			if (HasNewInfo) {
  				if(!NewInfo.IsInitialized()) return false;
  			}
  			return true;
  		}
  }
  
  /// <summary>
  /// Carries two independent repeated fields: strings as field 1 and int64 values as field 2.
  /// Nothing in the code ties their counts together.
  /// </summary>
  [global::System.Serializable]
  public class GCAsynPreFight : PacketDistributed {
  			public const int gangnameFieldNumber = 1;
  			/// <summary>
  			/// Backing list for field 1. It starts empty and is only appended to.
  			/// </summary>
  			private global::Google.ProtocolBuffers.Collections.PopsicleList<string> gangname_ = new global::Google.ProtocolBuffers.Collections.PopsicleList<string>();
  			public scg::IList<string> gangnameList {
  		      get { return global::Google.ProtocolBuffers.Collections.Lists.AsReadOnly(gangname_); }
  		    }
  		    public int gangnameCount {
  		      get { return gangname_.Count; }
  		    }
  		    public string GetGangname(int index) {
  		      return gangname_[index];
  		    }
  		    public void AddGangname(string value) {
  		      gangname_.Add(value);
  		    }
        				public const int scoreFieldNumber = 2;
  			/// <summary>
  			/// Backing list for field 2. Each value is written with its own tag rather than packed.
  			/// </summary>
  			private global::Google.ProtocolBuffers.Collections.PopsicleList<long> score_ = new global::Google.ProtocolBuffers.Collections.PopsicleList<long>();
  			public scg::IList<long> scoreList {
  		      get { return global::Google.ProtocolBuffers.Collections.Lists.AsReadOnly(score_); }
  		    }
  		    public int scoreCount {
  		      get { return score_.Count; }
  		    }
  		    public long GetScore(int index) {
  		      return score_[index];
  		    }
  		    public void AddScore(long value) {
  		      score_.Add(value);
  		    }
        		
  		private int memoizedSerializedSize = -1;
  		/// <summary>
  		/// Each repeated field is counted as the sum of its element encodings plus one tag byte per
  		/// element, since field numbers 1 and 2 fit in a one-byte tag. For example, gangname ["ab"]
  		/// and score [5, 300] give (1+2)+1 for the string and (1+2)+2 for the scores, 9 in all.
  		/// </summary>
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			{
  				int dataSize = 0;
  				foreach (string element in gangnameList) {
  					// The per-element tag byte is not included here; it is added through the count
  					// below.
  					dataSize += global::Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(element);
  				}
  				size += dataSize;
  				size += 1 * gangname_.Count;
  			}
  			{
  				int dataSize = 0;
  				foreach (long element in scoreList) {
  					// Counts only the varint bytes of the value. Negative values take ten bytes
  					// each.
  					dataSize += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt64SizeNoTag(element);
  				}
  				size += dataSize;
  				size += 1 * score_.Count;
  			}
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			// Values are written one tag per element, in list order. An empty list skips its loop
  			// and writes nothing.
  			if (gangname_.Count > 0) {
  				foreach (string element in gangnameList) {
  					output.WriteString(1, element);
  				}
  			}
  			if (score_.Count > 0) {
  				foreach (long element in scoreList) {
  					output.WriteInt64(2, element);
  				}
  			}
  		}
  		
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCAsynPreFight result = (global::selnero.message.GCAsynPreFight) _base;
  			
  			while (true) {
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					// Tag 10 is field 1, a length-delimited string. Each occurrence is appended,
  					// so order and duplicates are kept.
  					case 10: {
  						result.AddGangname(input.ReadString());
  						break;
  					}
  					// Tag 16 is field 2 as a single varint. Each occurrence appends one value.
  					case 16: {
  						result.AddScore(input.ReadInt64());
  						break;
  					}
  				}
  			}
  		}
  		
  		public override bool IsInitialized() {
  			
  			return true;
  		}
  }
  
  /// <summary>
  /// Message holding a single result code as field 1, an int32 varint.
  /// </summary>
  [global::System.Serializable]
  public class GCAsynSevenDaySmallTips : PacketDistributed {
  			public const int retCodeFieldNumber = 1;
  			private bool hasRetCode;
  			private int retCode_ = 0;
  			public bool HasRetCode {
  		      get { return hasRetCode; }
  		    }
  		   	public int RetCode {
  		      get { return retCode_; }
          		      set { SetRetCode(value); }
          		    }
      		  	public void SetRetCode(int value) {
        		hasRetCode = true;
        		retCode_ = value;
        	}
        		
  		private int memoizedSerializedSize = -1;
  		/// <summary>
  		/// Gives 0 bytes when RetCode is unset; otherwise one tag byte plus the varint, for example
  		/// 2 bytes for RetCode 3.
  		/// </summary>
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			if (HasRetCode) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
  			}
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			if (HasRetCode) {
  				output.WriteInt32(1, RetCode);
  			}
  		}
  		
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCAsynSevenDaySmallTips result = (global::selnero.message.GCAsynSevenDaySmallTips) _base;
  			
  			while (true) {
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					case 8: {
  						result.RetCode = input.ReadInt32();
  						break;
  					}
  				}
  			}
  		}
  		
  		public override bool IsInitialized() {
  			
  			return true;
  		}
  }
  
  /// <summary>
  /// Message holding a single Today value as field 1, an int32 varint.
  /// </summary>
  [global::System.Serializable]
  public class GCAysnSevenDayInfoRet : PacketDistributed {
  			public const int todayFieldNumber = 1;
  			private bool hasToday;
  			private int today_ = 0;
  			public bool HasToday {
  		      get { return hasToday; }
  		    }
  		   	public int Today {
  		      get { return today_; }
          		      set { SetToday(value); }
          		    }
      		  	public void SetToday(int value) {
        		hasToday = true;
        		today_ = value;
        	}
        		
  		private int memoizedSerializedSize = -1;
  		/// <summary>
  		/// Gives 0 bytes when Today was never set; otherwise one tag byte plus its varint, for
  		/// example 1+1 = 2 for Today 7.
  		/// </summary>
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			if (HasToday) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Today);
  			}
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			if (HasToday) {
  				output.WriteInt32(1, Today);
  			}
  		}
  		
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCAysnSevenDayInfoRet result = (global::selnero.message.GCAysnSevenDayInfoRet) _base;
  			
  			while (true) {
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					case 8: {
  						result.Today = input.ReadInt32();
  						break;
  					}
  				}
  			}
  		}
  		
  		public override bool IsInitialized() {
  			
  			return true;
  		}
  }
  
  /// <summary>
  /// Reply with a bet type as field 1 and a result code as field 2, both int32 varints.
  /// </summary>
  [global::System.Serializable]
  public class GCBetRet : PacketDistributed {
  			public const int betTypeFieldNumber = 1;
  			private bool hasBetType;
  			private int betType_ = 0;
  			public bool HasBetType {
  		      get { return hasBetType; }
  		    }
  		   	public int BetType {
  		      get { return betType_; }
          		      set { SetBetType(value); }
          		    }
      		  	public void SetBetType(int value) {
        		hasBetType = true;
        		betType_ = value;
        	}
        				/// <summary>
        				/// RetCode is field 2 in this message, so its tag is 16, not 8.
        				/// </summary>
        				public const int retCodeFieldNumber = 2;
  			private bool hasRetCode;
  			private int retCode_ = 0;
  			public bool HasRetCode {
  		      get { return hasRetCode; }
  		    }
  		   	public int RetCode {
  		      get { return retCode_; }
          		      set { SetRetCode(value); }
          		    }
      		  	public void SetRetCode(int value) {
        		hasRetCode = true;
        		retCode_ = value;
        	}
        		
  		private int memoizedSerializedSize = -1;
  		/// <summary>
  		/// Each present field costs a tag byte plus its varint. For example, BetType 1 and RetCode
  		/// 0 give 4 bytes.
  		/// </summary>
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			if (HasBetType) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, BetType);
  			}
  			if (HasRetCode) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, RetCode);
  			}
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			if (HasBetType) {
  				output.WriteInt32(1, BetType);
  			}
  			if (HasRetCode) {
  				output.WriteInt32(2, RetCode);
  			}
  		}
  		
  		/// <summary>
  		/// Tag 8 fills BetType and tag 16 fills RetCode on the object passed in.
  		/// </summary>
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCBetRet result = (global::selnero.message.GCBetRet) _base;
  			
  			while (true) {
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					case 8: {
  						result.BetType = input.ReadInt32();
  						break;
  					}
  					case 16: {
  						result.RetCode = input.ReadInt32();
  						break;
  					}
  				}
  			}
  		}
  		
  		public override bool IsInitialized() {
  			
  			return true;
  		}
  }
  
  /// <summary>
  /// Reply with a result code as field 1 (varint) and a nested Msg_ManorInfo as field 2.
  /// </summary>
  [global::System.Serializable]
  public class GCBidContendRet : PacketDistributed {
  			public const int retCodeFieldNumber = 1;
  			private bool hasRetCode;
  			private int retCode_ = 0;
  			public bool HasRetCode {
  		      get { return hasRetCode; }
  		    }
  		   	public int RetCode {
  		      get { return retCode_; }
          		      set { SetRetCode(value); }
          		    }
      		  	public void SetRetCode(int value) {
        		hasRetCode = true;
        		retCode_ = value;
        	}
        				public const int infosFieldNumber = 2;
  			private bool hasInfos;
  			/// <summary>
  			/// Starts as a fresh instance, so Infos is never null unless null is assigned. HasInfos
  			/// stays false until a setter runs.
  			/// </summary>
  			private global::selnero.message.Msg_ManorInfo infos_ = new global::selnero.message.Msg_ManorInfo();
  			public bool HasInfos {
  		      get { return hasInfos; }
  		    }
  		   	public global::selnero.message.Msg_ManorInfo Infos {
  		      get { return infos_; }
          		      set { SetInfos(value); }
          		    }
      		  	public void SetInfos(global::selnero.message.Msg_ManorInfo value) {
        		hasInfos = true;
        		infos_ = value;
        	}
        		
  		private int memoizedSerializedSize = -1;
  		public override int SerializedSize() {
  			int size = memoizedSerializedSize;
  			if (size != -1) return size;
  			
  			size = 0;
  			if (HasRetCode) {
  				size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
  			}
  			// The nested message is counted regardless of HasInfos: a one-byte tag for field 2,
  			// its length varint, then its bytes. For example, RetCode 1 plus a 10-byte Infos gives
  			// 2+(1+1+10) = 14.
  			int messageSizeInfos = Infos.SerializedSize();
  			size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + global::Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) messageSizeInfos) + messageSizeInfos;
  			memoizedSerializedSize = size;
  			return size;
  		}
  		
  		public override void WriteTo(global::Google.ProtocolBuffers.CodedOutputStream output) {
  			int size = SerializedSize();
  			if (HasRetCode) {
  				output.WriteInt32(1, RetCode);
  			}
  			// Writes field 2 unconditionally, with tag byte (2<<3)|2 = 18, matching
  			// SerializedSize.
  			output.WriteTag(2, global::Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
  			output.WriteRawVarint32((uint) Infos.SerializedSize());
  			Infos.WriteTo(output);
  		}
  		
  		public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
  			global::selnero.message.GCBidContendRet result = (global::selnero.message.GCBidContendRet) _base;
  			
  			while (true) {
  				uint tag = input.ReadTag();
  				switch (tag) {
  					case 0: {
  						return result;
  					}
  					case 8: {
  						result.RetCode = input.ReadInt32();
  						break;
  					}
  					// Tag 18 is field 2, length-delimited. The newly read message replaces Infos
  					// instead of merging into it.
  					case 18: {
  						global::selnero.message.Msg_ManorInfo newValue = new global::selnero.message.Msg_ManorInfo();
  						input.ReadMessage(newValue);
  						result.Infos = newValue;
  						break;
  					}
  				}
  			}
  		}
  		
  		/// <summary>
  		/// Checks Infos only when it was assigned. The untouched default instance is not checked.
  		/// </summary>
  		public override bool IsInitialized() {
  			if (HasInfos) {
  				if(!Infos.IsInitialized()) return false;
  			}
  			return true;
  		}
  }
  
}
