/*
 * Encodes and decodes a reply made of four optional int32 fields: a result code, two star levels
 * and a lucky value. Each field has a has-flag that its setter raises. SerializedSize and WriteTo
 * include a field only when that flag is set, so unset fields take no bytes on the wire. MergeFrom
 * dispatches on varint tags 8, 16, 24 and 32 into the instance given as _base. There are no nested
 * messages to check, so IsInitialized has nothing to reject.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[global::System.Serializable]
	public class GCEquipStarRet : PacketDistributed 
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
		#region  new_star
		/// <summary>
		/// These field numbers match the literals used in SerializedSize and WriteTo and in the tag
		/// cases of MergeFrom. For a varint the tag is the field number shifted left by 3, so field
		/// 2 is read as tag 16. Changing one of these numbers without the others breaks the wire
		/// layout.
		/// </summary>
		public const int starLevelFieldNumber = 2;
		private bool hasStarLevel;
		private int starLevel_ = 0;
		
		public bool HasStarLevel
		{
			get { return hasStarLevel; }
		}
		
		public int StarLevel
		{
			get { return starLevel_; }
			set { SetStarLevel(value); }
		}
		
		public void SetStarLevel(int value)
		{
			// The flag is raised even for 0, so an explicitly set zero is still sent, while a
			// field that was never set is not.
			hasStarLevel = true;
			starLevel_ = value;
		}
		#endregion
		#region  new_plus_star
		public const int weaStarLevelFieldNumber = 3;
		private bool hasWeaStarLevel;
		private int weaStarLevel_ = 0;
		
		public bool HasWeaStarLevel
		{
			get { return hasWeaStarLevel; }
		}
		
		public int WeaStarLevel
		{
			get { return weaStarLevel_; }
			set { SetWeaStarLevel(value); }
		}
		
		public void SetWeaStarLevel(int value)
		{
			hasWeaStarLevel = true;
			weaStarLevel_ = value;
		}
		#endregion
		#region  new_lucky_value
		public const int currentLuckyFieldNumber = 4;
		private bool hasCurrentLucky;
		private int currentLucky_ = 0;
		
		public bool HasCurrentLucky
		{
			get { return hasCurrentLucky; }
		}
		
		public int CurrentLucky
		{
			get { return currentLucky_; }
			set { SetCurrentLucky(value); }
		}
		
		public void SetCurrentLucky(int value)
		{
			hasCurrentLucky = true;
			currentLucky_ = value;
		}
		#endregion
		
		/// <summary>
		/// Holds the cached total, with -1 meaning not yet computed. The setters do not reset it,
		/// so any value changed after the first SerializedSize call leaves the cached number as it
		/// was.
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
			if (HasStarLevel) 
			{
				// The size is one tag byte (enough for fields 1 to 15) plus the varint of the
				// value. For example, a StarLevel of 5 costs 2 bytes and a StarLevel of 300 costs
				// 3.
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, StarLevel);
			}
			if (HasWeaStarLevel) 
			{
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, WeaStarLevel);
			}
			if (HasCurrentLucky) 
			{
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, CurrentLucky);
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
			if (HasStarLevel) 
			{
				output.WriteInt32(2, StarLevel);
			}
			if (HasWeaStarLevel) 
			{
				output.WriteInt32(3, WeaStarLevel);
			}
			if (HasCurrentLucky) 
			{
				output.WriteInt32(4, CurrentLucky);
			}
		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			GCEquipStarRet m = (GCEquipStarRet)_base;
			while (true) 
			{
				uint tag = input.ReadTag();
				switch (tag) 
				{
					// ReadTag returns 0 at the end of input, and only then does the loop return
					// the filled message.
					case 0:
					{
						return m;
					}
					case 8:
					{
						m.RetCode = input.ReadInt32();
						break;
					}
					// 16 is field 2 shifted left by 3, with wire type 0 (varint). Likewise, 24 and
					// 32 below are fields 3 and 4.
					case 16:
					{
						m.StarLevel = input.ReadInt32();
						break;
					}
					case 24:
					{
						m.WeaStarLevel = input.ReadInt32();
						break;
					}
					case 32:
					{
						// A repeated occurrence overwrites the earlier value, so the last one read
						// wins.
						m.CurrentLucky = input.ReadInt32();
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
