/*
 * Describes a field-less message. SerializedSize is always 0 and WriteTo writes no bytes.
 * MergeFrom only loops until ReadTag returns 0 at the end of input, then hands back the packet it
 * was given.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskActiveSoul : PacketDistributed {
		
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
		/// The result is the cast _base, so callers must pass a CGAskActiveSoul instance or the
		/// cast throws.
		/// </summary>
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskActiveSoul _target = (CGAskActiveSoul)_base;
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
