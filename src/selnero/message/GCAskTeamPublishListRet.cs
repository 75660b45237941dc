/*
 * Encodes and decodes a message with three int fields, 1 to 3, followed by a repeated field 4 of
 * nested Msg_TeamPublishInfo messages. Scalars are sized and written only when their Has flags are
 * set, while list entries are always written, each as a tag, a varint length and a body. MergeFrom
 * overwrites scalars and appends a newly decoded Msg_TeamPublishInfo for each tag 34, so merging
 * twice into one instance accumulates list entries. IsInitialized delegates to each list entry and
 * stops at the first one that is not initialized.
 */
using System;
using System.Collections.Generic;
using PopsicleList_Msg_TeamPublishInfo = Google.ProtocolBuffers.Collections.PopsicleList<selnero.message.Msg_TeamPublishInfo>;
namespace selnero.message {
	[Serializable]
	//获取组队信息列表
	public class GCAskTeamPublishListRet : PacketDistributed {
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

		public const int pageNumFieldNumber = 2;
		private bool hasPageNum;
		
		public bool HasPageNum {
			get {  return hasPageNum; }
		}
		
		private int pageNum_ = (int)0;

		public int PageNum {
			get { return pageNum_; }
			set { SetPageNum(value); }
		}
		
		public void SetPageNum(int value) {
			hasPageNum = true;
			pageNum_ = value;
		}

		public const int maxCountFieldNumber = 3;
		private bool hasMaxCount;
		
		public bool HasMaxCount {
			get {  return hasMaxCount; }
		}
		
		private int maxCount_ = (int)0;

		public int MaxCount {
			get { return maxCount_; }
			set { SetMaxCount(value); }
		}
		
		public void SetMaxCount(int value) {
			hasMaxCount = true;
			maxCount_ = value;
		}

		public const int teamPublishListFieldNumber = 4;
		#pragma warning disable 419,1574
		/// <summary>
		/// The list is private: callers read it through the read-only teamPublishListList view and
		/// add to it through AddTeamPublishList.
		/// </summary>
		private PopsicleList_Msg_TeamPublishInfo teamPublishList_ = new PopsicleList_Msg_TeamPublishInfo();
		public IList<Msg_TeamPublishInfo> teamPublishListList {
			get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(teamPublishList_); }
		}
		public int teamPublishListCount {
			get { return teamPublishList_.Count; }
		}
		public Msg_TeamPublishInfo GetTeamPublishList(int index) {
			return teamPublishList_[index];
		}
		public void AddTeamPublishList(Msg_TeamPublishInfo value) {
			teamPublishList_.Add(value);
		}
		#pragma warning restore 419,1574
		#endregion

		public override int SerializedSize() {
		int size = memoizedSerializedSize;
		if (size != -1)return size;
		size = 0;
		{
			size += HasRetCode ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode) : 0;
		}
		{
			size += HasPageNum ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, PageNum) : 0;
		}
		{
			size += HasMaxCount ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, MaxCount) : 0;
		}
		foreach (Msg_TeamPublishInfo element in teamPublishListList) {
		   // For example, with RetCode 0 set and two entries of 30 and 140 body bytes, the total
		   // is 2 + (1 + 1 + 30) + (1 + 2 + 140) = 177.
		   size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(4) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) element.SerializedSize()) + element.SerializedSize();
		}
		memoizedSerializedSize = size;
		return size;

		}
		
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
		// Computing and caching the size first keeps WriteTo in step with SerializedSize; the
		// returned value itself is not needed here.
		int unused = SerializedSize();
		if (HasRetCode) {
			output.WriteInt32(1, RetCode);
		}
		if (HasPageNum) {
			output.WriteInt32(2, PageNum);
		}
		if (HasMaxCount) {
			output.WriteInt32(3, MaxCount);
		}
		foreach (Msg_TeamPublishInfo element in teamPublishListList) {
		    // Field 4 entries are length-delimited, so the tag written here matches the tag 34 (4
		    // << 3 | 2) that MergeFrom reads.
		    output.WriteTag(4, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
		    output.WriteRawVarint32((uint) element.SerializedSize());
			element.WriteTo(output);
		}
		

		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		GCAskTeamPublishListRet _this = ((GCAskTeamPublishListRet) _base);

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
			_this.PageNum = input.ReadInt32();
			break;
		}

		case 24: {
			_this.MaxCount = input.ReadInt32();
			break;
		}

		// Each tag 34 decodes one complete entry; ReadMessage reads the length prefix and limits
		// the nested read to that many bytes.
		case 34: {
			Msg_TeamPublishInfo messageLite = new Msg_TeamPublishInfo();
			input.ReadMessage(messageLite);
			_this.AddTeamPublishList(messageLite);
			break;
		}

		default: {
		break;
		}
		}
		}
		}
		
		public override bool IsInitialized() {
		foreach (Msg_TeamPublishInfo element in teamPublishListList) {
		  if (!element.IsInitialized()) return false;
		}
		return true;
		}
		
		int memoizedSerializedSize = -1;
		
	} // class GCAskTeamPublishListRet
} //namespace selnero.message
