/*
 * Carries a reply with an integer result code and a nested Msg_ItemData for the new equipment, and
 * moves it to and from the protocol buffer wire format. Field 1 is optional, while field 2 is
 * always sized and written as a length-delimited block. SerializedSize caches the sum that WriteTo
 * relies on. MergeFrom reads tags into the instance given as _base until the stream ends.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[global::System.Serializable]
	public class GCEquipSynthesisRet : PacketDistributed 
	{
		#region  ret_code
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
		#region  new_item_data
		public const int newEquipFieldNumber = 2;
		private bool hasNewEquip;
		/// <summary>
		/// Created eagerly, so NewEquip is non-null and can be serialized even when field 2 was
		/// never set.
		/// </summary>
		private Msg_ItemData newEquip_ = new Msg_ItemData();
		
		public bool HasNewEquip
		{
			get { return hasNewEquip; }
		}
		
		public Msg_ItemData NewEquip
		{
			get { return newEquip_; }
			set { SetNewEquip(value); }
		}
		
		public void SetNewEquip(Msg_ItemData value)
		{
			hasNewEquip = true;
			newEquip_ = value;
		}
		#endregion
		
		/// <summary>
		/// Caches the encoded size, with -1 meaning not computed. The setters do not clear it.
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
			{
				int messageSize = NewEquip.SerializedSize();
				// Whether the length takes one or two bytes is decided by the nested size. A
				// 127-byte body costs 1 + 1 + 127 = 129 bytes, while a 128-byte body needs a
				// two-byte length and costs 1 + 2 + 128 = 131.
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
			// Written without checking HasNewEquip, which matches the unconditional block in
			// SerializedSize.
			output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
			output.WriteRawVarint32((uint)NewEquip.SerializedSize());
			NewEquip.WriteTo(output);
		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			// The cast requires _base to be a GCEquipSynthesisRet; the parsed fields land there.
			GCEquipSynthesisRet m = (GCEquipSynthesisRet)_base;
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
						// A new Msg_ItemData is read and then swapped in, so only the last field 2
						// in the input survives.
						Msg_ItemData subBuilder = new Msg_ItemData();
						input.ReadMessage(subBuilder);
						m.NewEquip = subBuilder;
						break;
					}
				}
			}
		}
		
		public override bool IsInitialized()
		{
			// NewEquip is checked only when its flag is set.
			if (HasNewEquip) {
				if (!NewEquip.IsInitialized()) return false;
			}
			return true;
		}
	}
}
