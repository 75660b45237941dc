/*
 * Encodes and decodes a message with an int field 1 and a repeated int field 2 held in a
 * PopsicleList. The list is exposed read-only through inviteIdList and grows only through
 * AddInviteId, which MergeFrom calls once per incoming tag 16. Decoding into an instance that
 * already has entries therefore appends to them. Each list element is written with its own tag
 * rather than as one packed block.
 */
using System;
using System.Collections.Generic;
using PopsicleList_int = Google.ProtocolBuffers.Collections.PopsicleList<System.Int32>;
namespace selnero.message {
	[Serializable]
	//邀请操作
	public class CGSendOperInvite : PacketDistributed {
		#region 消息结构体
		public const int operTypeFieldNumber = 1;
		private bool hasOperType;
		
		public bool HasOperType {
			get {  return hasOperType; }
		}
		
		private int operType_ = (int)0;

		public int OperType {
			get { return operType_; }
			set { SetOperType(value); }
		}
		
		public void SetOperType(int value) {
			hasOperType = true;
			operType_ = value;
		}

		public const int inviteIdFieldNumber = 2;
		#pragma warning disable 419,1574
		private PopsicleList_int inviteId_ = new PopsicleList_int();
		public IList<int> inviteIdList {
			get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(inviteId_); }
		}
		public int inviteIdCount {
			get { return inviteId_.Count; }
		}
		public int GetInviteId(int index) {
			return inviteId_[index];
		}
		public void AddInviteId(int value) {
			inviteId_.Add(value);
		}
		#pragma warning restore 419,1574
		#endregion

		public override int SerializedSize() {
		int size = memoizedSerializedSize;
		// Neither the setter nor AddInviteId resets the cached size, so all fields should be set
		// before the first call.
		if (size != -1)return size;
		size = 0;
		{
			size += HasOperType ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, OperType) : 0;
		}
		{
			int dataSize = 0;
			foreach (int element in inviteIdList) {
			  dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
			}
			size += dataSize;
			// Every element carries its own one-byte tag for field 2; for example, elements 5 and
			// 300 give dataSize 1 + 2 = 3, plus 2 tag bytes, for 5 bytes.
			size += 1 * inviteId_.Count;
		}
		memoizedSerializedSize = size;
		return size;

		}
		
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
		int unused = SerializedSize();
		if (HasOperType) {
			output.WriteInt32(1, OperType);
		}
		if (inviteId_.Count > 0) {
			foreach (int element in inviteIdList) {
	   		   output.WriteInt32(2, element);
			}
		}
		

		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		CGSendOperInvite _this = ((CGSendOperInvite) _base);

		while (true) {
		uint tag = input.ReadTag();
		switch (tag) {
		case 0: {
		return _this;
		}
		
		case 8: {
			_this.OperType = input.ReadInt32();
			break;
		}

		case 16: {
			_this.AddInviteId(input.ReadInt32());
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
		

	} // class CGSendOperInvite
} //namespace selnero.message
