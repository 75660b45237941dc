/*
 * Holds a reply with a return code, a list of integers and two more optional integers, and
 * converts it to and from protocol buffer wire format by hand. Each setter raises a presence flag,
 * and SerializedSize and WriteTo emit only flagged fields, in ascending field order 1, 2, 3, 8,
 * plus every list entry. SerializedSize caches its total in memoizedSerializedSize. MergeFrom
 * decodes tags into the instance passed as _base until the input runs out.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  
  #region Messages
  [global::System.Serializable]
  public class GCAskSignRet : PacketDistributed {
    #region Constructors and field initializers

    public GCAskSignRet() { }

    #endregion
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;

    #region Properties

    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Raises the flag even for 0, so an explicit zero return code is still written, costing 2
    /// bytes: one tag byte and one varint byte.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      // -1 means the size has not been computed yet; any other value is returned as is, so the
      // first call fixes the size.
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasRetCode) {
        // An int32 costs its tag byte plus its varint. The value 5 takes 2 bytes, while a negative
        // value is sign-extended to 10 varint bytes, giving 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      {
        int dataSize = 0;
        // Field 2 is written unpacked, each element with its own tag, and tag 16 fits in one byte,
        // which is the 1 per element added below. For elements 1 and 300 the data is 1 + 2 bytes
        // and the tags 2 bytes, giving 5.
        foreach (int element in SignInListList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * SignInList_.Count;
      }
      if (HasSignInSumDays) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, SignInSumDays);
      }
      if (HasSignTimes) {
        // Field 8 has tag 64, still a single byte, so this is one byte plus the varint.
        size += pb::CodedOutputStream.ComputeInt32Size(8, SignTimes);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (SignInList_.Count > 0) {
        foreach (int element in SignInListList) {
          output.WriteInt32(2, element);
        }
      }
      if (HasSignInSumDays) {
        output.WriteInt32(3, SignInSumDays);
      }
      if (HasSignTimes) {
        output.WriteInt32(8, SignTimes);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCAskSignRet, or this cast throws. Decoded values land on _base, not on this
	// instance.
	GCAskSignRet this_ = (GCAskSignRet)(object)_base;
      while (true) {
        // ReadTag yields 0 at the end of input, which ends the loop and returns the filled
        // message.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          // A tag is the field number shifted left by 3, with the wire type in the low bits, so 8,
          // 16, 24 and 64 are fields 1, 2, 3 and 8 as varints.
          case 8: {
            this_.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            // List values are appended, so merging into a message that already has entries keeps
            // them, while scalar fields are overwritten and the last value wins.
            this_.AddSignInList(input.ReadInt32());
            break;
          }
          case 24: {
            this_.SignInSumDays = input.ReadInt32();
            break;
          }
          case 64: {
            this_.SignTimes = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #endregion
    #region Fields
    public const int SignInListFieldNumber = 2;
    private pbc::PopsicleList<int> SignInList_ = new pbc::PopsicleList<int>();
    #endregion
    #region Fields
    public const int SignInSumDaysFieldNumber = 3;
    private bool hasSignInSumDays;
    private int SignInSumDays_ = 0;
    #endregion
    #region Fields
    public const int SignTimesFieldNumber = 8;
    private bool hasSignTimes;
    private int SignTimes_ = 0;
    #endregion
    
    #region Properties
      
    public scg::IList<int> SignInListList {
      // Callers get a read-only view, and entries are added only through AddSignInList.
      get { return pbc::Lists.AsReadOnly(SignInList_); }
    }
    public int SignInListCount {
      get { return SignInList_.Count; }
    }
    public int GetSignInList(int index) {
      return SignInList_[index];
    }
    public void AddSignInList(int value) {
      SignInList_.Add(value);
    }
    public bool HasSignInSumDays {
      get { return hasSignInSumDays; }
    }
    public int SignInSumDays {
      get { return SignInSumDays_; }
      set { SetSignInSumDays(value); }
    }
    public void SetSignInSumDays(int value) {
      hasSignInSumDays = true;
      SignInSumDays_ = value;
    }
    public bool HasSignTimes {
      get { return hasSignTimes; }
    }
    public int SignTimes {
      get { return SignTimes_; }
      set { SetSignTimes(value); }
    }
    public void SetSignTimes(int value) {
      hasSignTimes = true;
      SignTimes_ = value;
    }
        private int memoizedSerializedSize = -1;

    /// <summary>
    /// No field is required, so any state counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }
  
  #endregion
}

#endregion Designer generated code
