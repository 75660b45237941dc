/*
 * Carries a single optional int32, Checking, as field 1. Assigning it via the property or
 * SetChecking marks it present, and SerializedSize and WriteTo cover it only then. MergeFrom
 * stores it from tag 8 into the packet passed in.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;


namespace selnero.message
{
	#region CGOrderWedding
	[Serializable()]
	public class CGOrderWedding : PacketDistributed{
		public const int checkingFieldNumber = 1;
		/// <summary>
		/// Becomes true for any value set, including 0, so a zero set explicitly is still written.
		/// </summary>
		private bool hasChecking;
		private int checking_ = 0;
		
		private int memoizedSerializedSize = -1;
		
		public bool HasChecking {
			get { return hasChecking; }
		}
		
		public int Checking {
			get { return checking_; }
			set { SetChecking(value); }
		}
		
		public void SetChecking(int value) {
			hasChecking = true;
			checking_ = value;
		}
		
		public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
			
            size = 0;
			if (HasChecking) {
				// For Checking = 5 this is 1 tag byte + 1 varint byte = 2; a negative value takes
				// 1 + 10 = 11 bytes.
				size += pbc::CodedOutputStream.ComputeInt32Size(1, Checking);
			}
			
            memoizedSerializedSize = size;
            return size;
        }
		public override void WriteTo(pbc::CodedOutputStream output)
		{
			int size = this.SerializedSize();
			if (HasChecking) {
				output.WriteInt32(1, Checking);
			}
		}
		
		public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			CGOrderWedding _packet_ =(CGOrderWedding)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag) {
					case 0: {
                        return _packet_;
                    }
					// Tag 8 is field 1 with varint wire type 0.
					case 8: {
						_packet_.Checking = input.ReadInt32();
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
