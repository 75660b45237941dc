/*
 * Carries one optional int32 field, FashionId, numbered 1. Setting it marks it present, and
 * SerializedSize and WriteTo include it only when present. MergeFrom writes a value read after tag
 * 8 into the packet passed in and returns that packet.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;


namespace selnero.message
{
	#region CGPutOnFashion
	[Serializable()]
	public class CGPutOnFashion : PacketDistributed{
		public const int fashionIdFieldNumber = 1;
		/// <summary>
		/// Set by SetFashionId for any value, 0 included; no shown code clears it.
		/// </summary>
		private bool hasFashionId;
		private int fashionId_ = 0;
		
		private int memoizedSerializedSize = -1;
		
		public bool HasFashionId {
			get { return hasFashionId; }
		}
		
		public int FashionId {
			get { return fashionId_; }
			set { SetFashionId(value); }
		}
		
		public void SetFashionId(int value) {
			hasFashionId = true;
			fashionId_ = value;
		}
		
		/// <summary>
		/// The cache is not reset when FashionId changes, so call this only after all fields are
		/// set.
		/// </summary>
		public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
			
            size = 0;
			if (HasFashionId) {
				// FashionId = 200 needs a 2-byte varint, so this adds 1 + 2 = 3 bytes.
				size += pbc::CodedOutputStream.ComputeInt32Size(1, FashionId);
			}
			
            memoizedSerializedSize = size;
            return size;
        }
		public override void WriteTo(pbc::CodedOutputStream output)
		{
			int size = this.SerializedSize();
			if (HasFashionId) {
				output.WriteInt32(1, FashionId);
			}
		}
		
		public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			CGPutOnFashion _packet_ =(CGPutOnFashion)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag) {
					case 0: {
                        return _packet_;
                    }
					case 8: {
						_packet_.FashionId = input.ReadInt32();
						break;
					}					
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
