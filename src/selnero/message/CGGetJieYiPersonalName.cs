/*
 * Encodes and decodes a request packet with no fields. The size is computed once as 0 and cached,
 * and WriteTo puts no bytes on the stream. MergeFrom consumes tags until the end-of-input 0 and
 * leaves the packet unchanged.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;


namespace selnero.message
{
	#region CGGetJieYiPersonalName
	[Serializable()]
	public class CGGetJieYiPersonalName : PacketDistributed{
		private int memoizedSerializedSize = -1;
		
		
		public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
			
            size = 0;
			
            memoizedSerializedSize = size;
            return size;
        }
		public override void WriteTo(pbc::CodedOutputStream output)
		{
			int size = this.SerializedSize();
		}
		
		public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			// The cast throws InvalidCastException if _base is a different PacketDistributed
			// subtype; the same instance is returned at the end.
			CGGetJieYiPersonalName _packet_ =(CGGetJieYiPersonalName)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag) {					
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
