/*
 * Carries two optional 32-bit values, Gtype and RetCode, as a PacketDistributed protocol buffer
 * message, writing each only after its setter has marked it present. SerializedSize computes and
 * caches the byte count, and WriteTo emits field 1 then field 2. MergeFrom fills the given
 * instance from tags 8 and 16 until the stream returns 0.
 */
namespace selnero.message {

	[System.Serializable]
	public class GCGatherBeginRet : PacketDistributed{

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
		/// With Gtype 2 and RetCode 0 both set, the size is 2 + 2 = 4 bytes. Later calls return
		/// that cached total.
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
            GCGatherBeginRet _it = (GCGatherBeginRet)_base;
            while (true) {
                uint tag = input.ReadTag();
                // Tag 8 is field 1 and tag 16 is field 2, both with the varint wire type. Tag 0
                // ends the loop.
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

		public GCGatherBeginRet() {
		}
	}
}
