/*
 * Carries one optional int32 field, Index, as field 1. SetIndex or the property setter marks it
 * present, and SerializedSize and WriteTo include it only then. MergeFrom reads it from tag 8 into
 * the packet passed in and returns that packet.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;


namespace selnero.message
{
	#region CGRewardMoneyMaker
	[Serializable()]
	public class CGRewardMoneyMaker : PacketDistributed{
		public const int indexFieldNumber = 1;
		/// <summary>
		/// True after any set, including Index = 0, so a zero index is still encoded.
		/// </summary>
		private bool hasIndex;
		private int index_ = 0;
		
		private int memoizedSerializedSize = -1;
		
		public bool HasIndex {
			get { return hasIndex; }
		}
		
		public int Index {
			get { return index_; }
			set { SetIndex(value); }
		}
		
		public void SetIndex(int value) {
			hasIndex = true;
			index_ = value;
		}
		
		public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
			
            size = 0;
			if (HasIndex) {
				// Index = 3 adds 1 tag byte + 1 varint byte = 2; a negative index adds 11.
				size += pbc::CodedOutputStream.ComputeInt32Size(1, Index);
			}
			
            memoizedSerializedSize = size;
            return size;
        }
		public override void WriteTo(pbc::CodedOutputStream output)
		{
			int size = this.SerializedSize();
			if (HasIndex) {
				output.WriteInt32(1, Index);
			}
		}
		
		public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			// The cast throws InvalidCastException if _base is another packet type.
			CGRewardMoneyMaker _packet_ =(CGRewardMoneyMaker)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag) {
					case 0: {
                        return _packet_;
                    }
					case 8: {
						_packet_.Index = input.ReadInt32();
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
