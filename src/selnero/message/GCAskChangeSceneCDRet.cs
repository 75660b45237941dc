/*
 * Carries one optional int, Cd, as field 1 and converts it to and from the protocol buffer wire
 * format. Cd is sent only after SetCd or the Cd setter has flagged it.
 */
namespace selnero.message
{
    [System.Serializable]
	public class GCAskChangeSceneCDRet : PacketDistributed
	{
		private bool hasCd;
		public const int cdFieldNumber = 1;
		private int cd_ = 0;
		public bool HasCd {
			get {
				return hasCd;
			}
		}
		public int Cd {
			get {
				return cd_;
			}
			set {
				SetCd (value);
			}
		}
		public void SetCd (int value) {
			hasCd = true;
			cd_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasCd) {
				// Costs a one-byte tag plus the varint, so a Cd of 30 gives 2 bytes. With hasCd
				// unset the message is empty and its size is 0.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size (1, Cd);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			int size = SerializedSize ();
			if (HasCd) {
				output.WriteInt32 (1, Cd);
			}
		}
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
			GCAskChangeSceneCDRet ret = (GCAskChangeSceneCDRet)_base;
			while (true) {
				uint tag = input.ReadTag ();
				switch (tag) {
				case 0:
					return ret;
				default: {
						break;
					}
				case 8: {
						// Tag 8 is field 1 with the varint wire type (1 << 3 | 0).
						ret.Cd = input.ReadInt32();
						break;
					}
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}
}
