/*
 * Encodes and decodes a message of four int fields numbered 1 to 4, each with its own Has flag
 * raised by its setter. SerializedSize sums only the flagged fields and caches the total in
 * memoizedSerializedSize. No setter resets that cache, so fields should be set before the size is
 * first asked for. WriteTo writes the flagged fields in field-number order, and MergeFrom maps
 * varint tags 8, 16, 24 and 32 back to fields 1 to 4.
 */
using System;

namespace selnero.message {
	[Serializable]
	//寻找单身玩家返回
	public class GCCallPersonTeamRet : PacketDistributed {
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

		public const int copyIdFieldNumber = 2;
		private bool hasCopyId;
		
		public bool HasCopyId {
			get {  return hasCopyId; }
		}
		
		private int copyId_ = (int)0;

		public int CopyId {
			get { return copyId_; }
			set { SetCopyId(value); }
		}
		
		public void SetCopyId(int value) {
			hasCopyId = true;
			copyId_ = value;
		}

		public const int startLvFieldNumber = 3;
		private bool hasStartLv;
		
		public bool HasStartLv {
			get {  return hasStartLv; }
		}
		
		/// <summary>
		/// StartLv and EndLv default to 0; HasStartLv and HasEndLv tell a real 0 apart from an
		/// unset field.
		/// </summary>
		private int startLv_ = (int)0;

		public int StartLv {
			get { return startLv_; }
			set { SetStartLv(value); }
		}
		
		public void SetStartLv(int value) {
			hasStartLv = true;
			startLv_ = value;
		}

		public const int endLvFieldNumber = 4;
		private bool hasEndLv;
		
		public bool HasEndLv {
			get {  return hasEndLv; }
		}
		
		private int endLv_ = (int)0;

		public int EndLv {
			get { return endLv_; }
			set { SetEndLv(value); }
		}
		
		public void SetEndLv(int value) {
			hasEndLv = true;
			endLv_ = value;
		}

		#endregion

		public override int SerializedSize() {
		int size = memoizedSerializedSize;
		if (size != -1)return size;
		size = 0;
		{
			size += HasRetCode ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode) : 0;
		}
		{
			size += HasCopyId ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, CopyId) : 0;
		}
		{
			size += HasStartLv ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, StartLv) : 0;
		}
		{
			// For example, all four fields set to 0, 5, 30 and 40 cost 2 bytes each, 8 in total; a
			// negative value would take 11 bytes for its field.
			size += HasEndLv ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, EndLv) : 0;
		}
		memoizedSerializedSize = size;
		return size;

		}
		
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
		int unused = SerializedSize();
		if (HasRetCode) {
			output.WriteInt32(1, RetCode);
		}
		if (HasCopyId) {
			output.WriteInt32(2, CopyId);
		}
		if (HasStartLv) {
			output.WriteInt32(3, StartLv);
		}
		if (HasEndLv) {
			output.WriteInt32(4, EndLv);
		}
		

		}
		
		/// <summary>
		/// Fields decoded from the stream overwrite what the target already holds; fields absent
		/// from the stream keep their previous values and flags.
		/// </summary>
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		GCCallPersonTeamRet _this = ((GCCallPersonTeamRet) _base);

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

		case 16: {
			_this.CopyId = input.ReadInt32();
			break;
		}

		case 24: {
			_this.StartLv = input.ReadInt32();
			break;
		}

		// Tag 32 is field 4 with the varint wire type (4 << 3 | 0).
		case 32: {
			_this.EndLv = input.ReadInt32();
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
		



	} // class GCCallPersonTeamRet
} //namespace selnero.message
