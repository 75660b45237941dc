/*
 * Defines a request packet that carries no fields, so its encoded body is empty. SerializedSize
 * caches and returns 0, and WriteTo writes nothing. MergeFrom reads tags until ReadTag returns 0
 * at end of input, stores nothing, and returns the object it was given.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;


namespace selnero.message
{
	#region CGGetFlowerRecommendList
	[Serializable()]
	public class CGGetFlowerRecommendList : PacketDistributed{
		/// <summary>
		/// -1 means the size has not been computed yet; the first SerializedSize call replaces it
		/// with 0.
		/// </summary>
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
			CGGetFlowerRecommendList _packet_ =(CGGetFlowerRecommendList)_base;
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
