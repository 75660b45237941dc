/*
 * Sends two optional 32-bit values, Gtype and RetCode, through the protocol buffer methods of
 * PacketDistributed. A field is encoded only after its setter has marked it present.
 * SerializedSize sums and caches the byte count, and WriteTo emits fields 1 and 2 in that order.
 * MergeFrom reads tags 8 and 16 into the given instance until the stream yields 0.
 */
namespace selnero.message {

	[System.Serializable]
	public class GCGatherStop : PacketDistributed{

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
		/// With only Gtype 1 set, the size is 2 bytes, one for the tag and one for the value. Any
		/// later call returns the stored figure.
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
            GCGatherStop _it = (GCGatherStop)_base;
            while (true) {
                uint tag = input.ReadTag();
                // Field 1 arrives as tag 8 and field 2 as tag 16. A tag of 0 ends the message.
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

		public GCGatherStop() {
		}
	}
}
