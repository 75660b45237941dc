/*
 * Handles an empty protocol-buffer message with no fields. SerializedSize caches and returns 0 and
 * WriteTo emits nothing. MergeFrom only reads tags, storing nothing, until ReadTag returns 0 at
 * the end of input.
 */
using System;

namespace selnero.message {
	[Serializable]
	//刷新周围玩家
	public class CGRefreshAroundPlayers : PacketDistributed {
		#region 消息结构体
		#endregion

		public override int SerializedSize() {
		// memoizedSerializedSize starts at -1 to mark the size as not yet computed; the first call
		// replaces it with 0, and later calls return that at once.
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
		CGRefreshAroundPlayers _this = ((CGRefreshAroundPlayers) _base);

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
		

	} // class CGRefreshAroundPlayers
} //namespace selnero.message
