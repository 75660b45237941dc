/*
 * Carries an optional int64 ItemId and an optional int32 ItemCD and converts them to and from the
 * protocol buffer wire format. Presence flags raised by the setters decide which fields
 * SerializedSize counts and WriteTo emits. The size is cached after its first computation.
 * MergeFrom reads tags until the stream ends and routes each known tag into the matching setter.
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
	public class GCUseItemCDVO : PacketDistributed
	{
		// optional int64 itemId = 1;
		private long itemId_ = 0L;
		public const int itemIdFieldNumber = 1;
		private bool hasItemId;
		public bool HasItemId
		{
			get { return hasItemId; }
		}
		public long ItemId
		{
			get { return itemId_; }
			set { SetItemId(value); }
		}
		/// <summary>
		/// Raises the presence flag even for 0, so an explicit 0 is serialized.
		/// </summary>
		public void SetItemId(long value)
		{
			hasItemId = true;
			itemId_ = value;
		}
		
		// optional int32 itemCD = 2;
		private int itemCD_ = 0;
		public const int itemCDFieldNumber = 2;
		private bool hasItemCD;
		public bool HasItemCD
		{
			get { return hasItemCD; }
		}
		public int ItemCD
		{
			get { return itemCD_; }
			set { SetItemCD(value); }
		}
		public void SetItemCD(int value)
		{
			hasItemCD = true;
			itemCD_ = value;
		}

	    private int memoizedSerializedSize = -1;

        public override int SerializedSize()
        {
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
    if (HasItemId) {
					// An int64 varint takes up to 10 bytes. ItemId 1 costs 1 tag byte + 1 = 2,
					// while 2^40 needs 6 value bytes, 7 in total.
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, ItemId);
				}
				if (HasItemCD) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, ItemCD);
				}
			memoizedSerializedSize = size;
			return size;
        }

        public override void WriteTo(CodedOutputStream output)
		{
			// The returned size is unused; the call fills the size cache before writing.
			int _ = SerializedSize();
    if (HasItemId) {
				output.WriteInt64(1, ItemId);
			}
			if (HasItemCD) {
				output.WriteInt32(2, ItemCD);
			}
		}

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
        // _base must be a GCUseItemCDVO or the cast throws InvalidCastException. That same object
        // is filled and returned.
        GCUseItemCDVO item = (GCUseItemCDVO)_base;
        while (true)
        {
            uint tag = input.ReadTag();
            // Tags 8 and 16 are fields 1 and 2 as varints. A repeated tag overwrites the earlier
            // value, so the last one read wins.
            switch (tag)
            {
                case 0:
                    {
                        return item;
                    }
                case 8:
                    {
                        item.ItemId = input.ReadInt64();
                        break;
                    }
                case 16:
                    {
                        item.ItemCD = input.ReadInt32();
                        break;
                    }
            }
        }
    }
		public override bool IsInitialized() {
			return true;
		}
    }
}
