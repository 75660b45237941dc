/*
 * Models a request with no fields, so nothing is ever encoded. SerializedSize returns 0, WriteTo
 * emits no bytes, and MergeFrom reads until the end-of-input tag 0 and returns the packet passed
 * in.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskGoToGWGC : PacketDistributed {
		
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
		/// Casts _base to this class; any other packet type makes the cast throw.
		/// </summary>
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskGoToGWGC _target = (CGAskGoToGWGC)_base;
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
