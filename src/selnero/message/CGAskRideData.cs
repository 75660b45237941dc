/*
 * Encodes two optional int32 fields, PlayerId (1) and ReqType (2). Setters flag presence.
 * SerializedSize sums the flagged fields once and caches the total, WriteTo emits the flagged
 * fields in number order, and MergeFrom decodes tags into the given packet.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskRideData : PacketDistributed {
		#region playerId 
		public const int playerIdFieldNumber = 1;
        	private bool hasPlayerId;
		
		public bool HasPlayerId
        	{
            		get { return hasPlayerId; }
        	}
		
		/// <summary>
		/// PlayerId is field 1 here, while CGAskSoulData numbers it 2, so the two messages are not
		/// interchangeable on the wire.
		/// </summary>
		private int playerId_ = 0;
		
        	public int PlayerId {
			get { return playerId_; }
			set { SetPlayerId(value); }
        	}
        	
        	public void SetPlayerId(int value) {
			hasPlayerId = true;
			playerId_ = value;
		}
		#endregion
		
		#region reqType 
		public const int reqTypeFieldNumber = 2;
        	private bool hasReqType;
		
		public bool HasReqType
        	{
            		get { return hasReqType; }
        	}
		
		private int reqType_ = 0;
		
        	public int ReqType {
			get { return reqType_; }
			set { SetReqType(value); }
        	}
        	
        	public void SetReqType(int value) {
			hasReqType = true;
			reqType_ = value;
		}
		#endregion
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// For PlayerId = 100000 and ReqType = 1 the total is 4 + 2 = 6: 100000 needs a three-byte
		/// varint plus one tag byte.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasPlayerId) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PlayerId);
			}
			if (HasReqType) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, ReqType);
			}
	      		memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		/// <summary>
		/// Unflagged fields are skipped entirely, so a decoder sees them as absent.
		/// </summary>
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
			if (HasPlayerId) {
				output.WriteInt32(1, PlayerId);
			}
			if (HasReqType) {
				output.WriteInt32(2, ReqType);
			}
		}
	
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskRideData _target = (CGAskRideData)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
						return _target;
					}
					// Tag 8 selects field 1 and tag 16 selects field 2, both with varint wire
					// type.
					case 8: {
						_target.PlayerId = input.ReadInt32();
						break;
					}
					case 16: {
						_target.ReqType = input.ReadInt32();
						break;
					}
				}
			}
		}
		
		public override bool IsInitialized() {
			return true;
		}
	}
	
}
