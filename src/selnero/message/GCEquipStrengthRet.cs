/*
 * Encodes and decodes a reply with a result code, one nested Msg_StrengthData, and two further
 * int32 fields numbered 3 and 4. The int32 fields are written only when their has-flags are set.
 * The nested message is always written as field 2 with a varint length prefix. SerializedSize
 * caches its sum in memoizedSerializedSize, and WriteTo emits fields in ascending number order.
 * MergeFrom fills the instance passed as _base until ReadTag yields 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[global::System.Serializable]
	public class GCEquipStrengthRet : PacketDistributed 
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
		#region  strength data
		public const int strengthDataFieldNumber = 2;
		private bool hasStrengthData;
		/// <summary>
		/// Built up front, so StrengthData is never null unless a caller assigns null. Reading it
		/// does not raise the has-flag.
		/// </summary>
		private Msg_StrengthData strengthData_ = new Msg_StrengthData();
		
		public bool HasStrengthData
		{
			get { return hasStrengthData; }
		}
		
		public Msg_StrengthData StrengthData
		{
			get { return strengthData_; }
			set { SetStrengthData(value); }
		}
		
		public void SetStrengthData(Msg_StrengthData value)
		{
			hasStrengthData = true;
			strengthData_ = value;
		}
		#endregion
		#region  是否暴击
		public const int critRateFieldNumber = 3;
		private bool hasCritRate;
		private int critRate_ = 0;
		
		public bool HasCritRate
		{
			get { return hasCritRate; }
		}
		
		public int CritRate
		{
			get { return critRate_; }
			set { SetCritRate(value); }
		}
		
		public void SetCritRate(int value)
		{
			hasCritRate = true;
			critRate_ = value;
		}
		#endregion
		#region  暴击的倍数
		public const int critCoutFieldNumber = 4;
		private bool hasCritCout;
		private int critCout_ = 0;
		
		public bool HasCritCout
		{
			get { return hasCritCout; }
		}
		
		public int CritCout
		{
			get { return critCout_; }
			set { SetCritCout(value); }
		}
		
		public void SetCritCout(int value)
		{
			hasCritCout = true;
			critCout_ = value;
		}
		#endregion
		
		/// <summary>
		/// Holds the cached total, with -1 meaning not yet computed. None of the four setters reset
		/// it, so fields are expected to be final before the first size or write call.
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
				int messageSize = StrengthData.SerializedSize();
				// An empty nested body of size 0 still costs 2 bytes: one tag byte and a one-byte
				// length of 0.
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
			}
			if (HasCritRate) 
			{
				// An explicitly set 0 costs 2 bytes, while an unset field costs nothing.
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, CritRate);
			}
			if (HasCritCout) 
			{
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, CritCout);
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
			// Field 2 is written between the optional fields 1 and 3, so the output stays in
			// field-number order whichever flags are set.
			output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
			output.WriteRawVarint32((uint)StrengthData.SerializedSize());
			StrengthData.WriteTo(output);
			if (HasCritRate) 
			{
				output.WriteInt32(3, CritRate);
			}
			if (HasCritCout) 
			{
				output.WriteInt32(4, CritCout);
			}
		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			// Values are written into the cast _base rather than into this. The cast fails with
			// InvalidCastException if _base is a different message type.
			GCEquipStrengthRet m = (GCEquipStrengthRet)_base;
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
						// Each occurrence of field 2 builds a new instance that replaces the
						// previous one, so nested fields are not merged across occurrences.
						Msg_StrengthData subBuilder = new Msg_StrengthData();
						input.ReadMessage(subBuilder);
						m.StrengthData = subBuilder;
						break;
					}
					// 24 and 32 are fields 3 and 4 encoded as varints (field shifted left by 3,
					// OR'd with 0).
					case 24:
					{
						m.CritRate = input.ReadInt32();
						break;
					}
					case 32:
					{
						m.CritCout = input.ReadInt32();
						break;
					}
				}
			}
		}
		
		public override bool IsInitialized()
		{
			// A nested message that was never set is skipped here, so the result depends only on
			// StrengthData values that were actually assigned.
			if (HasStrengthData) {
				if (!StrengthData.IsInitialized()) return false;
			}
			return true;
		}
	}
}
