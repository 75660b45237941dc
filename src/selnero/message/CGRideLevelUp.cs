/*
 * Carries two optional int32 fields, RideIndex (1) and IsAutoMoney (2). Each setter marks its
 * field present, and SerializedSize sums the present fields and caches the result. WriteTo writes
 * them in field-number order. MergeFrom reads tags 8 and 16 into the packet passed in and returns
 * it.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;


namespace selnero.message
{
	#region CGRideLevelUp
	[Serializable()]
	public class CGRideLevelUp : PacketDistributed{
		public const int rideIndexFieldNumber = 1;
		private bool hasRideIndex;
		private int rideIndex_ = 0;
		
		public const int isAutoMoneyFieldNumber = 2;
		/// <summary>
		/// Set true by SetIsAutoMoney for any value, 0 included, so an explicit 0 is still written.
		/// </summary>
		private bool hasIsAutoMoney;
		private int isAutoMoney_ = 0;
		
		private int memoizedSerializedSize = -1;
		
		public bool HasRideIndex {
			get { return hasRideIndex; }
		}
		
		public int RideIndex {
			get { return rideIndex_; }
			set { SetRideIndex(value); }
		}
		
		public void SetRideIndex(int value) {
			hasRideIndex = true;
			rideIndex_ = value;
		}
		
		public bool HasIsAutoMoney {
			get { return hasIsAutoMoney; }
		}
		
		public int IsAutoMoney {
			get { return isAutoMoney_; }
			set { SetIsAutoMoney(value); }
		}
		
		public void SetIsAutoMoney(int value) {
			hasIsAutoMoney = true;
			isAutoMoney_ = value;
		}
		
		/// <summary>
		/// Example: RideIndex = 2 and IsAutoMoney = 1 give 2 + 2 = 4 bytes; with only RideIndex
		/// set, the size is 2.
		/// </summary>
		public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
			
            size = 0;
			if (HasRideIndex) {
				size += pbc::CodedOutputStream.ComputeInt32Size(1, RideIndex);
			}
			if (HasIsAutoMoney) {
				size += pbc::CodedOutputStream.ComputeInt32Size(2, IsAutoMoney);
			}
			
            memoizedSerializedSize = size;
            return size;
        }
		public override void WriteTo(pbc::CodedOutputStream output)
		{
			// The size call only fills the cache; the fields follow in ascending number.
			int size = this.SerializedSize();
			if (HasRideIndex) {
				output.WriteInt32(1, RideIndex);
			}
			if (HasIsAutoMoney) {
				output.WriteInt32(2, IsAutoMoney);
			}
		}
		
		public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			CGRideLevelUp _packet_ =(CGRideLevelUp)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag) {
					case 0: {
                        return _packet_;
                    }
					case 8: {
						_packet_.RideIndex = input.ReadInt32();
						break;
					}
					// Tag 16 is field 2 with varint wire type 0.
					case 16: {
						_packet_.IsAutoMoney = input.ReadInt32();
						break;
					}					
                    // Tags other than 8 and 16 set no field.
                    default: {
						break;
                    }
                }
            }
            
            return _packet_;
        }

		public override bool IsInitialized (){
			return true;
		}
	}
	#endregion
	
}
