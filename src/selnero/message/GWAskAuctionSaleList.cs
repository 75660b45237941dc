/*
 * Carries two optional int64 ids, a nested Msg_AskSaleItemInfo and an optional string AppId, and
 * converts them to and from the protocol buffer wire format. The scalar and string fields follow
 * the flag-on-set pattern. The nested Info starts as a fresh instance and is sized and written
 * whether or not HasInfo is set. SerializedSize caches its total, WriteTo emits fields in number
 * order with Info as a length-prefixed block, and MergeFrom replaces Info with a newly read
 * instance when tag 26 appears.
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
	public class GWAskAuctionSaleList : PacketDistributed
	{
		// optional int64 playerGuid = 1;
		private long playerGuid_ = 0L;
		public const int playerGuidFieldNumber = 1;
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
		
		// optional int64 playerAccountId = 2;
		private long playerAccountId_ = 0L;
		public const int playerAccountIdFieldNumber = 2;
		private bool hasPlayerAccountId;
		public bool HasPlayerAccountId
		{
			get { return hasPlayerAccountId; }
		}
		public long PlayerAccountId
		{
			get { return playerAccountId_; }
			set { SetPlayerAccountId(value); }
		}
		public void SetPlayerAccountId(long value)
		{
			hasPlayerAccountId = true;
			playerAccountId_ = value;
		}
		
		// optional .selnero.message.Msg_AskSaleItemInfo info = 3;
		private Msg_AskSaleItemInfo info_ = new Msg_AskSaleItemInfo();
		public const int infoFieldNumber = 3;
		private bool hasInfo;
		public bool HasInfo
		{
			get { return hasInfo; }
		}
		public Msg_AskSaleItemInfo Info
		{
			get { return info_; }
			set { SetInfo(value); }
		}
		public void SetInfo(Msg_AskSaleItemInfo value)
		{
			hasInfo = true;
			info_ = value;
		}
		
		// optional string appId = 4;
		private string appId_ = "";
		public const int appIdFieldNumber = 4;
		private bool hasAppId;
		public bool HasAppId
		{
			get { return hasAppId; }
		}
		public string AppId
		{
			get { return appId_; }
			set { SetAppId(value); }
		}
		/// <summary>
		/// Raises the flag for any string, the empty one included, so an explicitly set "" is still
		/// written.
		/// </summary>
		public void SetAppId(string value)
		{
			hasAppId = true;
			appId_ = value;
		}

	    private int memoizedSerializedSize = -1;

        public override int SerializedSize()
        {
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
    if (HasPlayerGuid) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
				}
				if (HasPlayerAccountId) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, PlayerAccountId);
				}
				{
					int psize = Info.SerializedSize();
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) psize) + psize;
				}
				if (HasAppId) {
					// Tag, then a varint of the UTF-8 byte count, then the bytes. "ab" costs 1+1+2
					// = 4, and a non-ASCII character adds more than one byte.
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(4, AppId);
				}
			memoizedSerializedSize = size;
			return size;
        }

        public override void WriteTo(CodedOutputStream output)
		{
			// The returned size is unused; the call fills the size cache, including Info's, before
			// writing.
			int _ = SerializedSize();
    if (HasPlayerGuid) {
				output.WriteInt64(1, PlayerGuid);
			}
			if (HasPlayerAccountId) {
				output.WriteInt64(2, PlayerAccountId);
			}
			{
				output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
				output.WriteRawVarint32((uint) Info.SerializedSize());
				Info.WriteTo(output);
			}
			if (HasAppId) {
				output.WriteString(4, AppId);
			}
		}

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
        // _base must be a GWAskAuctionSaleList or the cast throws. The same object is filled and
        // returned.
        GWAskAuctionSaleList item = (GWAskAuctionSaleList)_base;
        while (true)
        {
            uint tag = input.ReadTag();
            switch (tag)
            {
                case 0:
                    {
                        return item;
                    }
                case 8:
                    {
                        item.PlayerGuid = input.ReadInt64();
                        break;
                    }
                case 16:
                    {
                        item.PlayerAccountId = input.ReadInt64();
                        break;
                    }
                case 26:
                    {
                        // A second tag 26 replaces Info with a new instance instead of merging
                        // into the first.
                        Msg_AskSaleItemInfo subItem = new Msg_AskSaleItemInfo();
                        input.ReadMessage(subItem);
                        item.Info = subItem;
                        break;
                    }
                // 34 is field 4 with length-delimited wire type (4<<3|2), read as a UTF-8 string.
                case 34:
                    {
                        item.AppId = input.ReadString();
                        break;
                    }
            }
        }
    }
		public override bool IsInitialized() {
			// Info is checked only when set, though WriteTo emits it either way.
			if (HasInfo) {
				if (!Info.IsInitialized()) return false;
			}
			return true;
		}
    }
}
