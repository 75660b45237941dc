/*
 * Encodes and decodes a message with two int fields, 1 and 2, each sent only when the matching
 * setter has raised its Has flag. SerializedSize adds the tag-plus-varint size of each flagged
 * field and caches the sum. WriteTo emits the flagged fields in field order, and MergeFrom maps
 * tags 8 and 16 back to fields 1 and 2.
 */
using System;

namespace selnero.message {
	[Serializable]
	//队员场景号返回
	public class GCAskMemberSceneIdRet : PacketDistributed {
		#region 消息结构体
		public const int SceneIdFieldNumber = 1;
		private bool hasSceneId;
		
		public bool HasSceneId {
			get {  return hasSceneId; }
		}
		
		/// <summary>
		/// SceneId_ starts at 0, so reading SceneId before any set or decode returns 0 while
		/// HasSceneId is false.
		/// </summary>
		private int SceneId_ = (int)0;

		public int SceneId {
			get { return SceneId_; }
			set { SetSceneId(value); }
		}
		
		public void SetSceneId(int value) {
			hasSceneId = true;
			SceneId_ = value;
		}

		public const int lineIdFieldNumber = 2;
		private bool hasLineId;
		
		public bool HasLineId {
			get {  return hasLineId; }
		}
		
		private int lineId_ = (int)0;

		public int LineId {
			get { return lineId_; }
			set { SetLineId(value); }
		}
		
		public void SetLineId(int value) {
			hasLineId = true;
			lineId_ = value;
		}

		#endregion

		public override int SerializedSize() {
		int size = memoizedSerializedSize;
		if (size != -1)return size;
		size = 0;
		{
			size += HasSceneId ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, SceneId) : 0;
		}
		{
			// For example, SceneId 1001 and LineId 2 give (1 + 2) + (1 + 1) = 5 bytes.
			size += HasLineId ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, LineId) : 0;
		}
		memoizedSerializedSize = size;
		return size;

		}
		
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
		int unused = SerializedSize();
		if (HasSceneId) {
			output.WriteInt32(1, SceneId);
		}
		if (HasLineId) {
			output.WriteInt32(2, LineId);
		}
		

		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		GCAskMemberSceneIdRet _this = ((GCAskMemberSceneIdRet) _base);

		while (true) {
		uint tag = input.ReadTag();
		switch (tag) {
		case 0: {
		return _this;
		}
		
		case 8: {
			_this.SceneId = input.ReadInt32();
			break;
		}

		case 16: {
			_this.LineId = input.ReadInt32();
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
		



	} // class GCAskMemberSceneIdRet
} //namespace selnero.message
