/*
 * Carries one optional int32, Stage, as field 1. Setting Stage flags it present. SerializedSize
 * and WriteTo handle the field only when flagged, and MergeFrom restores it into the supplied
 * packet through SetStage.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskRewardNow : PacketDistributed {
		#region stage 
		public const int stageFieldNumber = 1;
        	private bool hasStage;
		
		public bool HasStage
        	{
            		get { return hasStage; }
        	}
		
		private int stage_ = 0;
		
        	public int Stage {
			get { return stage_; }
			set { SetStage(value); }
        	}
        	
        	/// <summary>
        	/// Both the Stage setter and MergeFrom end here, so a decoded stage is flagged just
        	/// like one assigned in code.
        	/// </summary>
        	public void SetStage(int value) {
			hasStage = true;
			stage_ = value;
		}
		#endregion
		
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// Cached after the first call in memoizedSerializedSize, with -1 meaning not yet computed.
		/// Stage = 3 costs 2 bytes.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasStage) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Stage);
			}
	      		memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
			if (HasStage) {
				output.WriteInt32(1, Stage);
			}
		}
	
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskRewardNow _target = (CGAskRewardNow)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
					case 0: {
						return _target;
					}
					// Tag 8 means field 1 with varint wire type: (1 << 3) | 0.
					case 8: {
						_target.Stage = input.ReadInt32();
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
