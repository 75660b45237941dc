/*
 * Defines a message with no fields, so its encoded form is empty. SerializedSize reports 0,
 * WriteTo emits nothing, and MergeFrom reads tags into the packet it is given until the
 * end-of-input tag 0.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAddFirstSoul : PacketDistributed {
		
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
		/// Fills and returns _base, not this. The cast means a packet of any other type throws
		/// InvalidCastException.
		/// </summary>
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAddFirstSoul _target = (CGAddFirstSoul)_base;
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
