/*
 * Represents a field-less message. SerializedSize is always 0, WriteTo emits nothing, and
 * MergeFrom consumes tags into the given packet until ReadTag reports end of input with 0.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskTitleList : PacketDistributed {
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;
	      		size = 0;
       			memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
		}
	
		/// <summary>
		/// Returns the cast _base, so a packet of another type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskTitleList _target = (CGAskTitleList)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
						return _target;
					}
				}
			}
		}
		
		public override bool IsInitialized() {
			return true;
		}
	}
	
}
