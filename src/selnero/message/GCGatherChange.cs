/*
 * Carries one optional 32-bit Gtype as a PacketDistributed protocol buffer message. The setter
 * marks it present, SerializedSize caches its encoded length, and WriteTo emits it as field 1.
 * MergeFrom reads it from tag 8 until it reaches tag 0.
 */
namespace selnero.message {

	[System.Serializable]
	public class GCGatherChange : PacketDistributed{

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
		/// <summary>
		/// Gtype -1 is sign-extended to 64 bits when encoded as int32, so it costs 1 tag byte plus
		/// 10 value bytes, 11 in all.
		/// </summary>
		public override int SerializedSize()
		{
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
			if (HasGtype) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Gtype);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			int size = SerializedSize();
			if (HasGtype) {
				output.WriteInt32(1, Gtype);
			}
		}
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCGatherChange _it = (GCGatherChange)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                            return _it;
                        }
                    case 8: {
                            _it.Gtype = input.ReadInt32();
                            break;
                        }
                }
            }
        }
		public override bool IsInitialized () {
			return true;
		}

		private int gtype_ = 0;
		/// <summary>
		/// -1 means the size has not been computed yet.
		/// </summary>
		private int memoizedSerializedSize = -1;

		public GCGatherChange() {
		}
	}
}
