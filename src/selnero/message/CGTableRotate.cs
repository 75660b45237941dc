/*
 * Holds one optional 32-bit Index, field 1, and encodes or decodes it as a protocol buffer varint.
 * SetIndex raises the presence flag that SerializedSize and WriteTo test before including the
 * field. MergeFrom assigns through the same setter, so a decoded message reports HasIndex true.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class CGTableRotate : PacketDistributed {
		public const int indexFieldNumber = 1;
		bool hasIndex;
		public bool HasIndex {
			get { return hasIndex; }
		}
		private int index_ = 0;
		public int Index {
			get { return index_; }
			set { SetIndex(value); }
		}
		public void SetIndex(int value) {
			hasIndex = true;
			index_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			// An index of 0 that was set still counts: 1 tag byte plus 1 value byte.
			if (HasIndex) {
				size += CodedOutputStream.ComputeInt32Size(1, Index);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasIndex) {
				output.WriteInt32(1, Index);
			}
		}

		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			CGTableRotate __base = (CGTableRotate)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				case 8:
					__base.Index = input.ReadInt32();
					break;
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}

}
