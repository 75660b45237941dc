/*
 * Encodes two optional int32 fields, ReqType (1) and PlayerId (2). Setters flag presence.
 * SerializedSize sums flagged fields once and caches the result, WriteTo emits them in number
 * order, and MergeFrom decodes tags into the given packet.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskSoulData : PacketDistributed {
		#region reqType 
		/// <summary>
		/// ReqType is field 1 here, whereas CGAskRideData numbers ReqType 2, so the two layouts
		/// differ even though the fields share names.
		/// </summary>
		public const int reqTypeFieldNumber = 1;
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
		
		#region playerId 
		public const int playerIdFieldNumber = 2;
        	private bool hasPlayerId;
		
		public bool HasPlayerId
        	{
            		get { return hasPlayerId; }
        	}
		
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
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// Example: ReqType = 2 and PlayerId = 50000 give 2 + 4 = 6 bytes, because 50000 needs a
		/// three-byte varint.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasReqType) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, ReqType);
			}
			if (HasPlayerId) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, PlayerId);
			}
	      		memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		/// <summary>
		/// Writes field 1, then field 2, skipping any field whose flag is unset.
		/// </summary>
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
			if (HasReqType) {
				output.WriteInt32(1, ReqType);
			}
			if (HasPlayerId) {
				output.WriteInt32(2, PlayerId);
			}
		}
	
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskSoulData _target = (CGAskSoulData)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
						return _target;
					}
					// Tags 8 and 16 are fields 1 and 2 with varint wire type.
					case 8: {
						_target.ReqType = input.ReadInt32();
						break;
					}
					case 16: {
						_target.PlayerId = input.ReadInt32();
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
