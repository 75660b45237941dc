/*
 * Carries an optional int32 SoulIndex as field 1. Setting it flags the field present.
 * SerializedSize and WriteTo include it only when flagged, and MergeFrom decodes it into the
 * packet passed in, through SetSoulIndex.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskSoulRank : PacketDistributed {
		#region soulIndex 
		public const int soulIndexFieldNumber = 1;
        	private bool hasSoulIndex;
		
		public bool HasSoulIndex
        	{
            		get { return hasSoulIndex; }
        	}
		
		private int soulIndex_ = 0;
		
        	public int SoulIndex {
			get { return soulIndex_; }
			set { SetSoulIndex(value); }
        	}
        	
        	/// <summary>
        	/// Both the property and MergeFrom route here, keeping hasSoulIndex true whenever
        	/// soulIndex_ has been assigned.
        	/// </summary>
        	public void SetSoulIndex(int value) {
			hasSoulIndex = true;
			soulIndex_ = value;
		}
		#endregion
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// -1 in memoizedSerializedSize means not yet computed. After the first call the cached
		/// value is returned. SoulIndex = 4 gives 2 bytes, and a negative index gives 11.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasSoulIndex) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, SoulIndex);
			}
	      		memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
			if (HasSoulIndex) {
				output.WriteInt32(1, SoulIndex);
			}
		}
	
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskSoulRank _target = (CGAskSoulRank)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
						return _target;
					}
					// Tag 8 is (1 << 3) | 0: field 1 with varint wire type.
					case 8: {
						_target.SoulIndex = input.ReadInt32();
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
