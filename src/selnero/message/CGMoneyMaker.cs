/*
 * Models an empty request packet. Its encoded size is always 0, cached on first computation, and
 * WriteTo outputs nothing. MergeFrom loops over incoming tags until ReadTag returns 0, without
 * setting any state.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;


namespace selnero.message
{
	#region CGMoneyMaker
	[Serializable()]
	public class CGMoneyMaker : PacketDistributed{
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
			// InvalidCastException is thrown if _base is of another packet type; otherwise the
			// same object comes back.
			CGMoneyMaker _packet_ =(CGMoneyMaker)_base;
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

		/// <summary>
		/// There are no required fields, so this is true in every state.
		/// </summary>
		public override bool IsInitialized (){
			return true;
		}
	}
	#endregion
	
}
