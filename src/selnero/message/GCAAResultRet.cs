/*
 * Holds three optional 32-bit fields in protocol buffer form: RetCode as field 1, Questionid as
 * field 2 and Nextqid as field 3. Here the return code comes first, unlike the two-field replies
 * where Questionid is field 1. Setters raise presence flags, SerializedSize counts only present
 * fields and caches the total, and WriteTo writes them in field order. MergeFrom decodes a stream
 * into a supplied instance until tag 0.
 */
using selnero.message;
using System;
using Google.ProtocolBuffers;

namespace selnero.message{
	[System.SerializableAttribute()]
	public class GCAAResultRet : PacketDistributed {
		public const int retCodeFieldNumber = 1;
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
		public const int questionidFieldNumber = 2;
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
		public const int nextqidFieldNumber = 3;
		bool hasNextqid;
		public bool HasNextqid {
			get { return hasNextqid; }
		}
		private int nextqid_ = 0;
		public int Nextqid {
			get { return nextqid_; }
			set { SetNextqid(value); }
		}
		public void SetNextqid(int value) {
			hasNextqid = true;
			nextqid_ = value;
		}
		private int memoizedSerializedSize = -1;
		public override int SerializedSize() {
			int size = memoizedSerializedSize;
			if (size != -1) return size;

			size = 0;
			if (HasRetCode) {
				size += CodedOutputStream.ComputeInt32Size(1, RetCode);
			}
			if (HasQuestionid) {
				size += CodedOutputStream.ComputeInt32Size(2, Questionid);
			}
			// With all three fields set to small values such as 0, 5 and 6, each costs 2 bytes,
			// for 6 in all. Leaving Nextqid unset drops the total to 4.
			if (HasNextqid) {
				size += CodedOutputStream.ComputeInt32Size(3, Nextqid);
			}
			memoizedSerializedSize = size;
			return size;
		}
		public override void WriteTo(CodedOutputStream output) {
			int size = SerializedSize();
			if (HasRetCode) {
				output.WriteInt32(1, RetCode);
			}
			if (HasQuestionid) {
				output.WriteInt32(2, Questionid);
			}
			if (HasNextqid) {
				output.WriteInt32(3, Nextqid);
			}
		}
		
		public override PacketDistributed MergeFrom (CodedInputStream input, PacketDistributed _base) {
			GCAAResultRet __base = (GCAAResultRet)_base;
			while (true) {
				uint tag = input.ReadTag();
				switch (tag) {
				case 0:
					
					return __base;
					
				default: {
						continue;
					}
					
				case 8:
					__base.RetCode = input.ReadInt32();
					break;
				case 16:
					__base.Questionid = input.ReadInt32();
					break;
				// Tag 24 is field 3 as a varint (3 << 3). Assigning through Nextqid also makes
				// HasNextqid true.
				case 24:
					__base.Nextqid = input.ReadInt32();
					break;
				}
			}
		}
		public override bool IsInitialized() {
			return true;
		}
	}
	
}
