/*
 * A protocol-buffer message with no fields: its size is always 0, WriteTo writes no bytes, and
 * MergeFrom only consumes tags until ReadTag signals the end of input with 0.
 */
using System;

namespace selnero.message {
	[Serializable]
	//踢出队伍，玩家状态会改变
	public class GCDropTeamRet : PacketDistributed {
		#region 消息结构体
		#endregion

		public override int SerializedSize() {
		int size = memoizedSerializedSize;
		if (size != -1)return size;
		size = 0;
		memoizedSerializedSize = size;
		return size;

		}
		
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
		int unused = SerializedSize();
		

		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		// _base must be a GCDropTeamRet; the cast throws otherwise.
		GCDropTeamRet _this = ((GCDropTeamRet) _base);

		while (true) {
		uint tag = input.ReadTag();
		switch (tag) {
		case 0: {
		return _this;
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
		

	} // class GCDropTeamRet
} //namespace selnero.message
