/*
 * Encodes and decodes a message with a single int field 1, guarded by HasIsEnterSence so that an
 * untouched field is left off the wire entirely. The size is computed once into
 * memoizedSerializedSize, and WriteTo triggers that before writing.
 */
using System;

namespace selnero.message {
	[Serializable]
	//同意进入场景
	public class CGVoteEnterSence : PacketDistributed {
		#region 消息结构体
		public const int isEnterSenceFieldNumber = 1;
		private bool hasIsEnterSence;
		
		public bool HasIsEnterSence {
			get {  return hasIsEnterSence; }
		}
		
		private int isEnterSence_ = (int)0;

		public int IsEnterSence {
			get { return isEnterSence_; }
			set { SetIsEnterSence(value); }
		}
		
		public void SetIsEnterSence(int value) {
			hasIsEnterSence = true;
			isEnterSence_ = value;
		}

		#endregion

		public override int SerializedSize() {
		int size = memoizedSerializedSize;
		if (size != -1)return size;
		size = 0;
		{
			size += HasIsEnterSence ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, IsEnterSence) : 0;
		}
		memoizedSerializedSize = size;
		return size;

		}
		
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
		int unused = SerializedSize();
		if (HasIsEnterSence) {
			output.WriteInt32(1, IsEnterSence);
		}
		

		}
		
		/// <summary>
		/// Decodes into the given instance. Tag 8 (field 1, varint) sets IsEnterSence through its
		/// setter, which also raises the Has flag, and tag 0 at the end of input returns that
		/// instance.
		/// </summary>
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		CGVoteEnterSence _this = ((CGVoteEnterSence) _base);

		while (true) {
		uint tag = input.ReadTag();
		switch (tag) {
		case 0: {
		return _this;
		}
		
		case 8: {
			_this.IsEnterSence = input.ReadInt32();
			break;
		}

		default: {
		break;
		}
		}
		}
		}
		
		public override bool IsInitialized() {
		return true;
		}
		
		int memoizedSerializedSize = -1;
		

	} // class CGVoteEnterSence
} //namespace selnero.message
