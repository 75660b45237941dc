/*
 * Encodes two optional int32 fields, Type (1) and BossId (2). Each setter flags its field present.
 * SerializedSize and WriteTo skip unflagged fields, and the size is cached after its first
 * computation. MergeFrom decodes tags into the packet passed in, through the same setters.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskReliveInBossScene : PacketDistributed {
		#region type 
		public const int typeFieldNumber = 1;
        	private bool hasType;
		
		public bool HasType
        	{
            		get { return hasType; }
        	}
		
		private int type_ = 0;
		
        	public int Type {
			get { return type_; }
			set { SetType(value); }
        	}
        	
        	public void SetType(int value) {
			hasType = true;
			type_ = value;
		}
		#endregion
		
		#region bossId 
		public const int bossIdFieldNumber = 2;
        	private bool hasBossId;
		
		public bool HasBossId
        	{
            		get { return hasBossId; }
        	}
		
		private int bossId_ = 0;
		
        	public int BossId {
			get { return bossId_; }
			set { SetBossId(value); }
        	}
        	
        	/// <summary>
        	/// Routing the property and MergeFrom through this method keeps hasBossId consistent
        	/// with any value stored in bossId_.
        	/// </summary>
        	public void SetBossId(int value) {
			hasBossId = true;
			bossId_ = value;
		}
		#endregion
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// Example: Type = 1 and BossId = 1000 give 2 + 3 = 5 bytes, since 1000 needs a two-byte
		/// varint after its tag byte.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasType) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Type);
			}
			if (HasBossId) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, BossId);
			}
	      		memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		/// <summary>
		/// Writes field 1, then field 2, each only when flagged.
		/// </summary>
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
			if (HasType) {
				output.WriteInt32(1, Type);
			}
			if (HasBossId) {
				output.WriteInt32(2, BossId);
			}
		}
	
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskReliveInBossScene _target = (CGAskReliveInBossScene)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					// A tag of 0 from ReadTag means the input is exhausted and ends the loop.
					case 0: {
						return _target;
					}
					// Tags 8 and 16 are fields 1 and 2 with varint wire type 0.
					case 8: {
						_target.Type = input.ReadInt32();
						break;
					}
					case 16: {
						_target.BossId = input.ReadInt32();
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
