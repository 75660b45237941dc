/*
 * Carries a reply with two optional int32 fields, a result code and XianYuanCost, and converts it
 * to and from the protocol buffer wire format. Each setter raises its field's has-flag, and only
 * flagged fields count toward SerializedSize or are written by WriteTo. MergeFrom reads tags 8 and
 * 16 into the instance given as _base until ReadTag returns 0. IsInitialized returns true
 * unconditionally.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[global::System.Serializable]
	public class GCExchangeTreasureRet : PacketDistributed 
	{
		#region  Ret_code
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
		#region  cost xian yuan
		public const int xianYuanCostFieldNumber = 2;
		private bool hasXianYuanCost;
		/// <summary>
		/// Only read or written through SetXianYuanCost and the XianYuanCost property, so it stays
		/// paired with its has-flag.
		/// </summary>
		private int xianYuanCost_ = 0;
		
		public bool HasXianYuanCost
		{
			get { return hasXianYuanCost; }
		}
		
		public int XianYuanCost
		{
			get { return xianYuanCost_; }
			set { SetXianYuanCost(value); }
		}
		
		public void SetXianYuanCost(int value)
		{
			hasXianYuanCost = true;
			xianYuanCost_ = value;
		}
		#endregion
		
		/// <summary>
		/// Cached total, with -1 meaning not computed. Neither setter resets it.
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
			if (HasXianYuanCost) 
			{
				// For example, an XianYuanCost of 200 costs 1 tag byte plus 2 varint bytes, for 3
				// bytes in total.
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, XianYuanCost);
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
			if (HasXianYuanCost) 
			{
				output.WriteInt32(2, XianYuanCost);
			}
		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			// The cast requires a GCExchangeTreasureRet; the parsed values are placed on it.
			GCExchangeTreasureRet m = (GCExchangeTreasureRet)_base;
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
					// 16 is field 2 with wire type 0. If it appears again, the later value
					// overwrites the earlier one.
					case 16:
					{
						m.XianYuanCost = input.ReadInt32();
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
