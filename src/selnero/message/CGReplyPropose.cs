/*
 * Holds one optional int32 field, Accepted, numbered 1. Writing it through the property or
 * SetAccepted sets the presence flag, and only flagged values reach SerializedSize and WriteTo.
 * MergeFrom fills it from tag 8 on the packet passed in.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;


namespace selnero.message
{
	#region CGReplyPropose
	[Serializable()]
	public class CGReplyPropose : PacketDistributed{
		public const int acceptedFieldNumber = 1;
		/// <summary>
		/// Stays false until SetAccepted runs; a packet with nothing set encodes to 0 bytes.
		/// </summary>
		private bool hasAccepted;
		private int accepted_ = 0;
		
		private int memoizedSerializedSize = -1;
		
		public bool HasAccepted {
			get { return hasAccepted; }
		}
		
		public int Accepted {
			get { return accepted_; }
			set { SetAccepted(value); }
		}
		
		public void SetAccepted(int value) {
			hasAccepted = true;
			accepted_ = value;
		}
		
		public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
			
            size = 0;
			if (HasAccepted) {
				size += pbc::CodedOutputStream.ComputeInt32Size(1, Accepted);
			}
			
            memoizedSerializedSize = size;
            return size;
        }
		public override void WriteTo(pbc::CodedOutputStream output)
		{
			// Computes the size first, which fills the cache, then writes field 1 only when
			// present.
			int size = this.SerializedSize();
			if (HasAccepted) {
				output.WriteInt32(1, Accepted);
			}
		}
		
		public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			CGReplyPropose _packet_ =(CGReplyPropose)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag) {
					case 0: {
                        return _packet_;
                    }
					// A repeated tag 8 overwrites the value, so the last occurrence wins.
					case 8: {
						_packet_.Accepted = input.ReadInt32();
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
