/*
 * Carries a reply with an integer result code and a nested Msg_ItemData, in the protocol buffer
 * wire format. SerializedSize computes the total once, counting field 1 only if set and field 2
 * always, and stores it in memoizedSerializedSize. WriteTo emits the fields in number order, with
 * the item preceded by its varint length. MergeFrom reads into the instance given as _base until
 * ReadTag returns 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[global::System.Serializable]
	public class GCEquipWashSaveRet : PacketDistributed 
	{
		#region  Ret_code, 0:succeed; 1:Server error; 2:falied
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
		#region  item data
		public const int itemDataFieldNumber = 2;
		private bool hasItemData;
		/// <summary>
		/// Starts as a new instance, so the getter returns an object even if no item was received.
		/// </summary>
		private Msg_ItemData itemData_ = new Msg_ItemData();
		
		public bool HasItemData
		{
			get { return hasItemData; }
		}
		
		public Msg_ItemData ItemData
		{
			get { return itemData_; }
			set { SetItemData(value); }
		}
		
		public void SetItemData(Msg_ItemData value)
		{
			hasItemData = true;
			itemData_ = value;
		}
		#endregion
		
		/// <summary>
		/// The cached encoded size, where -1 means unknown. It is filled once and not reset by any
		/// setter.
		/// </summary>
		private int memoizedSerializedSize = -1;
		public override int SerializedSize()
		{
			int currentSize = memoizedSerializedSize;
			if (currentSize != -1) return currentSize;
			
			currentSize = 0;
			if (HasRetCode) 
			{
				// A positive code below 128 costs 2 bytes, while a negative code costs 11 because
				// int32 values are sign-extended to ten varint bytes.
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
			}
			{
				int messageSize = ItemData.SerializedSize();
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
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
			output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
			// The prefix is the nested size, which is the number of bytes the following
			// ItemData.WriteTo produces.
			output.WriteRawVarint32((uint)ItemData.SerializedSize());
			ItemData.WriteTo(output);
		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			// The cast demands a GCEquipWashSaveRet; the results are filled into it.
			GCEquipWashSaveRet m = (GCEquipWashSaveRet)_base;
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
					case 18:
					{
						// Replaces, not merges: only the last field 2 in the input is kept.
						Msg_ItemData subBuilder = new Msg_ItemData();
						input.ReadMessage(subBuilder);
						m.ItemData = subBuilder;
						break;
					}
				}
			}
		}
		
		public override bool IsInitialized()
		{
			// The nested check applies only when HasItemData is true.
			if (HasItemData) {
				if (!ItemData.IsInitialized()) return false;
			}
			return true;
		}
	}
}
