/*
 * Holds one optional 64-bit Guid, field 1, and converts it to and from protocol buffer bytes.
 * SetGuid raises the presence flag that SerializedSize and WriteTo test. MergeFrom decodes tag 8
 * into the supplied instance through the same setter and returns that instance at tag 0.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class GCAAOverTime : PacketDistributed {
		public const int guidFieldNumber = 1;
		bool hasGuid;
		public bool HasGuid {
			get { return hasGuid; }
		}
		private long guid_ = 0L;
		public long Guid {
			get { return guid_; }
			set { SetGuid(value); }
		}
		public void SetGuid(long value) {
			hasGuid = true;
			guid_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasGuid) {
				// A Guid of 1 takes 2 bytes, the tag plus one value byte. Larger values grow by
				// one byte per 7 bits, up to 10 value bytes.
				size += CodedOutputStream.ComputeInt64Size(1, Guid);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasGuid) {
				output.WriteInt64(1, Guid);
			}
		}
		
		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			GCAAOverTime __base = (GCAAOverTime)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				case 8:
					__base.Guid = input.ReadInt64();
					break;
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}
	
}
