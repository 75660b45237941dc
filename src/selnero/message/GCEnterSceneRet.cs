/*
 * Carries three optional fields, a long ServerTime, an int LineId and a long ExtParam, as protobuf
 * fields 1 to 3, each with a has-flag set by its setter. SerializedSize, WriteTo and MergeFrom all
 * walk the fields in that order, skipping any whose flag is unset. The computed size is cached
 * after the first call.
 */
namespace selnero.message
{
    [System.Serializable]
	public class GCEnterSceneRet : PacketDistributed
	{
		private bool hasServerTime;
		public const int serverTimeFieldNumber = 1;
		private long serverTime_ = 0L;
		public bool HasServerTime {
			get {
				return hasServerTime;
			}
		}
		public long ServerTime {
			get {
				return serverTime_;
			}
			set {
				SetServerTime (value);
			}
		}
		public void SetServerTime (long value) {
			hasServerTime = true;
			serverTime_ = value;
		}
		private bool hasLineId;
		public const int lineIdFieldNumber = 2;
		private int lineId_ = 0;
		public bool HasLineId {
			get {
				return hasLineId;
			}
		}
		public int LineId {
			get {
				return lineId_;
			}
			set {
				SetLineId (value);
			}
		}
		public void SetLineId (int value) {
			hasLineId = true;
			lineId_ = value;
		}
		private bool hasExtParam;
		public const int extParamFieldNumber = 3;
		private long extParam_ = 0L;
		public bool HasExtParam {
			get {
				return hasExtParam;
			}
		}
		public long ExtParam {
			get {
				return extParam_;
			}
			set {
				SetExtParam (value);
			}
		}
		public void SetExtParam (long value) {
			hasExtParam = true;
			extParam_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasServerTime) {
				// Encoded as an int64 varint of 7 bits per byte. A value of 2^35 needs 6 value
				// bytes plus 1 tag byte.
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size (1, ServerTime);
			}
			if (HasLineId) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size (2, LineId);
			}
			if (HasExtParam) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size (3, ExtParam);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			int size = SerializedSize ();
			if (HasServerTime) {
				output.WriteInt64 (1, ServerTime);
			}
			if (HasLineId) {
				output.WriteInt32 (2, LineId);
			}
			if (HasExtParam) {
				output.WriteInt64 (3, ExtParam);
			}
		}
		public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base) {
			// Merges into _base, which must be a GCEnterSceneRet. Fields absent from the input
			// keep their earlier values and flags.
			GCEnterSceneRet ret = (GCEnterSceneRet)_base;
			while (true) {
				uint tag = input.ReadTag ();
				switch (tag) {
				case 0:
					return ret;
				default: {
						break;
					}
				case 8: {
						ret.ServerTime = input.ReadInt64();
						break;
					}
				// 16 is field 2 as a varint (2 << 3 | 0), and 24 is field 3 as a varint.
				case 16: {
						ret.LineId = input.ReadInt32();
						break;
					}
				case 24: {
						ret.ExtParam = input.ReadInt64();
						break;
					}
				}
			}
		}
		/// <summary>
		/// There are no sub-messages, so there is nothing to validate.
		/// </summary>
		public override bool IsInitialized() {
			return true;
		}
	}
}
