/*
 * Handles a protocol-buffer message that declares no fields, so its encoded form is zero bytes
 * long. Only the message type can tell it apart from other messages.
 */
using System;

namespace selnero.message {
	[Serializable]
	//刷新周围队伍
	public class CGRefreshAroundTeams : PacketDistributed {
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
		
		/// <summary>
		/// _base must be a CGRefreshAroundTeams or the cast throws; the same object comes back once
		/// tag 0 marks the end of input.
		/// </summary>
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		CGRefreshAroundTeams _this = ((CGRefreshAroundTeams) _base);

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
		

	} // class CGRefreshAroundTeams
} //namespace selnero.message
