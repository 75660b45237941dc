/*
 * Carries an optional int32 Day as field 1. Setting Day flags it present. SerializedSize and
 * WriteTo include it only then, and MergeFrom decodes it into the supplied packet via the same
 * setter.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskFirstChargeReward : PacketDistributed {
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
        	/// The only point where hasDay turns true. Both the property and MergeFrom call it.
        	/// </summary>
        	public void SetDay(int value) {
			hasDay = true;
			day_ = value;
		}
		#endregion
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// The first result is stored in memoizedSerializedSize (-1 until then) and returned on
		/// later calls. For Day = 30 it is 2 bytes.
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
			CGAskFirstChargeReward _target = (CGAskFirstChargeReward)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
						return _target;
					}
					// Tag 8 is (1 << 3) | 0: field 1, varint wire type.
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
