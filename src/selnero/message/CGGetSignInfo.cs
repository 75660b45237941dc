/*
 * Carries one optional int32 field, IsFirst, as protobuf field 1. Setting it through the property
 * or SetIsFirst marks it present, and SerializedSize and WriteTo include it only when present.
 * MergeFrom fills it from tag 8 on the packet passed in. The encoded size is cached in
 * memoizedSerializedSize on first use.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;


namespace selnero.message
{
	#region CGGetSignInfo
	[Serializable()]
	public class CGGetSignInfo : PacketDistributed{
		public const int isFirstFieldNumber = 1;
		/// <summary>
		/// Set to true by SetIsFirst even when the value is 0, so an explicit zero is still
		/// encoded; nothing shown clears it.
		/// </summary>
		private bool hasIsFirst;
		private int isFirst_ = 0;
		
		private int memoizedSerializedSize = -1;
		
		public bool HasIsFirst {
			get { return hasIsFirst; }
		}
		
		public int IsFirst {
			get { return isFirst_; }
			set { SetIsFirst(value); }
		}
		
		public void SetIsFirst(int value) {
			hasIsFirst = true;
			isFirst_ = value;
		}
		
		public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
			
            size = 0;
			if (HasIsFirst) {
				// Tag byte plus varint: for IsFirst = 1 this is 1 + 1 = 2 bytes.
				size += pbc::CodedOutputStream.ComputeInt32Size(1, IsFirst);
			}
			
            memoizedSerializedSize = size;
            return size;
        }
		public override void WriteTo(pbc::CodedOutputStream output)
		{
			int size = this.SerializedSize();
			if (HasIsFirst) {
				output.WriteInt32(1, IsFirst);
			}
		}
		
		public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			CGGetSignInfo _packet_ =(CGGetSignInfo)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag) {
					case 0: {
                        return _packet_;
                    }
					// Tag 8 is field 1 with varint wire type 0, since 1 << 3 | 0 = 8.
					case 8: {
						_packet_.IsFirst = input.ReadInt32();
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
