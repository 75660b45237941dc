/*
 * Bundles six optional values into a PacketDistributed protocol buffer message: Gtype, Itemid,
 * ItemNum, a 64-bit MaxTime, a 32-bit Time and RetCode. Every setter sets a presence flag, and
 * only flagged fields are counted by SerializedSize and written by WriteTo, in field order 1 to 6.
 * MergeFrom reads tags 8 through 48 back into the instance passed in and returns it at tag 0.
 * IsInitialized reports true because none of the fields is required.
 */
namespace selnero.message {

	[System.Serializable]
	public class GCGatherCheckRet : PacketDistributed{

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
		public const int itemidFieldNumber  = 2;
		private bool hasItemid;
		public bool HasItemid {
			get { return hasItemid; }
		}
		public int Itemid {
			get { return itemid_; }
			set { SetItemid(value); }
		}
		public void SetItemid(int value) {
			hasItemid = true;
			itemid_ = value;
		}
		public const int itemNumFieldNumber  = 3;
		private bool hasItemNum;
		public bool HasItemNum {
			get { return hasItemNum; }
		}
		public int ItemNum {
			get { return itemNum_; }
			set { SetItemNum(value); }
		}
		public void SetItemNum(int value) {
			hasItemNum = true;
			itemNum_ = value;
		}
		public const int maxTimeFieldNumber  = 4;
		private bool hasMaxTime;
		public bool HasMaxTime {
			get { return hasMaxTime; }
		}
		/// <summary>
		/// Unlike Time, MaxTime is 64-bit and goes through the Int64 size and write calls.
		/// </summary>
		public long MaxTime {
			get { return maxTime_; }
			set { SetMaxTime(value); }
		}
		public void SetMaxTime(long value) {
			hasMaxTime = true;
			maxTime_ = value;
		}
		public const int timeFieldNumber  = 5;
		private bool hasTime;
		public bool HasTime {
			get { return hasTime; }
		}
		public int Time {
			get { return time_; }
			set { SetTime(value); }
		}
		public void SetTime(int value) {
			hasTime = true;
			time_ = value;
		}
		public const int retCodeFieldNumber  = 6;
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
		/// Adds one tag byte plus a varint for each present field. Itemid 100 and ItemNum 300
		/// together give (1 + 1) + (1 + 2) = 5. The sum is stored in memoizedSerializedSize and
		/// reused on later calls.
		/// </summary>
		public override int SerializedSize()
		{
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
			if (HasGtype) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Gtype);
			}
			if (HasItemid) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Itemid);
			}
			if (HasItemNum) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, ItemNum);
			}
			if (HasMaxTime) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(4, MaxTime);
			}
			if (HasTime) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, Time);
			}
			if (HasRetCode) {
				size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, RetCode);
			}
			memoizedSerializedSize = size;
			return size;
		}
		/// <summary>
		/// Writes fields in the same order SerializedSize counts them, so the tags on the wire go
		/// up from field 1 to field 6.
		/// </summary>
		public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
			int size = SerializedSize();
			if (HasGtype) {
				output.WriteInt32(1, Gtype);
			}
			if (HasItemid) {
				output.WriteInt32(2, Itemid);
			}
			if (HasItemNum) {
				output.WriteInt32(3, ItemNum);
			}
			if (HasMaxTime) {
				output.WriteInt64(4, MaxTime);
			}
			if (HasTime) {
				output.WriteInt32(5, Time);
			}
			if (HasRetCode) {
				output.WriteInt32(6, RetCode);
			}
		}
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
            GCGatherCheckRet _it = (GCGatherCheckRet)_base;
            while (true) {
                uint tag = input.ReadTag();
                // Tags are the field number times 8 with the varint wire type: 8, 16, 24, 32, 40
                // and 48 for fields 1 to 6.
                switch (tag) {
                    case 0: {
                            return _it;
                        }
                    case 8: {
                            _it.Gtype = input.ReadInt32();
                            break;
                        }
                    case 16: {
                            _it.Itemid = input.ReadInt32();
                            break;
                        }
                    case 24: {
                            _it.ItemNum = input.ReadInt32();
                            break;
                        }
                    case 32: {
                            // Read as 64-bit to match the WriteInt64 call on the writing side.
                            _it.MaxTime = input.ReadInt64();
                            break;
                        }
                    case 40: {
                            _it.Time = input.ReadInt32();
                            break;
                        }
                    case 48: {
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
		private int itemid_ = 0;
		private int itemNum_ = 0;
		private long maxTime_ = 0L;
		private int time_ = 0;
		private int retCode_ = 0;
		/// <summary>
		/// -1 means the size has not been computed yet.
		/// </summary>
		private int memoizedSerializedSize = -1;

		public GCGatherCheckRet() {
		}
	}
}
