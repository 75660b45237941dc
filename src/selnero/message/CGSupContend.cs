/*
 * Holds three optional fields: a 32-bit Manorid as field 1, a 64-bit GangId as field 2 and a
 * 32-bit SupNum as field 3, all encoded as protocol buffer varints. Each setter records its value
 * and a presence flag. SerializedSize adds up the present fields once and caches the total, and
 * WriteTo emits them in field order. MergeFrom decodes a stream into a supplied instance.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class CGSupContend : PacketDistributed {
		public const int manoridFieldNumber = 1;
		bool hasManorid;
		public bool HasManorid {
			get { return hasManorid; }
		}
		private int manorid_ = 0;
		public int Manorid {
			get { return manorid_; }
			set { SetManorid(value); }
		}
		public void SetManorid(int value) {
			hasManorid = true;
			manorid_ = value;
		}
		public const int gangIdFieldNumber = 2;
		bool hasGangId;
		public bool HasGangId {
			get { return hasGangId; }
		}
		private long gangId_ = 0L;
		public long GangId {
			get { return gangId_; }
			set { SetGangId(value); }
		}
		public void SetGangId(long value) {
			hasGangId = true;
			gangId_ = value;
		}
		public const int supNumFieldNumber = 3;
		bool hasSupNum;
		public bool HasSupNum {
			get { return hasSupNum; }
		}
		private int supNum_ = 0;
		public int SupNum {
			get { return supNum_; }
			set { SetSupNum(value); }
		}
		public void SetSupNum(int value) {
			hasSupNum = true;
			supNum_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasManorid) {
				size += CodedOutputStream.ComputeInt32Size(1, Manorid);
			}
			// GangId uses the 64-bit size rule: 300 takes a 2-byte varint plus 1 tag byte, 3 in
			// all.
			if (HasGangId) {
				size += CodedOutputStream.ComputeInt64Size(2, GangId);
			}
			if (HasSupNum) {
				size += CodedOutputStream.ComputeInt32Size(3, SupNum);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasManorid) {
				output.WriteInt32(1, Manorid);
			}
			if (HasGangId) {
				output.WriteInt64(2, GangId);
			}
			if (HasSupNum) {
				output.WriteInt32(3, SupNum);
			}
		}
		
		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			// Decoded values go into the instance passed as _base, and that instance is returned,
			// not this. The cast throws InvalidCastException if _base is another message type.
			CGSupContend __base = (CGSupContend)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				case 8:
					__base.Manorid = input.ReadInt32();
					break;
				case 16:
					__base.GangId = input.ReadInt64();
					break;
				case 24:
					__base.SupNum = input.ReadInt32();
					break;
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}
	
}
