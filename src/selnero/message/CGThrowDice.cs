/*
 * Defines a message with no fields. SerializedSize is always 0 and WriteTo writes no bytes.
 * MergeFrom reads tags from the stream until it gets tag 0, then returns the supplied instance
 * unchanged. IsInitialized has nothing to check and returns true.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class CGThrowDice : PacketDistributed {
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
		}
		
		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			CGThrowDice __base = (CGThrowDice)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}
	
}
