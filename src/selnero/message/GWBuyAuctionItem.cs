/*
 * Carries three optional int64 ids, an int32 BankMoney amount and a string AppId, and converts
 * them to and from the protocol buffer wire format. Each field has a value and a presence flag
 * raised only by its setter. SerializedSize sums the encoded size of the flagged fields and caches
 * it. WriteTo emits those fields in field-number order, and MergeFrom decodes a stream into an
 * existing instance through the same setters, so decoded fields come back flagged.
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
	public class GWBuyAuctionItem : PacketDistributed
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
		/// <summary>
		/// Like every setter here, it raises the presence flag even for 0, so an explicit 0 is
		/// sent.
		/// </summary>
		public void SetItemGuid(long value)
		{
			hasItemGuid = true;
			itemGuid_ = value;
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
		
		// optional int64 playerGuid = 3;
		private long playerGuid_ = 0L;
		public const int playerGuidFieldNumber = 3;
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
		
		// optional int32 bankMoney = 4;
		private int bankMoney_ = 0;
		public const int bankMoneyFieldNumber = 4;
		private bool hasBankMoney;
		public bool HasBankMoney
		{
			get { return hasBankMoney; }
		}
		public int BankMoney
		{
			get { return bankMoney_; }
			set { SetBankMoney(value); }
		}
		/// <summary>
		/// Negative amounts are accepted and flagged like any other value. On the wire, an int32
		/// below zero takes 10 value bytes.
		/// </summary>
		public void SetBankMoney(int value)
		{
			hasBankMoney = true;
			bankMoney_ = value;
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

	    /// <summary>
	    /// Shared by SerializedSize and WriteTo. It holds the first computed total and is returned
	    /// as is on later calls.
	    /// </summary>
	    private int memoizedSerializedSize = -1;

        public override int SerializedSize()
        {
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
    if (HasItemGuid) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, ItemGuid);
				}
				if (HasPlayerAccountId) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, PlayerAccountId);
				}
				if (HasPlayerGuid) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(3, PlayerGuid);
				}
				if (HasBankMoney) {
					// BankMoney 1000 needs a 2-byte varint because 1000 >= 128, so this adds 1+2 =
					// 3.
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, BankMoney);
				}
				if (HasAppId) {
					// The string length counts UTF-8 bytes, not characters.
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(5, AppId);
				}
			memoizedSerializedSize = size;
			return size;
        }

        public override void WriteTo(CodedOutputStream output)
		{
			// Called for its cache side effect; the returned size is not used here.
			int _ = SerializedSize();
    if (HasItemGuid) {
				output.WriteInt64(1, ItemGuid);
			}
			if (HasPlayerAccountId) {
				output.WriteInt64(2, PlayerAccountId);
			}
			if (HasPlayerGuid) {
				output.WriteInt64(3, PlayerGuid);
			}
			if (HasBankMoney) {
				output.WriteInt32(4, BankMoney);
			}
			if (HasAppId) {
				output.WriteString(5, AppId);
			}
		}

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
        // _base must be a GWBuyAuctionItem or the cast throws InvalidCastException. The method
        // fills and returns that same object.
        GWBuyAuctionItem item = (GWBuyAuctionItem)_base;
        while (true)
        {
            // Tags 8, 16, 24 and 32 are fields 1 to 4 as varints (n<<3|0), and 42 is field 5
            // length-delimited (5<<3|2). An empty stream returns the instance unchanged, with no
            // flag raised.
            uint tag = input.ReadTag();
            switch (tag)
            {
                case 0:
                    {
                        return item;
                    }
                case 8:
                    {
                        item.ItemGuid = input.ReadInt64();
                        break;
                    }
                case 16:
                    {
                        item.PlayerAccountId = input.ReadInt64();
                        break;
                    }
                case 24:
                    {
                        item.PlayerGuid = input.ReadInt64();
                        break;
                    }
                case 32:
                    {
                        item.BankMoney = input.ReadInt32();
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
		/// No field is required and there are no nested messages, so any instance passes.
		/// </summary>
		public override bool IsInitialized() {
			return true;
		}
    }
}
