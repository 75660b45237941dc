/*
 * Carries two optional fields: PlayerGuid as int64 field 1 and IsFriend as int32 field 2. Each
 * setter records presence in its has-flag, and SerializedSize and WriteTo include only present
 * fields, in field-number order. MergeFrom reads tags 8 and 16 into the packet passed in and
 * returns it. The encoded size is cached after the first SerializedSize call.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;


namespace selnero.message
{
	#region CGInvateToWedding
	[Serializable()]
	public class CGInvateToWedding : PacketDistributed{
		public const int playerGuidFieldNumber = 1;
		/// <summary>
		/// True once SetPlayerGuid runs, even with 0, so an explicit 0 is still encoded; nothing
		/// shown resets it.
		/// </summary>
		private bool hasPlayerGuid;
		private long playerGuid_ = 0L;
		
		public const int isFriendFieldNumber = 2;
		private bool hasIsFriend;
		private int isFriend_ = 0;
		
		private int memoizedSerializedSize = -1;
		
		public bool HasPlayerGuid {
			get { return hasPlayerGuid; }
		}
		
		public long PlayerGuid {
			get { return playerGuid_; }
			set { SetPlayerGuid(value); }
		}
		
		public void SetPlayerGuid(long value) {
			hasPlayerGuid = true;
			playerGuid_ = value;
		}
		
		public bool HasIsFriend {
			get { return hasIsFriend; }
		}
		
		public int IsFriend {
			get { return isFriend_; }
			set { SetIsFriend(value); }
		}
		
		public void SetIsFriend(int value) {
			hasIsFriend = true;
			isFriend_ = value;
		}
		
		/// <summary>
		/// Setters do not reset memoizedSerializedSize, so a size computed before a later Set call
		/// is what this keeps returning.
		/// </summary>
		public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
			
            size = 0;
			if (HasPlayerGuid) {
				// Tag byte plus varint: PlayerGuid = 300 gives 1 + 2 = 3 bytes.
				size += pbc::CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
			}
			if (HasIsFriend) {
				size += pbc::CodedOutputStream.ComputeInt32Size(2, IsFriend);
			}
			
            memoizedSerializedSize = size;
            return size;
        }
		public override void WriteTo(pbc::CodedOutputStream output)
		{
			int size = this.SerializedSize();
			if (HasPlayerGuid) {
				output.WriteInt64(1, PlayerGuid);
			}
			if (HasIsFriend) {
				output.WriteInt32(2, IsFriend);
			}
		}
		
		public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
        {
			CGInvateToWedding _packet_ =(CGInvateToWedding)_base;
			uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag) {
					case 0: {
                        return _packet_;
                    }
					case 8: {
						_packet_.PlayerGuid = input.ReadInt64();
						break;
					}
					// Tag 16 is field 2 with varint wire type 0: 2 << 3 | 0 = 16.
					case 16: {
						_packet_.IsFriend = input.ReadInt32();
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
