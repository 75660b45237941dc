/*
 * Carries a repeated list of Msg_CharInfo sub-messages as field 1 and converts it to and from the
 * protocol buffer wire format. Each element is framed as its own tag, length and body. MergeFrom
 * appends every parsed element to the target instance's list.
 */
using System.Collections.Generic;

namespace selnero.message
{
    [System.Serializable]
	public class GCDeleteChar : PacketDistributed
	{
		public const int charListFieldNumber = 1;
		/// <summary>
		/// Filled only through AddCharList and MergeFrom. Outside code sees it through a read-only
		/// view.
		/// </summary>
		private Google.ProtocolBuffers.Collections.PopsicleList<Msg_CharInfo> charList_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_CharInfo>();
		public IList<Msg_CharInfo> charListList {
			get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(charList_); }
		}
		public int charListCount {
			get { return charList_.Count; }
		}
		public Msg_CharInfo GetCharList(int index) {
			return charList_ [index];
		}
		public void AddCharList(Msg_CharInfo value) {
			charList_.Add (value);
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			foreach (Msg_CharInfo element in charListList) {
				int msgSize = element.SerializedSize();
				// Each element costs a tag byte, a varint length and its body, so two 10-byte
				// elements make 2 × (1 + 1 + 10) = 24.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			int size = SerializedSize ();
			foreach (Msg_CharInfo element in charListList) {
				output.WriteTag (1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
				output.WriteRawVarint32((uint)element.SerializedSize());
				element.WriteTo(output);
			}
		}
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
			GCDeleteChar ret = (GCDeleteChar)_base;
			while (true) {
				uint tag = input.ReadTag ();
				switch (tag) {
				case 0:
					return ret;
				default: {
						break;
					}
				case 10: {
						Msg_CharInfo subBuilder = new Msg_CharInfo();
						input.ReadMessage (subBuilder);
						// Each occurrence of field 1 adds one element, keeping input order.
						ret.AddCharList(subBuilder);
						break;
					}
				}
			}
		}
		public override bool IsInitialized() {
			// One uninitialized element fails the whole message, while an empty list passes.
			foreach (Msg_CharInfo element in charListList) {
				if (!element.IsInitialized()) return false;
			}
			return true;
		}
	}
}
