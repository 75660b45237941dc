/*
 * Carries one optional int32, Day, as protobuf field 1. Setting Day marks it present.
 * SerializedSize and WriteTo include the field only while it is present, and MergeFrom decodes it
 * back into the packet passed in.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskAccumulateReward : PacketDistributed {
		#region days
		public const int dayFieldNumber = 1;
        	private bool hasDay;
		
		public bool HasDay
        	{
            		get { return hasDay; }
        	}
		
		private int day_ = 0;
		
        	public int Day {
			get { return day_; }
			set { SetDay(value); }
        	}
        	
        	/// <summary>
        	/// Both the Day setter and MergeFrom route through here, and nothing shown clears
        	/// hasDay once it is set.
        	/// </summary>
        	public void SetDay(int value) {
			hasDay = true;
			day_ = value;
		}
		#endregion
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// Computed once, then returned from memoizedSerializedSize, where -1 means not yet
		/// computed. For Day = 5 the result is 2 bytes: one tag byte and one varint byte.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasDay) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Day);
			}
	      		memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
			if (HasDay) {
				output.WriteInt32(1, Day);
			}
		}
	
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskAccumulateReward _target = (CGAskAccumulateReward)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
						return _target;
					}
					// Tag 8 is field 1 with varint wire type 0, that is (1 << 3) | 0.
					case 8: {
						_target.Day = input.ReadInt32();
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
