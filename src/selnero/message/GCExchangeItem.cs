/*
 * Encodes and decodes a reply with an optional int32 result code and two optional int64 item ids.
 * Each field has a has-flag that its setter raises, and SerializedSize and WriteTo include only
 * the flagged fields, in number order. MergeFrom dispatches on varint tags 8, 16 and 24 into the
 * instance passed as _base and returns when ReadTag yields 0. With no nested messages,
 * IsInitialized is always true.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[global::System.Serializable]
	public class GCExchangeItem : PacketDistributed 
	{
		#region  result 0:Success ;-1.Illegal requests;-2.no valid equip;-3.no enough coin;-4bag no space
		public const int retCodeFieldNumber = 1;
		private bool hasRetCode;
		private int retCode_ = 0;
		
		public bool HasRetCode
		{
			get { return hasRetCode; }
		}
		
		public int RetCode
		{
			get { return retCode_; }
			set { SetRetCode(value); }
		}
		
		public void SetRetCode(int value)
		{
			hasRetCode = true;
			retCode_ = value;
		}
		#endregion
		#region   equipped item id
		public const int itemIdEquipFieldNumber = 2;
		private bool hasItemIdEquip;
		/// <summary>
		/// The value is stored as a 64-bit varint, so a non-negative id takes up to 9 bytes and a
		/// negative one takes 10.
		/// </summary>
		private long itemIdEquip_ = 0L;
		
		public bool HasItemIdEquip
		{
			get { return hasItemIdEquip; }
		}
		
		public long ItemIdEquip
		{
			get { return itemIdEquip_; }
			set { SetItemIdEquip(value); }
		}
		
		public void SetItemIdEquip(long value)
		{
			hasItemIdEquip = true;
			itemIdEquip_ = value;
		}
		#endregion
		#region  bag item id
		public const int itemIdBagFieldNumber = 3;
		private bool hasItemIdBag;
		private long itemIdBag_ = 0L;
		
		public bool HasItemIdBag
		{
			get { return hasItemIdBag; }
		}
		
		public long ItemIdBag
		{
			get { return itemIdBag_; }
			set { SetItemIdBag(value); }
		}
		
		public void SetItemIdBag(long value)
		{
			hasItemIdBag = true;
			itemIdBag_ = value;
		}
		#endregion
		
		/// <summary>
		/// Holds the total once computed, with -1 meaning not yet computed. Setters leave it as it
		/// is, so the ids should be set before sizing or writing.
		/// </summary>
		private int memoizedSerializedSize = -1;
		public override int SerializedSize()
		{
			int currentSize = memoizedSerializedSize;
			if (currentSize != -1) return currentSize;
			
			currentSize = 0;
			if (HasRetCode) 
			{
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
			}
			if (HasItemIdEquip) 
			{
				// For example, an id of 1 costs 2 bytes (tag and value), and an id of 2^40 costs 1
				// + 6 = 7 bytes.
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, ItemIdEquip);
			}
			if (HasItemIdBag) 
			{
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(3, ItemIdBag);
			}
			memoizedSerializedSize = currentSize;
			return currentSize;
		}

		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			int dummy = SerializedSize();
			if (HasRetCode) 
			{
				output.WriteInt32(1, RetCode);
			}
			// Skipped when the flag is down, so a receiver sees no field 2 rather than a zero.
			if (HasItemIdEquip) 
			{
				output.WriteInt64(2, ItemIdEquip);
			}
			if (HasItemIdBag) 
			{
				output.WriteInt64(3, ItemIdBag);
			}
		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			// Values are written onto the cast _base instead of this.
			GCExchangeItem m = (GCExchangeItem)_base;
			while (true) 
			{
				uint tag = input.ReadTag();
				switch (tag) 
				{
					case 0:
					{
						return m;
					}
					case 8:
					{
						m.RetCode = input.ReadInt32();
						break;
					}
					// 16 and 24 are fields 2 and 3 as varints, and each is read with ReadInt64.
					case 16:
					{
						m.ItemIdEquip = input.ReadInt64();
						break;
					}
					case 24:
					{
						m.ItemIdBag = input.ReadInt64();
						break;
					}
				}
			}
		}
		
		public override bool IsInitialized()
		{
			return true;
		}
	}
}
