/*
 * Encodes and decodes a two-field protocol-buffer message: an Enum_InviteType as field 1 and a
 * long as field 2. Each setter raises its Has flag, and only flagged fields are sized and written,
 * so a field explicitly set to 0 still goes on the wire while an untouched one does not.
 * SerializedSize caches its result, WriteTo fills that cache before writing, and MergeFrom
 * overwrites fields on an existing instance as their tags arrive.
 */
using System;
using Enum_InviteType = selnero.message.Enum_InviteType;

namespace selnero.message {
	[Serializable]
	//发送邀请
	public class CGSendInvite : PacketDistributed {
		#region 消息结构体
		public const int inviteTypeFieldNumber = 1;
		private bool hasInviteType;
		
		public bool HasInviteType {
			get {  return hasInviteType; }
		}
		
		private Enum_InviteType inviteType_ = (Enum_InviteType)0;

		public Enum_InviteType InviteType {
			get { return inviteType_; }
			set { SetInviteType(value); }
		}
		
		public void SetInviteType(Enum_InviteType value) {
			hasInviteType = true;
			inviteType_ = value;
		}

		public const int toPlayerGuIdFieldNumber = 2;
		private bool hasToPlayerGuId;
		
		public bool HasToPlayerGuId {
			get {  return hasToPlayerGuId; }
		}
		
		private long toPlayerGuId_ = (long)0L;

		public long ToPlayerGuId {
			get { return toPlayerGuId_; }
			set { SetToPlayerGuId(value); }
		}
		
		public void SetToPlayerGuId(long value) {
			hasToPlayerGuId = true;
			toPlayerGuId_ = value;
		}

		#endregion

		public override int SerializedSize() {
		int size = memoizedSerializedSize;
		if (size != -1)return size;
		size = 0;
		{
			// The enum is sent as its int value; for example, a value of 3 costs 1 tag byte plus 1
			// varint byte, 2 bytes in all.
			size += HasInviteType ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, (int) InviteType) : 0;
		}
		{
			size += HasToPlayerGuId ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, ToPlayerGuId) : 0;
		}
		memoizedSerializedSize = size;
		return size;

		}
		
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
		int unused = SerializedSize();
		if (HasInviteType) {
			output.WriteInt32(1, (int) InviteType);
		}
		if (HasToPlayerGuId) {
			output.WriteInt64(2, ToPlayerGuId);
		}
		

		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		CGSendInvite _this = ((CGSendInvite) _base);

		while (true) {
		uint tag = input.ReadTag();
		switch (tag) {
		case 0: {
		return _this;
		}
		
		// Tag 8 is field 1 with the varint wire type (1 << 3 | 0); tag 16 below is field 2 the
		// same way (2 << 3 | 0).
		case 8: {
			_this.InviteType = (Enum_InviteType)input.ReadInt32();
			break;
		}

		case 16: {
			_this.ToPlayerGuId = input.ReadInt64();
			break;
		}

		default: {
		break;
		}
		}
		}
		}
		
		public override bool IsInitialized() {
		return true;
		}
		
		int memoizedSerializedSize = -1;
		

	} // class CGSendInvite
} //namespace selnero.message
