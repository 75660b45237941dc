/*
 * Carries a reply made of an integer result code and two nested Msg_StrengthData values, and
 * converts it to and from the protocol buffer wire format. SerializedSize adds up the encoded
 * bytes and caches the total. WriteTo sends field 1 only when its has-flag is set, but it always
 * sends both nested fields with a length prefix in front. MergeFrom reads tags into the instance
 * passed as _base until the stream yields 0. IsInitialized checks only the nested values whose
 * flags are set.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[global::System.Serializable]
	public class GCEquipInheritRet : PacketDistributed 
	{
		#region  Ret_code
		public const int retCodeFieldNumber = 1;
		/// <summary>
		/// Only SetRetCode raises this flag, and both the property setter and MergeFrom go through
		/// it. While it is false, field 1 adds no bytes and is not written, so a zero that was
		/// never assigned does not go on the wire.
		/// </summary>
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
		#region  Strength_Data_Origin
		public const int strengthDataOriginFieldNumber = 2;
		private bool hasStrengthDataOrigin;
		/// <summary>
		/// Built up front, so the getter returns a usable object even when no field 2 was ever set
		/// or parsed. The has-flag still stays false until a setter runs.
		/// </summary>
		private Msg_StrengthData strengthDataOrigin_ = new Msg_StrengthData();
		
		public bool HasStrengthDataOrigin
		{
			get { return hasStrengthDataOrigin; }
		}
		
		public Msg_StrengthData StrengthDataOrigin
		{
			get { return strengthDataOrigin_; }
			set { SetStrengthDataOrigin(value); }
		}
		
		public void SetStrengthDataOrigin(Msg_StrengthData value)
		{
			hasStrengthDataOrigin = true;
			strengthDataOrigin_ = value;
		}
		#endregion
		#region  Strength_Data_Target
		public const int strengthDataTargetFieldNumber = 3;
		private bool hasStrengthDataTarget;
		private Msg_StrengthData strengthDataTarget_ = new Msg_StrengthData();
		
		public bool HasStrengthDataTarget
		{
			get { return hasStrengthDataTarget; }
		}
		
		public Msg_StrengthData StrengthDataTarget
		{
			get { return strengthDataTarget_; }
			set { SetStrengthDataTarget(value); }
		}
		
		public void SetStrengthDataTarget(Msg_StrengthData value)
		{
			hasStrengthDataTarget = true;
			strengthDataTarget_ = value;
		}
		#endregion
		
		/// <summary>
		/// A value of -1 means the size has not been computed yet. Once a size is stored it is
		/// returned unchanged, and no setter resets it, so every field is expected to hold its
		/// final value before the first call.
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
				int messageSize = StrengthDataOrigin.SerializedSize();
				// The size is a tag byte for field 2, plus the varint length, plus the body. For
				// example, a 130-byte nested message costs 1 + 2 + 130 = 133 bytes, because the
				// length 130 needs two varint bytes.
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
			}
			{
				int messageSize = StrengthDataTarget.SerializedSize();
				currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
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
			// Both nested messages are written whether or not their has-flags are set, which
			// matches the unconditional blocks in SerializedSize. An unset one goes out as
			// whatever its default instance serializes to.
			output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
			output.WriteRawVarint32((uint)StrengthDataOrigin.SerializedSize());
			StrengthDataOrigin.WriteTo(output);
			output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
			output.WriteRawVarint32((uint)StrengthDataTarget.SerializedSize());
			StrengthDataTarget.WriteTo(output);
		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
		{
			// Parsed values are stored into the cast _base, not into this. A _base of another
			// PacketDistributed type makes the cast throw InvalidCastException.
			GCEquipInheritRet m = (GCEquipInheritRet)_base;
			while (true) 
			{
				uint tag = input.ReadTag();
				switch (tag) 
				{
					// ReadTag yields 0 at the end of input, which is the only way this loop
					// returns.
					case 0:
					{
						return m;
					}
					// A tag is the field number shifted left by 3, OR'd with the wire type. So 8
					// is field 1 as a varint, and 18 and 26 are fields 2 and 3 as length-delimited
					// data.
					case 8:
					{
						m.RetCode = input.ReadInt32();
						break;
					}
					case 18:
					{
						// A fresh instance is parsed and then replaces the current value. If field
						// 2 appears twice, only the last occurrence is kept; the two are not
						// merged.
						Msg_StrengthData subBuilder = new Msg_StrengthData();
						input.ReadMessage(subBuilder);
						m.StrengthDataOrigin = subBuilder;
						break;
					}
					case 26:
					{
						Msg_StrengthData subBuilder = new Msg_StrengthData();
						input.ReadMessage(subBuilder);
						m.StrengthDataTarget = subBuilder;
						break;
					}
				}
			}
		}
		
		public override bool IsInitialized()
		{
			// A nested value whose has-flag is false is not checked, so an untouched default
			// instance cannot make this return false.
			if (HasStrengthDataOrigin) {
				if (!StrengthDataOrigin.IsInitialized()) return false;
			}
			if (HasStrengthDataTarget) {
				if (!StrengthDataTarget.IsInitialized()) return false;
			}
			return true;
		}
	}
}
