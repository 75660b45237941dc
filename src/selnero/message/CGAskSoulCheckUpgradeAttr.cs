/*
 * Carries an optional int32, Accept, as protobuf field 1. Setting Accept flags it present.
 * SerializedSize and WriteTo emit it only when flagged, and MergeFrom decodes it into the supplied
 * packet through SetAccept.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskSoulCheckUpgradeAttr : PacketDistributed {
		#region accept 
		public const int acceptFieldNumber = 1;
        	private bool hasAccept;
		
		public bool HasAccept
        	{
            		get { return hasAccept; }
        	}
		
		private int accept_ = 0;
		
        	public int Accept {
			get { return accept_; }
			set { SetAccept(value); }
        	}
        	
        	/// <summary>
        	/// The property setter and MergeFrom both call this, so hasAccept is true whenever
        	/// accept_ was assigned through either path.
        	/// </summary>
        	public void SetAccept(int value) {
			hasAccept = true;
			accept_ = value;
		}
		#endregion
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// Stored in memoizedSerializedSize after the first computation and returned directly
		/// afterwards. Accept = 1 yields 2 bytes: tag plus one-byte varint.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasAccept) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Accept);
			}
	      		memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
			if (HasAccept) {
				output.WriteInt32(1, Accept);
			}
		}
	
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskSoulCheckUpgradeAttr _target = (CGAskSoulCheckUpgradeAttr)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
						return _target;
					}
					// Tag 8, that is (1 << 3) | 0, identifies field 1 encoded as a varint.
					case 8: {
						_target.Accept = input.ReadInt32();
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
