/*
 * Holds one optional 32-bit integer, field 1, and encodes or decodes it in protocol buffer form.
 * Setting Type marks the field present, and only then does SerializedSize count it and WriteTo
 * emit it. MergeFrom fills a supplied instance through the same setter.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class CGSetApplyAtk : PacketDistributed {
		public const int typeFieldNumber = 1;
		bool hasType;
		public bool HasType {
			get { return hasType; }
		}
		private int type_ = 0;
		public int Type {
			get { return type_; }
			set { SetType(value); }
		}
		public void SetType(int value) {
			hasType = true;
			type_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasType) {
				size += CodedOutputStream.ComputeInt32Size(1, Type);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasType) {
				output.WriteInt32(1, Type);
			}
		}
		
		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			CGSetApplyAtk __base = (CGSetApplyAtk)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				// Tag 8 is field 1 as a varint ((1 << 3) | 0). Reading it into Type also raises
				// the presence flag.
				case 8:
					__base.Type = input.ReadInt32();
					break;
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}
	
}
