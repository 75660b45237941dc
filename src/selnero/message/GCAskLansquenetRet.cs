/*
 * Encodes and decodes a message with an int field 1 and a repeated field 2 of nested
 * Msg_LansqueneInfo messages. Each nested message is framed as a tag, a varint length and then its
 * own bytes, so both SerializedSize and WriteTo ask every element for its size. MergeFrom builds a
 * fresh Msg_LansqueneInfo for each tag 18, fills it with ReadMessage and appends it. IsInitialized
 * is true only when every element reports itself initialized.
 */
using System;
using System.Collections.Generic;
using PopsicleList_Msg_LansqueneInfo = Google.ProtocolBuffers.Collections.PopsicleList<selnero.message.Msg_LansqueneInfo>;
namespace selnero.message {
	[Serializable]
	//雇佣兵列表返回
	public class GCAskLansquenetRet : PacketDistributed {
		#region 消息结构体
		public const int hirnumFieldNumber = 1;
		private bool hasHirnum;
		
		public bool HasHirnum {
			get {  return hasHirnum; }
		}
		
		private int hirnum_ = (int)0;

		public int Hirnum {
			get { return hirnum_; }
			set { SetHirnum(value); }
		}
		
		public void SetHirnum(int value) {
			hasHirnum = true;
			hirnum_ = value;
		}

		public const int lansqueuetFieldNumber = 2;
		#pragma warning disable 419,1574
		private PopsicleList_Msg_LansqueneInfo lansqueuet_ = new PopsicleList_Msg_LansqueneInfo();
		public IList<Msg_LansqueneInfo> lansqueuetList {
			get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(lansqueuet_); }
		}
		public int lansqueuetCount {
			get { return lansqueuet_.Count; }
		}
		public Msg_LansqueneInfo GetLansqueuet(int index) {
			return lansqueuet_[index];
		}
		public void AddLansqueuet(Msg_LansqueneInfo value) {
			lansqueuet_.Add(value);
		}
		#pragma warning restore 419,1574
		#endregion
		
		public override int SerializedSize() {
		int size = memoizedSerializedSize;
		if (size != -1)return size;
		size = 0;
		{
			size += HasHirnum ? Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Hirnum) : 0;
		}
		foreach (Msg_LansqueneInfo element in lansqueuetList) {
		   // For example, an element whose body is 20 bytes adds 1 tag byte + 1 length byte + 20 =
		   // 22 bytes; a 200-byte body needs a 2-byte length, giving 203.
		   size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) element.SerializedSize()) + element.SerializedSize();
		}
		memoizedSerializedSize = size;
		return size;

		}
		
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
		int unused = SerializedSize();
		if (HasHirnum) {
			output.WriteInt32(1, Hirnum);
		}
		foreach (Msg_LansqueneInfo element in lansqueuetList) {
		    output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
		    // The length prefix must equal the byte count that element.WriteTo then emits, or a
		    // reader would misframe the fields that follow.
		    output.WriteRawVarint32((uint) element.SerializedSize());
			element.WriteTo(output);
		}
		

		}
		
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
		GCAskLansquenetRet _this = ((GCAskLansquenetRet) _base);

		while (true) {
		uint tag = input.ReadTag();
		switch (tag) {
		case 0: {
		return _this;
		}
		
		case 8: {
			_this.Hirnum = input.ReadInt32();
			break;
		}

		// Tag 18 is field 2 with wire type 2, length-delimited (2 << 3 | 2).
		case 18: {
			Msg_LansqueneInfo messageLite = new Msg_LansqueneInfo();
			input.ReadMessage(messageLite);
			_this.AddLansqueuet(messageLite);
			break;
		}

		default: {
		break;
		}
		}
		}
		}
		
		public override bool IsInitialized() {
		foreach (Msg_LansqueneInfo element in lansqueuetList) {
		  if (!element.IsInitialized()) return false;
		}
		return true;
		}
		
		int memoizedSerializedSize = -1;
		
	} // class GCAskLansquenetRet
} //namespace selnero.message
