/*
 * Represents a message with no fields, so its encoded body is empty. SerializedSize computes and
 * caches 0, and WriteTo emits nothing. MergeFrom consumes tags until the stream gives tag 0, then
 * returns the instance passed in. IsInitialized returns true, since no field can be missing.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class CGWefareRewardInfo : PacketDistributed {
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
			CGWefareRewardInfo __base = (CGWefareRewardInfo)_base;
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
