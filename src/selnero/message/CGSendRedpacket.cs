/*
 * Carries four optional numeric fields, numbered 1 to 4; field 2 is 64-bit and the others are
 * 32-bit. Each setter stores its value and raises the matching presence flag. SerializedSize
 * counts only the fields that were set and WriteTo writes them in field-number order. MergeFrom
 * decodes tags from a stream into a supplied instance until the stream reports tag 0.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class CGSendRedpacket : PacketDistributed {
		public const int packettypeFieldNumber = 1;
		bool hasPackettype;
		public bool HasPackettype {
			get { return hasPackettype; }
		}
		private int packettype_ = 0;
		public int Packettype {
			get { return packettype_; }
			set { SetPackettype(value); }
		}
		public void SetPackettype(int value) {
			hasPackettype = true;
			packettype_ = value;
		}
		public const int moneyFieldNumber = 2;
		bool hasMoney;
		public bool HasMoney {
			get { return hasMoney; }
		}
		private long money_ = 0L;
		public long Money {
			get { return money_; }
			set { SetMoney(value); }
		}
		/// <summary>
		/// Setting Money to 0 still marks it present, so it is then written. As a 64-bit field its
		/// varint can reach 10 bytes.
		/// </summary>
		public void SetMoney(long value) {
			hasMoney = true;
			money_ = value;
		}
		public const int moneytypeFieldNumber = 3;
		bool hasMoneytype;
		public bool HasMoneytype {
			get { return hasMoneytype; }
		}
		private int moneytype_ = 0;
		public int Moneytype {
			get { return moneytype_; }
			set { SetMoneytype(value); }
		}
		public void SetMoneytype(int value) {
			hasMoneytype = true;
			moneytype_ = value;
		}
		public const int splitnumFieldNumber = 4;
		bool hasSplitnum;
		public bool HasSplitnum {
			get { return hasSplitnum; }
		}
		private int splitnum_ = 0;
		public int Splitnum {
			get { return splitnum_; }
			set { SetSplitnum(value); }
		}
		public void SetSplitnum(int value) {
			hasSplitnum = true;
			splitnum_ = value;
		}
		/// <summary>
		/// -1 marks the size as not yet computed. After the first SerializedSize call, the stored
		/// total is returned as is.
		/// </summary>
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasPackettype) {
				// A value of 5 takes 1 tag byte plus 1 varint byte, 2 in all. A negative int32 is
				// sign-extended to a 10-byte varint, 11 in all.
				size += CodedOutputStream.ComputeInt32Size(1, Packettype);
			}
			if (HasMoney) {
				size += CodedOutputStream.ComputeInt64Size(2, Money);
			}
			if (HasMoneytype) {
				size += CodedOutputStream.ComputeInt32Size(3, Moneytype);
			}
			if (HasSplitnum) {
				size += CodedOutputStream.ComputeInt32Size(4, Splitnum);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasPackettype) {
				output.WriteInt32(1, Packettype);
			}
			if (HasMoney) {
				output.WriteInt64(2, Money);
			}
			if (HasMoneytype) {
				output.WriteInt32(3, Moneytype);
			}
			if (HasSplitnum) {
				output.WriteInt32(4, Splitnum);
			}
		}

		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			CGSendRedpacket __base = (CGSendRedpacket)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				// Each tag is the field number shifted left by 3 with wire type 0 (varint), so 8,
				// 16, 24 and 32 are fields 1 to 4.
				case 8:
					__base.Packettype = input.ReadInt32();
					// break leaves only the switch, so the loop goes on to read the next tag. If a
					// tag repeats, its later value overwrites the earlier one.
					break;
				case 16:
					__base.Money = input.ReadInt64();
					break;
				case 24:
					__base.Moneytype = input.ReadInt32();
					break;
				case 32:
					__base.Splitnum = input.ReadInt32();
					break;
				}
			}
		}
		/// <summary>
		/// No field is required, so this reports true whatever has been set.
		/// </summary>
		public override bool IsInitialized() {
			return true;
		}
	}

}
