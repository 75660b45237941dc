/*
 * Encodes a request with four optional int32 fields: SrcSoulIndex (1), DesSoulIndex (2), SrcPos
 * (3) and DesPos (4). Each setter raises its presence flag. SerializedSize and WriteTo handle only
 * flagged fields, in field-number order. MergeFrom maps each tag back to its setter on the packet
 * passed in.
 */
namespace selnero.message {
	[System.Serializable]
	public class CGAskChangeSoulPos : PacketDistributed {
		#region srcSoulIndex 
		public const int srcSoulIndexFieldNumber = 1;
        	private bool hasSrcSoulIndex;
		
		public bool HasSrcSoulIndex
        	{
            		get { return hasSrcSoulIndex; }
        	}
		
		private int srcSoulIndex_ = 0;
		
        	public int SrcSoulIndex {
			get { return srcSoulIndex_; }
			set { SetSrcSoulIndex(value); }
        	}
        	
        	/// <summary>
        	/// Presence flags are only ever set, never cleared, in this class. A field left unset
        	/// is absent from the encoding rather than sent as 0.
        	/// </summary>
        	public void SetSrcSoulIndex(int value) {
			hasSrcSoulIndex = true;
			srcSoulIndex_ = value;
		}
		#endregion
		
		#region desSoulIndex 
		public const int desSoulIndexFieldNumber = 2;
        	private bool hasDesSoulIndex;
		
		public bool HasDesSoulIndex
        	{
            		get { return hasDesSoulIndex; }
        	}
		
		private int desSoulIndex_ = 0;
		
        	public int DesSoulIndex {
			get { return desSoulIndex_; }
			set { SetDesSoulIndex(value); }
        	}
        	
        	public void SetDesSoulIndex(int value) {
			hasDesSoulIndex = true;
			desSoulIndex_ = value;
		}
		#endregion
		
		#region srcPos 
		public const int srcPosFieldNumber = 3;
        	private bool hasSrcPos;
		
		public bool HasSrcPos
        	{
            		get { return hasSrcPos; }
        	}
		
		private int srcPos_ = 0;
		
        	public int SrcPos {
			get { return srcPos_; }
			set { SetSrcPos(value); }
        	}
        	
        	public void SetSrcPos(int value) {
			hasSrcPos = true;
			srcPos_ = value;
		}
		#endregion
		
		#region desPos 
		public const int desPosFieldNumber = 4;
        	private bool hasDesPos;
		
		public bool HasDesPos
        	{
            		get { return hasDesPos; }
        	}
		
		private int desPos_ = 0;
		
        	public int DesPos {
			get { return desPos_; }
			set { SetDesPos(value); }
        	}
        	
        	public void SetDesPos(int value) {
			hasDesPos = true;
			desPos_ = value;
		}
		#endregion
		
		/// <summary>
		/// -1 marks the size as not yet computed. A computed size is never negative, so the
		/// sentinel cannot collide with a real value.
		/// </summary>
		private int memoizedSerializedSize = -1;
	
		#region SerializedSize & WriteTo
		/// <summary>
		/// Sums the sizes of flagged fields only. For example, SrcSoulIndex = 2 and DesPos = 300
		/// give 2 + 3 = 5 bytes, because 300 needs a two-byte varint.
		/// </summary>
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasSrcSoulIndex) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, SrcSoulIndex);
			}
			if (HasDesSoulIndex) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, DesSoulIndex);
			}
			if (HasSrcPos) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, SrcPos);
			}
			if (HasDesPos) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, DesPos);
			}
	      		memoizedSerializedSize = size;
			return size;
		}
		#endregion
	

		/// <summary>
		/// Emits fields in ascending field-number order. The decoding switch does not depend on
		/// that order.
		/// </summary>
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int _size = SerializedSize();
			if (HasSrcSoulIndex) {
				output.WriteInt32(1, SrcSoulIndex);
			}
			if (HasDesSoulIndex) {
				output.WriteInt32(2, DesSoulIndex);
			}
			if (HasSrcPos) {
				output.WriteInt32(3, SrcPos);
			}
			if (HasDesPos) {
				output.WriteInt32(4, DesPos);
			}
		}
	
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			CGAskChangeSoulPos _target = (CGAskChangeSoulPos)_base;
			while (true) {
				uint tag = input.ReadTag();
				// Each tag is the field number shifted left 3 with wire type 0, so 8, 16, 24 and
				// 32 select fields 1 to 4.
				switch (tag) {
					case 0: {
						return _target;
					}
					case 8: {
						_target.SrcSoulIndex = input.ReadInt32();
						break;
					}
					case 16: {
						_target.DesSoulIndex = input.ReadInt32();
						break;
					}
					case 24: {
						_target.SrcPos = input.ReadInt32();
						break;
					}
					case 32: {
						_target.DesPos = input.ReadInt32();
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
