/*
 * Holds two optional 32-bit fields, Questionid as field 1 and RetCode as field 2, and encodes them
 * as protocol buffer varints. Setting either one raises its presence flag, which SerializedSize
 * and WriteTo check. SerializedSize caches its total after the first call. MergeFrom decodes into
 * the supplied instance through the setters until the stream gives tag 0.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class GCAAFindOutRet : PacketDistributed {
		public const int questionidFieldNumber = 1;
		bool hasQuestionid;
		public bool HasQuestionid {
			get { return hasQuestionid; }
		}
		private int questionid_ = 0;
		public int Questionid {
			get { return questionid_; }
			set { SetQuestionid(value); }
		}
		public void SetQuestionid(int value) {
			hasQuestionid = true;
			questionid_ = value;
		}
		public const int retCodeFieldNumber = 2;
		bool hasRetCode;
		public bool HasRetCode {
			get { return hasRetCode; }
		}
		private int retCode_ = 0;
		public int RetCode {
			get { return retCode_; }
			set { SetRetCode(value); }
		}
		public void SetRetCode(int value) {
			hasRetCode = true;
			retCode_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasQuestionid) {
				size += CodedOutputStream.ComputeInt32Size(1, Questionid);
			}
			// A negative RetCode such as -1 is sign-extended to a 10-byte varint, so that field
			// costs 11 bytes.
			if (HasRetCode) {
				size += CodedOutputStream.ComputeInt32Size(2, RetCode);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasQuestionid) {
				output.WriteInt32(1, Questionid);
			}
			if (HasRetCode) {
				output.WriteInt32(2, RetCode);
			}
		}
		
		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			GCAAFindOutRet __base = (GCAAFindOutRet)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				case 8:
					__base.Questionid = input.ReadInt32();
					break;
				// Tag 16 is field 2 as a varint. If it appears more than once, the last value read
				// is kept.
				case 16:
					__base.RetCode = input.ReadInt32();
					break;
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}
	
}
