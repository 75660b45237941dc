/*
 * Holds two optional 32-bit integers, PlayerId as field 1 and Index as field 2, with protocol
 * buffer encoding and decoding. Each setter raises a presence flag for its field. SerializedSize
 * sums only present fields and caches the total, and WriteTo writes them in field order. MergeFrom
 * reads tags into the instance passed as _base until the stream yields tag 0.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class CGSetWinGangMember : PacketDistributed {
		public const int playerIdFieldNumber = 1;
		bool hasPlayerId;
		public bool HasPlayerId {
			get { return hasPlayerId; }
		}
		private int playerId_ = 0;
		public int PlayerId {
			get { return playerId_; }
			set { SetPlayerId(value); }
		}
		public void SetPlayerId(int value) {
			hasPlayerId = true;
			playerId_ = value;
		}
		public const int indexFieldNumber = 2;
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
			if (HasPlayerId) {
				size += CodedOutputStream.ComputeInt32Size(1, PlayerId);
			}
			// With PlayerId 7 and Index 2 both set, each field costs 1 tag byte plus 1 value byte,
			// giving 4.
			if (HasIndex) {
				size += CodedOutputStream.ComputeInt32Size(2, Index);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasPlayerId) {
				output.WriteInt32(1, PlayerId);
			}
			if (HasIndex) {
				output.WriteInt32(2, Index);
			}
		}
		
		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			CGSetWinGangMember __base = (CGSetWinGangMember)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				case 8:
					__base.PlayerId = input.ReadInt32();
					break;
				// Tag 16 is field 2 as a varint (2 << 3).
				case 16:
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
