/*
 * Carries an int32 RetCode, three optional int64 ids and a string AppId, and converts them to and
 * from the protocol buffer wire format. The id fields resemble GWBuyAuctionItem's, but here
 * ItemGuid, PlayerAccountId and PlayerGuid sit at fields 2 to 4 behind RetCode, and there is no
 * BankMoney. Presence flags raised by the setters pick which fields are sized and written. The
 * size is cached after first use, and MergeFrom decodes tags into the setters until the stream
 * ends.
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
	public class GWBuyAuctionItemConfirm : PacketDistributed
	{
		// optional int32 retCode = 1;
		private int retCode_ = 0;
		public const int retCodeFieldNumber = 1;
		private bool hasRetCode;
		public bool HasRetCode
		{
			get { return hasRetCode; }
		}
		public int RetCode
		{
			get { return retCode_; }
			set { SetRetCode(value); }
		}
		/// <summary>
		/// Any value, 0 included, raises the flag, so an explicit 0 is still sent.
		/// </summary>
		public void SetRetCode(int value)
		{
			hasRetCode = true;
			retCode_ = value;
		}
		
		// optional int64 itemGuid = 2;
		private long itemGuid_ = 0L;
		public const int itemGuidFieldNumber = 2;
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
		
		// optional int64 playerAccountId = 3;
		private long playerAccountId_ = 0L;
		public const int playerAccountIdFieldNumber = 3;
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
		
		// optional int64 playerGuid = 4;
		private long playerGuid_ = 0L;
		public const int playerGuidFieldNumber = 4;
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
		
		// optional string appId = 5;
		private string appId_ = "";
		public const int appIdFieldNumber = 5;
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
    if (HasRetCode) {
					// An explicitly set RetCode of 0 costs 2 bytes, a tag plus a single zero byte.
					// A negative code costs 11.
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
				}
				if (HasItemGuid) {
					// Field numbers 2 to 4 all fit a one-byte tag, so each id costs 1 byte plus
					// its varint. Values 0 to 127 take 1 byte, and a negative id takes 10.
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, ItemGuid);
				}
				if (HasPlayerAccountId) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(3, PlayerAccountId);
				}
				if (HasPlayerGuid) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(4, PlayerGuid);
				}
				if (HasAppId) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(5, AppId);
				}
			// Cached before returning, so WriteTo and any caller framing this message reuse it.
			memoizedSerializedSize = size;
			return size;
        }

        public override void WriteTo(CodedOutputStream output)
		{
			// Fills the size cache before any output; the value itself is unused.
			int _ = SerializedSize();
    if (HasRetCode) {
				output.WriteInt32(1, RetCode);
			}
			// Fields are written in ascending field number, the same order SerializedSize summed
			// them in.
			if (HasItemGuid) {
				output.WriteInt64(2, ItemGuid);
			}
			if (HasPlayerAccountId) {
				output.WriteInt64(3, PlayerAccountId);
			}
			if (HasPlayerGuid) {
				output.WriteInt64(4, PlayerGuid);
			}
			if (HasAppId) {
				output.WriteString(5, AppId);
			}
		}

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
        // _base must be a GWBuyAuctionItemConfirm or the cast throws. The same object is filled
        // and returned.
        GWBuyAuctionItemConfirm item = (GWBuyAuctionItemConfirm)_base;
        while (true)
        {
            // Tag 8 reads RetCode, and 16, 24 and 32 read the ids at fields 2 to 4 (n<<3|0). 42 is
            // field 5 length-delimited. Tag 32 here is PlayerGuid, while in GWBuyAuctionItem it is
            // BankMoney, so bytes of one type read as the other land in different fields.
            uint tag = input.ReadTag();
            switch (tag)
            {
                case 0:
                    {
                        return item;
                    }
                case 8:
                    {
                        item.RetCode = input.ReadInt32();
                        break;
                    }
                case 16:
                    {
                        item.ItemGuid = input.ReadInt64();
                        break;
                    }
                case 24:
                    {
                        item.PlayerAccountId = input.ReadInt64();
                        break;
                    }
                case 32:
                    {
                        item.PlayerGuid = input.ReadInt64();
                        break;
                    }
                case 42:
                    {
                        item.AppId = input.ReadString();
                        break;
                    }
            }
        }
    }
		/// <summary>
		/// No required fields and nothing nested, so it always returns true.
		/// </summary>
		public override bool IsInitialized() {
			return true;
		}
    }
}
