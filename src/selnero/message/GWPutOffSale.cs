/*
 * Carries two optional int64 ids, ItemGuid and PlayerGuid, and converts them to and from the
 * protocol buffer wire format. Each setter raises a presence flag. SerializedSize counts flagged
 * fields only and caches the total, WriteTo emits them in field order, and MergeFrom fills an
 * existing instance from a stream until ReadTag yields 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.FieldAccess;

namespace selnero.message
{
	[System.Serializable]
	public class GWPutOffSale : PacketDistributed
	{
		// optional int64 itemGuid = 1;
		private long itemGuid_ = 0L;
		public const int itemGuidFieldNumber = 1;
		private bool hasItemGuid;
		public bool HasItemGuid
		{
			get { return hasItemGuid; }
		}
		public long ItemGuid
		{
			get { return itemGuid_; }
			set { SetItemGuid(value); }
		}
		public void SetItemGuid(long value)
		{
			hasItemGuid = true;
			itemGuid_ = value;
		}
		
		// optional int64 playerGuid = 2;
		private long playerGuid_ = 0L;
		public const int playerGuidFieldNumber = 2;
		private bool hasPlayerGuid;
		public bool HasPlayerGuid
		{
			get { return hasPlayerGuid; }
		}
		public long PlayerGuid
		{
			get { return playerGuid_; }
			set { SetPlayerGuid(value); }
		}
		public void SetPlayerGuid(long value)
		{
			hasPlayerGuid = true;
			playerGuid_ = value;
		}

	    private int memoizedSerializedSize = -1;

        /// <summary>
        /// ItemGuid 100 costs 1+1 = 2 bytes, 200 costs 1+2 = 3, and a negative id costs 1+10 = 11.
        /// With neither flag set, the total is 0.
        /// </summary>
        public override int SerializedSize()
        {
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
    if (HasItemGuid) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, ItemGuid);
				}
				if (HasPlayerGuid) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
				}
			memoizedSerializedSize = size;
			return size;
        }

        public override void WriteTo(CodedOutputStream output)
		{
			// The returned size is unused; the call fills the size cache before writing.
			int _ = SerializedSize();
    if (HasItemGuid) {
				output.WriteInt64(1, ItemGuid);
			}
			if (HasPlayerGuid) {
				output.WriteInt64(2, PlayerGuid);
			}
		}

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
        // _base must be a GWPutOffSale or the cast throws. That same object is filled and
        // returned.
        GWPutOffSale item = (GWPutOffSale)_base;
        while (true)
        {
            uint tag = input.ReadTag();
            switch (tag)
            {
                case 0:
                    {
                        return item;
                    }
                // 8 and 16 are fields 1 and 2 with varint wire type. A repeated tag overwrites, so
                // the last value read wins.
                case 8:
                    {
                        item.ItemGuid = input.ReadInt64();
                        break;
                    }
                case 16:
                    {
                        item.PlayerGuid = input.ReadInt64();
                        break;
                    }
            }
        }
    }
		/// <summary>
		/// Nothing is required and nothing is nested, so every instance passes.
		/// </summary>
		public override bool IsInitialized() {
			return true;
		}
    }
}
