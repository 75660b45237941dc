/*
 * Encodes two optional 32-bit values, Gtype and RetCode, for PacketDistributed using the protocol
 * buffer wire format. Each setter raises a has-flag, and only flagged fields are counted by
 * SerializedSize, which stores its total in memoizedSerializedSize, and written by WriteTo.
 * MergeFrom assigns tag 8 to Gtype and tag 16 to RetCode on the instance passed in, returning it
 * at tag 0.
 */
namespace selnero.message {

	[System.Serializable]
	public class GCGatherCanGoRet : PacketDistributed{

		public const int gtypeFieldNumber  = 1;
		private bool hasGtype;
		public bool HasGtype {
			get { return hasGtype; }
		}
		public int Gtype {
			get { return gtype_; }
			set { SetGtype(value); }
		}
		public void SetGtype(int value) {
			hasGtype = true;
			gtype_ = value;
		}
		public const int retCodeFieldNumber  = 2;
		private bool hasRetCode;
		public bool HasRetCode {
			get { return hasRetCode; }
		}
		public int RetCode {
			get { return retCode_; }
			set { SetRetCode(value); }
		}
		public void SetRetCode(int value) {
			hasRetCode = true;
			retCode_ = value;
		}
		/// <summary>
		/// Only present fields count. RetCode 200 alone needs 1 tag byte and 2 varint bytes, 3 in
		/// all.
		/// </summary>
		public override int SerializedSize()
		{
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
			if (HasGtype) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Gtype);
			}
			if (HasRetCode) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, RetCode);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			int size = SerializedSize();
			if (HasGtype) {
				output.WriteInt32(1, Gtype);
			}
			if (HasRetCode) {
				output.WriteInt32(2, RetCode);
			}
		}
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCGatherCanGoRet _it = (GCGatherCanGoRet)_base;
            while (true) {
                uint tag = input.ReadTag();
                // Tags are the field number times 8 with wire type 0. Tag 0 means the stream has
                // ended.
                switch (tag) {
                    case 0: {
                            return _it;
                        }
                    case 8: {
                            _it.Gtype = input.ReadInt32();
                            break;
                        }
                    case 16: {
                            _it.RetCode = input.ReadInt32();
                            break;
                        }
                }
            }
        }
		public override bool IsInitialized () {
			return true;
		}

		private int gtype_ = 0;
		private int retCode_ = 0;
		/// <summary>
		/// -1 means the size has not been computed yet.
		/// </summary>
		private int memoizedSerializedSize = -1;

		public GCGatherCanGoRet() {
		}
	}
}
