/*
 * Encodes an optional int32 Pos as protobuf field 1. SetPos flags the field present.
 * SerializedSize and WriteTo emit it only when flagged, and MergeFrom decodes it into the supplied
 * packet through the same setter.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskActiveDefencePos : PacketDistributed {
		#region pos 
		public const int posFieldNumber = 1;
        	private bool hasPos;
		
		public bool HasPos
        	{
            		get { return hasPos; }
        	}
		
		private int pos_ = 0;
		
        	public int Pos {
			get { return pos_; }
			set { SetPos(value); }
        	}
        	
        	/// <summary>
        	/// The property setter and MergeFrom both land here, so a decoded Pos is flagged
        	/// present just like one set in code.
        	/// </summary>
        	public void SetPos(int value) {
			hasPos = true;
			pos_ = value;
		}
		#endregion
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// The first call stores the result in memoizedSerializedSize, and later calls return it
		/// unchanged. Pos = 200 needs a two-byte varint plus one tag byte, giving 3.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasPos) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Pos);
			}
	      		memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
			if (HasPos) {
				output.WriteInt32(1, Pos);
			}
		}
	
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskActiveDefencePos _target = (CGAskActiveDefencePos)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
						return _target;
					}
					// Tag 8 encodes field 1 with varint wire type: (1 << 3) | 0.
					case 8: {
						_target.Pos = input.ReadInt32();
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
