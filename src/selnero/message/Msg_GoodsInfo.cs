/*
 * Holds one goods record as a protocol buffer message and converts it to and from the wire format.
 * Each of the fourteen fields has a value, a presence flag and a field-number constant, and every
 * setter, the property setters included, raises that flag. SerializedSize and WriteTo both visit
 * only fields whose flag is set, in ascending field number, and SerializedSize caches its result
 * for later calls. MergeFrom reads tags from a stream into an existing instance until the stream
 * reports tag 0, assigning each field through its property so its flag is raised too.
 */
using System;
using Google.ProtocolBuffers;

using selnero;

namespace selnero.message 
{ 
	[System.Serializable]
	public class Msg_GoodsInfo : PacketDistributed {
		/// <summary>
		/// The constructor leaves every presence flag false, so a new instance serializes to zero
		/// bytes until a field is set.
		/// </summary>
		public Msg_GoodsInfo() {

		}

		/// <summary>
		/// Field 1 shows the pattern every field below repeats: the constant is the wire field
		/// number, the bool records whether the field was ever assigned, and the value starts at
		/// the proto default.
		/// </summary>
		public const int goodsidFieldNumber = 1;
		private bool hasGoodsid;
		private int goodsid_ = 0;
		public bool HasGoodsid {
			get { return hasGoodsid; }
		}
		/// <summary>
		/// Reading the property never checks the flag, so an unset Goodsid reads as 0 just like one
		/// set to 0; HasGoodsid tells the two apart.
		/// </summary>
		public int Goodsid {
			get { return goodsid_; }
			set { SetGoodsid(value); }
		}  
		/// <summary>
		/// The flag is raised without comparing against the default, so an explicit SetGoodsid(0)
		/// is still serialized and costs 2 bytes, one for the tag and one for the varint.
		/// </summary>
		public void SetGoodsid(int value) {
			hasGoodsid = true;
			goodsid_ = value;
		}
		
		public const int goodsnameFieldNumber = 2;
		private bool hasGoodsname;
		/// <summary>
		/// String fields default to empty rather than null.
		/// </summary>
		private string goodsname_ = "";
		public bool HasGoodsname {
			get { return hasGoodsname; }
		}
		public string Goodsname {
			get { return goodsname_; }
			set { SetGoodsname(value); }
		}  
		public void SetGoodsname(string value) {
			hasGoodsname = true;
			goodsname_ = value;
		}
		
		public const int goodstypeFieldNumber = 3;
		private bool hasGoodstype;
		private int goodstype_ = 0;
		public bool HasGoodstype {
			get { return hasGoodstype; }
		}
		public int Goodstype {
			get { return goodstype_; }
			set { SetGoodstype(value); }
		}  
		public void SetGoodstype(int value) {
			hasGoodstype = true;
			goodstype_ = value;
		}
		
		public const int ingotnumFieldNumber = 4;
		private bool hasIngotnum;
		private int ingotnum_ = 0;
		public bool HasIngotnum {
			get { return hasIngotnum; }
		}
		public int Ingotnum {
			get { return ingotnum_; }
			set { SetIngotnum(value); }
		}  
		public void SetIngotnum(int value) {
			hasIngotnum = true;
			ingotnum_ = value;
		}
		
		public const int firstgiftFieldNumber = 5;
		private bool hasFirstgift;
		private int firstgift_ = 0;
		public bool HasFirstgift {
			get { return hasFirstgift; }
		}
		public int Firstgift {
			get { return firstgift_; }
			set { SetFirstgift(value); }
		}  
		public void SetFirstgift(int value) {
			hasFirstgift = true;
			firstgift_ = value;
		}
		
		public const int eachgiftFieldNumber = 6;
		private bool hasEachgift;
		private int eachgift_ = 0;
		public bool HasEachgift {
			get { return hasEachgift; }
		}
		public int Eachgift {
			get { return eachgift_; }
			set { SetEachgift(value); }
		}  
		public void SetEachgift(int value) {
			hasEachgift = true;
			eachgift_ = value;
		}
		
		public const int carddayFieldNumber = 7;
		private bool hasCardday;
		private int cardday_ = 0;
		public bool HasCardday {
			get { return hasCardday; }
		}
		public int Cardday {
			get { return cardday_; }
			set { SetCardday(value); }
		}  
		public void SetCardday(int value) {
			hasCardday = true;
			cardday_ = value;
		}
		
		public const int rmbpriceFieldNumber = 8;
		private bool hasRmbprice;
		private int rmbprice_ = 0;
		public bool HasRmbprice {
			get { return hasRmbprice; }
		}
		public int Rmbprice {
			get { return rmbprice_; }
			set { SetRmbprice(value); }
		}  
		public void SetRmbprice(int value) {
			hasRmbprice = true;
			rmbprice_ = value;
		}
		
		public const int usdpriceFieldNumber = 9;
		private bool hasUsdprice;
		private int usdprice_ = 0;
		public bool HasUsdprice {
			get { return hasUsdprice; }
		}
		public int Usdprice {
			get { return usdprice_; }
			set { SetUsdprice(value); }
		}  
		public void SetUsdprice(int value) {
			hasUsdprice = true;
			usdprice_ = value;
		}
		
		public const int goodstagFieldNumber = 10;
		private bool hasGoodstag;
		private int goodstag_ = 0;
		public bool HasGoodstag {
			get { return hasGoodstag; }
		}
		public int Goodstag {
			get { return goodstag_; }
			set { SetGoodstag(value); }
		}  
		public void SetGoodstag(int value) {
			hasGoodstag = true;
			goodstag_ = value;
		}
		
		public const int goodssortFieldNumber = 11;
		private bool hasGoodssort;
		private int goodssort_ = 0;
		public bool HasGoodssort {
			get { return hasGoodssort; }
		}
		public int Goodssort {
			get { return goodssort_; }
			set { SetGoodssort(value); }
		}  
		public void SetGoodssort(int value) {
			hasGoodssort = true;
			goodssort_ = value;
		}
		
		public const int chargeStatusFieldNumber = 12;
		private bool hasChargeStatus;
		private int chargeStatus_ = 0;
		public bool HasChargeStatus {
			get { return hasChargeStatus; }
		}
		public int ChargeStatus {
			get { return chargeStatus_; }
			set { SetChargeStatus(value); }
		}  
		public void SetChargeStatus(int value) {
			hasChargeStatus = true;
			chargeStatus_ = value;
		}
		
		public const int briefFieldNumber = 13;
		private bool hasBrief;
		private string brief_ = "";
		public bool HasBrief {
			get { return hasBrief; }
		}
		public string Brief {
			get { return brief_; }
			set { SetBrief(value); }
		}  
		public void SetBrief(string value) {
			hasBrief = true;
			brief_ = value;
		}
		
		public const int iconFieldNumber = 14;
		private bool hasIcon;
		private string icon_ = "";
		public bool HasIcon {
			get { return hasIcon; }
		}
		public string Icon {
			get { return icon_; }
			set { SetIcon(value); }
		}  
		public void SetIcon(string value) {
			hasIcon = true;
			icon_ = value;
		}
		
	/// <summary>
	/// Minus one marks a size that has not been computed yet, since any real size is zero or more.
	/// </summary>
	private int memoizedSerializedSize = -1;
	
	/// <summary>
	/// Sums the encoded size of each present field as tag bytes plus payload. For example, Goodsid
	/// 150 costs 3 bytes (one tag byte, two varint bytes), and Goodsname "abc" costs 5 (tag byte,
	/// length byte, three characters). A negative int32 is encoded as a 10-byte varint.
	/// </summary>
	public override int SerializedSize() {
		int size = memoizedSerializedSize;
		// Once a size is stored, later calls return it without rereading the fields; none of the
		// setters reset memoizedSerializedSize.
		if (size != -1) return size;

		size = 0;
		if (HasGoodsid) {
			size += CodedOutputStream.ComputeInt32Size(1, Goodsid);
		}
		if (HasGoodsname) {
			size += CodedOutputStream.ComputeStringSize(2, Goodsname);
		}
		if (HasGoodstype) {
			size += CodedOutputStream.ComputeInt32Size(3, Goodstype);
		}
		if (HasIngotnum) {
			size += CodedOutputStream.ComputeInt32Size(4, Ingotnum);
		}
		if (HasFirstgift) {
			size += CodedOutputStream.ComputeInt32Size(5, Firstgift);
		}
		if (HasEachgift) {
			size += CodedOutputStream.ComputeInt32Size(6, Eachgift);
		}
		if (HasCardday) {
			size += CodedOutputStream.ComputeInt32Size(7, Cardday);
		}
		if (HasRmbprice) {
			size += CodedOutputStream.ComputeInt32Size(8, Rmbprice);
		}
		if (HasUsdprice) {
			size += CodedOutputStream.ComputeInt32Size(9, Usdprice);
		}
		if (HasGoodstag) {
			// Fields 10 to 14 pass their constants instead of literals; these numbers must match
			// the tags MergeFrom switches on.
			size += CodedOutputStream.ComputeInt32Size(goodstagFieldNumber, Goodstag);
		}
		if (HasGoodssort) {
			size += CodedOutputStream.ComputeInt32Size(goodssortFieldNumber, Goodssort);
		}
		if (HasChargeStatus) {
			size += CodedOutputStream.ComputeInt32Size(chargeStatusFieldNumber, ChargeStatus);
		}
		if (HasBrief) {
			size += CodedOutputStream.ComputeStringSize(briefFieldNumber, Brief);
		}
		if (HasIcon) {
			size += CodedOutputStream.ComputeStringSize(iconFieldNumber, Icon);
		}
		memoizedSerializedSize = size;
		return size;
	}
	/// <summary>
	/// Writes present fields in ascending field number, the same order SerializedSize counts them
	/// in. The call to SerializedSize at the start fills the size cache.
	/// </summary>
	public override void WriteTo(CodedOutputStream output) {
		int size = SerializedSize();
		if (HasGoodsid) {
			output.WriteInt32(1, Goodsid);
		}
		if (HasGoodsname) {
			output.WriteString(2, Goodsname);
		}
		if (HasGoodstype) {
			output.WriteInt32(3, Goodstype);
		}
		if (HasIngotnum) {
			output.WriteInt32(4, Ingotnum);
		}
		if (HasFirstgift) {
			output.WriteInt32(5, Firstgift);
		}
		if (HasEachgift) {
			output.WriteInt32(6, Eachgift);
		}
		if (HasCardday) {
			output.WriteInt32(7, Cardday);
		}
		if (HasRmbprice) {
			output.WriteInt32(8, Rmbprice);
		}
		if (HasUsdprice) {
			output.WriteInt32(9, Usdprice);
		}
		if (HasGoodstag) {
			output.WriteInt32(goodstagFieldNumber, Goodstag);
		}
		if (HasGoodssort) {
			output.WriteInt32(goodssortFieldNumber, Goodssort);
		}
		if (HasChargeStatus) {
			output.WriteInt32(chargeStatusFieldNumber, ChargeStatus);
		}
		if (HasBrief) {
			output.WriteString(briefFieldNumber, Brief);
		}
		if (HasIcon) {
			output.WriteString(iconFieldNumber, Icon);
		}
	}
	
	/// <summary>
	/// Fills the instance passed as _base rather than a new one and returns it; a _base of another
	/// type makes the cast throw InvalidCastException. Fields absent from the input keep their
	/// previous values and flags.
	/// </summary>
	public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
		Msg_GoodsInfo temp=(Msg_GoodsInfo)_base;
	while (true) {
	// Each tag is the field number shifted left three bits, ORed with the wire type, where varint
	// is 0 and length-delimited is 2. So field 1 as a varint gives 8, and field 2 as a string
	// gives 2*8+2 = 18.
	uint tag2 = input.ReadTag();
		switch(tag2) {
		// ReadTag yields 0 at the end of the input, and this case is the only return from the
		// loop.
		case 0: 
		    return temp;
		    default: {
		        break;
		    }
		    case 8: {
		        // If the same field appears twice in the input, the later value overwrites the
		        // earlier one.
		        temp.Goodsid = (int)input.ReadInt32();
		        break;
		    }
		    case 18: {
		        temp.Goodsname = input.ReadString();
		        break;
		    }
		    case 24: {
		        temp.Goodstype = (int)input.ReadInt32();
		        break;
		    }
		    case 32: {
		        temp.Ingotnum = (int)input.ReadInt32();
		        break;
		    }
		    case 40: {
		        temp.Firstgift = (int)input.ReadInt32();
		        break;
		    }
		    case 48: {
		        temp.Eachgift = (int)input.ReadInt32();
		        break;
		    }
		    case 56: {
		        temp.Cardday = (int)input.ReadInt32();
		        break;
		    }
		    case 64: {
		        temp.Rmbprice = (int)input.ReadInt32();
		        break;
		    }
		    case 72: {
		        temp.Usdprice = (int)input.ReadInt32();
		        break;
		    }
		    case 80: {
		        temp.Goodstag = (int)input.ReadInt32();
		        break;
		    }
		    case 88: {
		        temp.Goodssort = (int)input.ReadInt32();
		        break;
		    }
		    case 96: {
		        temp.ChargeStatus = (int)input.ReadInt32();
		        break;
		    }
		    // Field 13 is length-delimited, so its tag is 13*8+2 = 106; field 14 gives 114 the
		    // same way.
		    case 106: {
		        temp.Brief = input.ReadString();
		        break;
		    }
		    case 114: {
		        temp.Icon = input.ReadString();
		        break;
		    }
		}
	}
	}
	/// <summary>
	/// Returns true without any checks, since no field is required; a message with every flag false
	/// is still valid to write.
	/// </summary>
	public override bool IsInitialized() {
        return true;
	}
	}
}
