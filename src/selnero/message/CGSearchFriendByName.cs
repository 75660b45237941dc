/*
 * Holds one optional text field, field 1, and converts it to and from protocol buffer bytes.
 * Assigning Name marks the field present, and SerializedSize and WriteTo include it only then.
 * MergeFrom reads bytes back into a given instance through the same setter.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class CGSearchFriendByName : PacketDistributed {
		public const int nameFieldNumber = 1;
		bool hasName;
		public bool HasName {
			get { return hasName; }
		}
		private string name_ = "";
		public string Name {
			get { return name_; }
			set { SetName(value); }
		}
		public void SetName(string value) {
			hasName = true;
			name_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			// A name that was never set adds nothing. The name "abc" takes 1 tag byte, 1 length
			// byte and 3 UTF-8 bytes, 5 in all.
			if (HasName) {
				size += CodedOutputStream.ComputeStringSize(1, Name);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasName) {
				output.WriteString(1, Name);
			}
		}

		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			CGSearchFriendByName __base = (CGSearchFriendByName)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				// ReadTag gives 0 at the end of the input, which ends decoding.
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				// Tag 10 is field 1 with wire type 2 (length-delimited), since (1 << 3) | 2 = 10.
				case 10:
					__base.Name = input.ReadString();
					break;
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}

}
