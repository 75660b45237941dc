/*
 * Carries three optional int32 fields: ResolveType (1), CardId (2) and CardNum (3). Each setter
 * marks its field present, and SerializedSize sums the sizes of present fields and caches the
 * total. WriteTo writes present fields in field-number order. MergeFrom maps tags 8, 16 and 24 to
 * the three fields on the packet passed in and returns it.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;


namespace selnero.message
{
	#region CGResoveCard
	[Serializable()]
	public class CGResoveCard : PacketDistributed{
		public const int resolveTypeFieldNumber = 1;
		private bool hasResolveType;
		private int resolveType_ = 0;
		
		public const int cardIdFieldNumber = 2;
		private bool hasCardId;
		private int cardId_ = 0;
		
		public const int cardNumFieldNumber = 3;
		private bool hasCardNum;
		private int cardNum_ = 0;
		
		/// <summary>
		/// Setters do not reset this, so a size cached before a later Set call stays as it was
		/// computed.
		/// </summary>
		private int memoizedSerializedSize = -1;
		
		public bool HasResolveType {
			get { return hasResolveType; }
		}
		
		public int ResolveType {
			get { return resolveType_; }
			set { SetResolveType(value); }
		}
		
		public void SetResolveType(int value) {
			hasResolveType = true;
			resolveType_ = value;
		}
		
		public bool HasCardId {
			get { return hasCardId; }
		}
		
		public int CardId {
			get { return cardId_; }
			set { SetCardId(value); }
		}
		
		public void SetCardId(int value) {
			hasCardId = true;
			cardId_ = value;
		}
		
		public bool HasCardNum {
			get { return hasCardNum; }
		}
		
		public int CardNum {
			get { return cardNum_; }
			set { SetCardNum(value); }
		}
		
		public void SetCardNum(int value) {
			hasCardNum = true;
			cardNum_ = value;
		}
		
		/// <summary>
		/// Example: ResolveType = 1, CardId = 1001 and CardNum = 2 give 2 + 3 + 2 = 7 bytes.
		/// </summary>
		public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
			
            size = 0;
			if (HasResolveType) {
				size += pbc::CodedOutputStream.ComputeInt32Size(1, ResolveType);
			}
			if (HasCardId) {
				size += pbc::CodedOutputStream.ComputeInt32Size(2, CardId);
			}
			if (HasCardNum) {
				size += pbc::CodedOutputStream.ComputeInt32Size(3, CardNum);
			}
			
            memoizedSerializedSize = size;
            return size;
        }
		public override void WriteTo(pbc::CodedOutputStream output)
		{
			int size = this.SerializedSize();
			// Fields go out in ascending field number, matching the order in which SerializedSize
			// counts them.
			if (HasResolveType) {
				output.WriteInt32(1, ResolveType);
			}
			if (HasCardId) {
				output.WriteInt32(2, CardId);
			}
			if (HasCardNum) {
				output.WriteInt32(3, CardNum);
			}
		}
		
		public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			CGResoveCard _packet_ =(CGResoveCard)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag) {
					case 0: {
                        return _packet_;
                    }
					case 8: {
						_packet_.ResolveType = input.ReadInt32();
						break;
					}
					case 16: {
						_packet_.CardId = input.ReadInt32();
						break;
					}
					// Tag 24 is field 3 with varint wire type 0: 3 << 3 | 0 = 24.
					case 24: {
						_packet_.CardNum = input.ReadInt32();
						break;
					}					
                    // Any tag other than 8, 16 or 24 changes no field.
                    default: {
						break;
                    }
                }
            }
            
            return _packet_;
        }

		public override bool IsInitialized (){
			return true;
		}
	}
	#endregion
	
}
