/*
 * Encodes two optional int32 fields, Type (1) and Index (2). Setters flag each field present.
 * SerializedSize and WriteTo consider only flagged fields, with the size cached after the first
 * call. MergeFrom reads tags into the given packet until the end-of-input tag 0.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskChildReward : PacketDistributed {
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
		
		#region index 
		public const int indexFieldNumber = 2;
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
        	/// Flagging here means an Index of 0 that was set explicitly is still written, unlike
        	/// an Index never set.
        	/// </summary>
        	public void SetIndex(int value) {
			hasIndex = true;
			index_ = value;
		}
		#endregion
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// With Type = 1 and Index = -1 the size is 2 + 11 = 13. A negative int32 is encoded as a
		/// ten-byte varint after its one-byte tag.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasType) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Type);
			}
			if (HasIndex) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Index);
			}
	      		memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		/// <summary>
		/// Field 1 is written before field 2 when both are flagged.
		/// </summary>
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
			if (HasType) {
				output.WriteInt32(1, Type);
			}
			if (HasIndex) {
				output.WriteInt32(2, Index);
			}
		}
	
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskChildReward _target = (CGAskChildReward)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					// ReadTag yields 0 once the input is exhausted, which ends the loop.
					case 0: {
						return _target;
					}
					// Tags 8 and 16 are fields 1 and 2 with varint wire type.
					case 8: {
						_target.Type = input.ReadInt32();
						break;
					}
					case 16: {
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
