/*
 * Encodes and decodes a message with a single int field 1, which is only sent once SetIsAutoTeam
 * or the IsAutoTeam setter has marked it present. SerializedSize caches its result on the first
 * call, WriteTo computes that cache before writing, and MergeFrom reads until tag 0.
 */
using System;

namespace selnero.message {
	[Serializable]
	//自动组队设置
	public class CGSwitchAutoTeam : PacketDistributed {
		#region 消息结构体
		public const int isAutoTeamFieldNumber = 1;
		private bool hasIsAutoTeam;
		
		public bool HasIsAutoTeam {
			get {  return hasIsAutoTeam; }
		}
		
		private int isAutoTeam_ = (int)0;

		public int IsAutoTeam {
			get { return isAutoTeam_; }
			set { SetIsAutoTeam(value); }
		}
		
		public void SetIsAutoTeam(int value) {
			hasIsAutoTeam = true;
			isAutoTeam_ = value;
		}

		#endregion

		public override int SerializedSize() {
		int size = memoizedSerializedSize;
		if (size != -1)return size;
		size = 0;
		{
			// A set value of 1 costs 2 bytes, a tag byte plus one varint byte, while a negative
			// value is sign-extended to a 10-byte varint.
			size += HasIsAutoTeam ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, IsAutoTeam) : 0;
		}
		memoizedSerializedSize = size;
		return size;

		}
		
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
		int unused = SerializedSize();
		if (HasIsAutoTeam) {
			output.WriteInt32(1, IsAutoTeam);
		}
		

		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		CGSwitchAutoTeam _this = ((CGSwitchAutoTeam) _base);

		while (true) {
		uint tag = input.ReadTag();
		switch (tag) {
		case 0: {
		return _this;
		}
		
		case 8: {
			_this.IsAutoTeam = input.ReadInt32();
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
		

	} // class CGSwitchAutoTeam
} //namespace selnero.message
