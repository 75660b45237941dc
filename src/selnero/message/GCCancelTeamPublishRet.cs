/*
 * Encodes and decodes a message with a single int field 1, which is sent only after the RetCode
 * setter has raised HasRetCode. The size is computed once and cached, WriteTo fills that cache
 * before writing, and MergeFrom sets RetCode from tag 8 and returns at tag 0.
 */
using System;

namespace selnero.message {
	[Serializable]
	//取消组队信息发布
	public class GCCancelTeamPublishRet : PacketDistributed {
		#region 消息结构体
		public const int retCodeFieldNumber = 1;
		private bool hasRetCode;
		
		public bool HasRetCode {
			get {  return hasRetCode; }
		}
		
		private int retCode_ = (int)0;

		public int RetCode {
			get { return retCode_; }
			set { SetRetCode(value); }
		}
		
		public void SetRetCode(int value) {
			hasRetCode = true;
			retCode_ = value;
		}

		#endregion

		public override int SerializedSize() {
		int size = memoizedSerializedSize;
		if (size != -1)return size;
		size = 0;
		{
			// A RetCode of 0 that was explicitly set still costs 2 bytes; an unset one costs none,
			// and the whole message then encodes to 0 bytes.
			size += HasRetCode ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode) : 0;
		}
		memoizedSerializedSize = size;
		return size;

		}
		
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
		int unused = SerializedSize();
		if (HasRetCode) {
			output.WriteInt32(1, RetCode);
		}
		

		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		GCCancelTeamPublishRet _this = ((GCCancelTeamPublishRet) _base);

		while (true) {
		uint tag = input.ReadTag();
		switch (tag) {
		case 0: {
		return _this;
		}
		
		case 8: {
			_this.RetCode = input.ReadInt32();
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
		

	} // class GCCancelTeamPublishRet
} //namespace selnero.message
