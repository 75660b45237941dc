/*
 * Encodes an optional int32 Index as field 1. SetIndex marks it present. SerializedSize and
 * WriteTo include it only then, and MergeFrom reads it back into the packet passed in via the same
 * setter.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskSignInReward : PacketDistributed {
		#region index 
		public const int indexFieldNumber = 1;
        	private bool hasIndex;
		
		public bool HasIndex
        	{
            		get { return hasIndex; }
        	}
		
		private int index_ = 0;
		
        	public int Index {
			get { return index_; }
			set { SetIndex(value); }
        	}
        	
        	/// <summary>
        	/// Once set, hasIndex stays true, so an explicit Index of 0 is still written.
        	/// </summary>
        	public void SetIndex(int value) {
			hasIndex = true;
			index_ = value;
		}
		#endregion
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// Computed on the first call and cached, with -1 meaning not yet computed. Index = 7 gives
		/// 2 bytes, and Index = -1 gives 11.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasIndex) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Index);
			}
	      		memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
			if (HasIndex) {
				output.WriteInt32(1, Index);
			}
		}
	
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskSignInReward _target = (CGAskSignInReward)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
						return _target;
					}
					// Tag 8 is field 1 with varint wire type 0.
					case 8: {
						_target.Index = input.ReadInt32();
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
