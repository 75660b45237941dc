/*
 * Encodes and decodes a reply with three optional scalar fields: an int32 result code, an int64
 * TreasureGuid and an int32 Pos. Every field carries a has-flag that its setter raises.
 * SerializedSize and WriteTo skip any field whose flag is down. MergeFrom maps varint tags 8, 16
 * and 24 to fields 1 to 3 of the instance passed as _base and stops when ReadTag returns 0.
 * IsInitialized returns true unconditionally.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[global::System.Serializable]
	public class GCEquipTreasure : PacketDistributed 
	{
		#region  Ret_code,0:Success;1.server error;2.Legacy task;-1.Player Error;-2.Parameter error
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
		#region  treasure id
		public const int treasureGuidFieldNumber = 2;
		private bool hasTreasureGuid;
		/// <summary>
		/// Encoded as a plain int64 varint. A non-negative value takes 1 to 9 bytes, and any
		/// negative value takes 10.
		/// </summary>
		private long treasureGuid_ = 0L;
		
		public bool HasTreasureGuid
		{
			get { return hasTreasureGuid; }
		}
		
		public long TreasureGuid
		{
			get { return treasureGuid_; }
			set { SetTreasureGuid(value); }
		}
		
		public void SetTreasureGuid(long value)
		{
			hasTreasureGuid = true;
			treasureGuid_ = value;
		}
		#endregion
		#region  index of sockets
		public const int posFieldNumber = 3;
		private bool hasPos;
		private int pos_ = 0;
		
		public bool HasPos
		{
			get { return hasPos; }
		}
		
		public int Pos
		{
			get { return pos_; }
			set { SetPos(value); }
		}
		
		public void SetPos(int value)
		{
			hasPos = true;
			pos_ = value;
		}
		#endregion
		
		/// <summary>
		/// The cached total, with -1 meaning not computed. No setter resets it, so all fields
		/// should be set before the first call.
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
			if (HasTreasureGuid) 
			{
				// For example, a TreasureGuid of 1000 costs 1 tag byte plus 2 varint bytes, for 3
				// bytes in total.
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, TreasureGuid);
			}
			if (HasPos) 
			{
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, Pos);
			}
			memoizedSerializedSize = currentSize;
			return currentSize;
		}

		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
		{
			// Fills the size cache before any field is written.
			int dummy = SerializedSize();
			if (HasRetCode) 
			{
				output.WriteInt32(1, RetCode);
			}
			if (HasTreasureGuid) 
			{
				output.WriteInt64(2, TreasureGuid);
			}
			if (HasPos) 
			{
				output.WriteInt32(3, Pos);
			}
		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			// Results go into the cast _base, which has to be a GCEquipTreasure.
			GCEquipTreasure m = (GCEquipTreasure)_base;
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
					case 16:
					{
						// 16 is field 2 with wire type 0. ReadInt64 reads the whole 64-bit varint.
						m.TreasureGuid = input.ReadInt64();
						break;
					}
					case 24:
					{
						// A repeated Pos overwrites the earlier one, so the last value read wins.
						m.Pos = input.ReadInt32();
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
