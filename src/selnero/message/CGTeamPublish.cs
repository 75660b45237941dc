/*
 * Encodes and decodes a message of three int fields numbered 1 to 3, each with its own Has flag
 * that its setter raises. SerializedSize sums the sizes of only the flagged fields and caches the
 * total. WriteTo writes those same fields in field-number order, so the bytes written match the
 * cached size. MergeFrom applies tags 8, 16 and 24 to fields 1, 2 and 3 on the instance passed as
 * _base, overwriting earlier values.
 */
using System;

namespace selnero.message {
	[Serializable]
	//发布组队信息
	public class CGTeamPublish : PacketDistributed {
		#region 消息结构体
		public const int copyIdFieldNumber = 1;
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

		public const int startLevelFieldNumber = 2;
		private bool hasStartLevel;
		
		public bool HasStartLevel {
			get {  return hasStartLevel; }
		}
		
		private int startLevel_ = (int)0;

		public int StartLevel {
			get { return startLevel_; }
			set { SetStartLevel(value); }
		}
		
		public void SetStartLevel(int value) {
			hasStartLevel = true;
			startLevel_ = value;
		}

		public const int endLevelFieldNumber = 3;
		private bool hasEndLevel;
		
		public bool HasEndLevel {
			get {  return hasEndLevel; }
		}
		
		private int endLevel_ = (int)0;

		public int EndLevel {
			get { return endLevel_; }
			set { SetEndLevel(value); }
		}
		
		public void SetEndLevel(int value) {
			hasEndLevel = true;
			endLevel_ = value;
		}

		#endregion

		public override int SerializedSize() {
		int size = memoizedSerializedSize;
		if (size != -1)return size;
		size = 0;
		{
			// For example, with CopyId 200 and StartLevel 10 set and EndLevel unset, the size is
			// (1 + 2) + (1 + 1) + 0 = 5 bytes.
			size += HasCopyId ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CopyId) : 0;
		}
		{
			size += HasStartLevel ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, StartLevel) : 0;
		}
		{
			size += HasEndLevel ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, EndLevel) : 0;
		}
		memoizedSerializedSize = size;
		return size;

		}
		
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
		int unused = SerializedSize();
		if (HasCopyId) {
			output.WriteInt32(1, CopyId);
		}
		if (HasStartLevel) {
			output.WriteInt32(2, StartLevel);
		}
		if (HasEndLevel) {
			output.WriteInt32(3, EndLevel);
		}
		

		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		// _base must be a CGTeamPublish or the cast throws; the same object is returned when the
		// end of input yields tag 0.
		CGTeamPublish _this = ((CGTeamPublish) _base);

		while (true) {
		uint tag = input.ReadTag();
		switch (tag) {
		case 0: {
		return _this;
		}
		
		case 8: {
			_this.CopyId = input.ReadInt32();
			break;
		}

		case 16: {
			_this.StartLevel = input.ReadInt32();
			break;
		}

		case 24: {
			_this.EndLevel = input.ReadInt32();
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
		

	} // class CGTeamPublish
} //namespace selnero.message
