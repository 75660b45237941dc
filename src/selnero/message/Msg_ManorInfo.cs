/*
 * Holds one manor record as a protobuf-style message: a manor id, a left side in fields 2–11, a
 * right side in fields 12–21 with the same types, three repeated history lists, an owner and an
 * open value. Each scalar setter stores the value and raises a has-flag, and SerializedSize and
 * WriteTo include only fields whose flag is set, in ascending field-number order. MergeFrom reads
 * tags until the stream yields 0 and sends each known tag to the matching setter or Add method, so
 * scalars overwrite and repeated fields append. SerializedSize caches its first result in
 * memoizedSerializedSize, which WriteTo's call fills.
 */
#pragma warning disable 1591, 0612
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;

namespace selnero.message {
  [Serializable]
  public partial class Msg_ManorInfo : PacketDistributed {
    /// <summary>
    /// Field number 1; MergeFrom matches it as tag 8, which is (1 &lt;&lt; 3) | 0, the varint wire
    /// type.
    /// </summary>
    public const int manoridFieldNumber = 1;
    /// <summary>
    /// Presence flag, raised by SetManorid even for the value 0, so an explicit zero is still sized
    /// and written; with the flag clear the field is left out of the output entirely.
    /// </summary>
    private bool hasManorid;
    public bool HasManorid{get{return hasManorid;}}
    private  int manorid_ = 0;
    /// <summary>
    /// The setter routes through SetManorid, so the assignments in MergeFrom also mark the field
    /// present.
    /// </summary>
    public int Manorid{get{return manorid_;}set{SetManorid(value);}}
    public void SetManorid(int value) {
      hasManorid = true;
      manorid_ = value;
    }

    /// <summary>
    /// Field 2 holds a 64-bit value, sized with ComputeInt64Size and read from tag 16 = (2 &lt;&lt;
    /// 3) | 0.
    /// </summary>
    public const int leftidFieldNumber = 2;
    private bool hasLeftid;
    public bool HasLeftid{get{return hasLeftid;}}
    private  long leftid_ = 0L;
    public long Leftid{get{return leftid_;}set{SetLeftid(value);}}
    public void SetLeftid(long value) {
      hasLeftid = true;
      leftid_ = value;
    }

    /// <summary>
    /// String field 3 uses wire type 2 (length-delimited), which gives tag 26 = (3 &lt;&lt; 3) | 2
    /// in MergeFrom.
    /// </summary>
    public const int leftNameFieldNumber = 3;
    private bool hasLeftName;
    public bool HasLeftName{get{return hasLeftName;}}
    private  string leftName_ = "";
    public string LeftName{get{return leftName_;}set{SetLeftName(value);}}
    public void SetLeftName(string value) {
      hasLeftName = true;
      leftName_ = value;
    }

    /// <summary>
    /// Field 4 is also length-delimited, tag 34 = (4 &lt;&lt; 3) | 2.
    /// </summary>
    public const int leftLeaderFieldNumber = 4;
    private bool hasLeftLeader;
    public bool HasLeftLeader{get{return hasLeftLeader;}}
    private  string leftLeader_ = "";
    public string LeftLeader{get{return leftLeader_;}set{SetLeftLeader(value);}}
    public void SetLeftLeader(string value) {
      hasLeftLeader = true;
      leftLeader_ = value;
    }

    /// <summary>
    /// Field 5 is carried as a string, not an integer, so it is sized and written length-delimited
    /// under tag 42 = (5 &lt;&lt; 3) | 2.
    /// </summary>
    public const int leftNumFieldNumber = 5;
    private bool hasLeftNum;
    public bool HasLeftNum{get{return hasLeftNum;}}
    private  string leftNum_ = "";
    public string LeftNum{get{return leftNum_;}set{SetLeftNum(value);}}
    public void SetLeftNum(string value) {
      hasLeftNum = true;
      leftNum_ = value;
    }

    /// <summary>
    /// Int fields 6 to 11 are plain varints; their tags step by 8, from 48 for field 6 up to 88 for
    /// field 11.
    /// </summary>
    public const int leftbidnumFieldNumber = 6;
    private bool hasLeftbidnum;
    public bool HasLeftbidnum{get{return hasLeftbidnum;}}
    private  int leftbidnum_ = 0;
    public int Leftbidnum{get{return leftbidnum_;}set{SetLeftbidnum(value);}}
    public void SetLeftbidnum(int value) {
      hasLeftbidnum = true;
      leftbidnum_ = value;
    }

    public const int leftsupFieldNumber = 7;
    private bool hasLeftsup;
    public bool HasLeftsup{get{return hasLeftsup;}}
    private  int leftsup_ = 0;
    public int Leftsup{get{return leftsup_;}set{SetLeftsup(value);}}
    public void SetLeftsup(int value) {
      hasLeftsup = true;
      leftsup_ = value;
    }

    public const int leftLvFieldNumber = 8;
    private bool hasLeftLv;
    public bool HasLeftLv{get{return hasLeftLv;}}
    private  int leftLv_ = 0;
    public int LeftLv{get{return leftLv_;}set{SetLeftLv(value);}}
    public void SetLeftLv(int value) {
      hasLeftLv = true;
      leftLv_ = value;
    }

    public const int leftPowerFieldNumber = 9;
    private bool hasLeftPower;
    public bool HasLeftPower{get{return hasLeftPower;}}
    private  int leftPower_ = 0;
    public int LeftPower{get{return leftPower_;}set{SetLeftPower(value);}}
    public void SetLeftPower(int value) {
      hasLeftPower = true;
      leftPower_ = value;
    }

    /// <summary>
    /// From field 10 on, SerializedSize and WriteTo pass the named constant instead of a literal
    /// number; the encoded tag is the same either way.
    /// </summary>
    public const int leftCareerFieldNumber = 10;
    private bool hasLeftCareer;
    public bool HasLeftCareer{get{return hasLeftCareer;}}
    private  int leftCareer_ = 0;
    public int LeftCareer{get{return leftCareer_;}set{SetLeftCareer(value);}}
    public void SetLeftCareer(int value) {
      hasLeftCareer = true;
      leftCareer_ = value;
    }

    public const int leftSexFieldNumber = 11;
    private bool hasLeftSex;
    public bool HasLeftSex{get{return hasLeftSex;}}
    private  int leftSex_ = 0;
    public int LeftSex{get{return leftSex_;}set{SetLeftSex(value);}}
    public void SetLeftSex(int value) {
      hasLeftSex = true;
      leftSex_ = value;
    }

    /// <summary>
    /// Right-side fields 12–21 repeat the types and order of left-side fields 2–11, each number
    /// raised by 10; e.g. field 12 is read as tag 96 = (12 &lt;&lt; 3) | 0.
    /// </summary>
    public const int rightidFieldNumber = 12;
    private bool hasRightid;
    public bool HasRightid{get{return hasRightid;}}
    private  long rightid_ = 0L;
    public long Rightid{get{return rightid_;}set{SetRightid(value);}}
    public void SetRightid(long value) {
      hasRightid = true;
      rightid_ = value;
    }

    /// <summary>
    /// Tag 106 = (13 &lt;&lt; 3) | 2; fields 13 to 15 are the right-side strings.
    /// </summary>
    public const int rightNameFieldNumber = 13;
    private bool hasRightName;
    public bool HasRightName{get{return hasRightName;}}
    private  string rightName_ = "";
    public string RightName{get{return rightName_;}set{SetRightName(value);}}
    public void SetRightName(string value) {
      hasRightName = true;
      rightName_ = value;
    }

    public const int rightLeaderFieldNumber = 14;
    private bool hasRightLeader;
    public bool HasRightLeader{get{return hasRightLeader;}}
    private  string rightLeader_ = "";
    public string RightLeader{get{return rightLeader_;}set{SetRightLeader(value);}}
    public void SetRightLeader(string value) {
      hasRightLeader = true;
      rightLeader_ = value;
    }

    public const int rightNumFieldNumber = 15;
    private bool hasRightNum;
    public bool HasRightNum{get{return hasRightNum;}}
    private  string rightNum_ = "";
    public string RightNum{get{return rightNum_;}set{SetRightNum(value);}}
    public void SetRightNum(string value) {
      hasRightNum = true;
      rightNum_ = value;
    }

    /// <summary>
    /// Field 16 is the first whose tag passes 127: (16 &lt;&lt; 3) | 0 = 128, so its tag takes two
    /// varint bytes, and ComputeInt32Size counts both.
    /// </summary>
    public const int rightbidnumFieldNumber = 16;
    private bool hasRightbidnum;
    public bool HasRightbidnum{get{return hasRightbidnum;}}
    private  int rightbidnum_ = 0;
    public int Rightbidnum{get{return rightbidnum_;}set{SetRightbidnum(value);}}
    public void SetRightbidnum(int value) {
      hasRightbidnum = true;
      rightbidnum_ = value;
    }

    public const int rightsupFieldNumber = 17;
    private bool hasRightsup;
    public bool HasRightsup{get{return hasRightsup;}}
    private  int rightsup_ = 0;
    public int Rightsup{get{return rightsup_;}set{SetRightsup(value);}}
    public void SetRightsup(int value) {
      hasRightsup = true;
      rightsup_ = value;
    }

    public const int rightLvFieldNumber = 18;
    private bool hasRightLv;
    public bool HasRightLv{get{return hasRightLv;}}
    private  int rightLv_ = 0;
    public int RightLv{get{return rightLv_;}set{SetRightLv(value);}}
    public void SetRightLv(int value) {
      hasRightLv = true;
      rightLv_ = value;
    }

    public const int rightPowerFieldNumber = 19;
    private bool hasRightPower;
    public bool HasRightPower{get{return hasRightPower;}}
    private  int rightPower_ = 0;
    public int RightPower{get{return rightPower_;}set{SetRightPower(value);}}
    public void SetRightPower(int value) {
      hasRightPower = true;
      rightPower_ = value;
    }

    public const int rightCareerFieldNumber = 20;
    private bool hasRightCareer;
    public bool HasRightCareer{get{return hasRightCareer;}}
    private  int rightCareer_ = 0;
    public int RightCareer{get{return rightCareer_;}set{SetRightCareer(value);}}
    public void SetRightCareer(int value) {
      hasRightCareer = true;
      rightCareer_ = value;
    }

    public const int rightSexFieldNumber = 21;
    private bool hasRightSex;
    public bool HasRightSex{get{return hasRightSex;}}
    private  int rightSex_ = 0;
    public int RightSex{get{return rightSex_;}set{SetRightSex(value);}}
    public void SetRightSex(int value) {
      hasRightSex = true;
      rightSex_ = value;
    }

    /// <summary>
    /// Repeated string field 22; every element is written under its own tag 178 = (22 &lt;&lt; 3) |
    /// 2, and MergeFrom appends one element per occurrence.
    /// </summary>
    public const int historybidFieldNumber = 22;
    /// <summary>
    /// Callers see this list only through the read-only wrapper from historybidList and add to it
    /// only through AddHistorybid.
    /// </summary>
    private PopsicleList<string> historybid_ = new PopsicleList<string>();
    public IList<string> historybidList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(historybid_); }
    }
    public int historybidCount {
      get { return historybid_.Count; }
    }
    /// <summary>
    /// index must lie in 0..historybidCount-1.
    /// </summary>
    public string GetHistorybid(int index) {
      return historybid_[index];
    }
    public void AddHistorybid(string value) {
      historybid_.Add(value);
    }

    /// <summary>
    /// Repeated string field 23 (tag 186) is stored apart from historybid_; nothing in this class
    /// ties the two lists' lengths or order together.
    /// </summary>
    public const int historybidTimeFieldNumber = 23;
    private PopsicleList<string> historybidTime_ = new PopsicleList<string>();
    public IList<string> historybidTimeList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(historybidTime_); }
    }
    public int historybidTimeCount {
      get { return historybidTime_.Count; }
    }
    public string GetHistorybidTime(int index) {
      return historybidTime_[index];
    }
    public void AddHistorybidTime(string value) {
      historybidTime_.Add(value);
    }

    /// <summary>
    /// Repeated int field 24 is unpacked: each element carries its own varint tag 192 = (24
    /// &lt;&lt; 3) | 0, matching the per-element WriteInt32 in WriteTo.
    /// </summary>
    public const int historybidnumFieldNumber = 24;
    private PopsicleList<int> historybidnum_ = new PopsicleList<int>();
    public IList<int> historybidnumList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(historybidnum_); }
    }
    public int historybidnumCount {
      get { return historybidnum_.Count; }
    }
    public int GetHistorybidnum(int index) {
      return historybidnum_[index];
    }
    public void AddHistorybidnum(int value) {
      historybidnum_.Add(value);
    }

    /// <summary>
    /// Fields 25–27 come after the repeated lists in field-number order, so they are written after
    /// every history element.
    /// </summary>
    public const int owneridFieldNumber = 25;
    private bool hasOwnerid;
    public bool HasOwnerid{get{return hasOwnerid;}}
    private  long ownerid_ = 0L;
    public long Ownerid{get{return ownerid_;}set{SetOwnerid(value);}}
    public void SetOwnerid(long value) {
      hasOwnerid = true;
      ownerid_ = value;
    }

    /// <summary>
    /// Tag 210 = (26 &lt;&lt; 3) | 2, read back with ReadString.
    /// </summary>
    public const int ownerNameFieldNumber = 26;
    private bool hasOwnerName;
    public bool HasOwnerName{get{return hasOwnerName;}}
    private  string ownerName_ = "";
    public string OwnerName{get{return ownerName_;}set{SetOwnerName(value);}}
    public void SetOwnerName(string value) {
      hasOwnerName = true;
      ownerName_ = value;
    }

    /// <summary>
    /// Open state is an int, not a bool, encoded as a plain varint under tag 216 = (27 &lt;&lt; 3)
    /// | 0.
    /// </summary>
    public const int isOpenFieldNumber = 27;
    private bool hasIsOpen;
    public bool HasIsOpen{get{return hasIsOpen;}}
    private  int isOpen_ = 0;
    public int IsOpen{get{return isOpen_;}set{SetIsOpen(value);}}
    public void SetIsOpen(int value) {
      hasIsOpen = true;
      isOpen_ = value;
    }

    /// <summary>
    /// -1 marks the size as not yet computed, since any real size is 0 or more; once a size is
    /// stored, later calls return it without looking at the fields again.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasManorid) {
        // ComputeInt32Size counts the tag plus the varint value, and a negative int32 is
        // sign-extended to 10 bytes: Manorid = 5 costs 1 + 1 = 2 bytes, Manorid = -1 costs 1 + 10
        // = 11.
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Manorid);
      }
      if (HasLeftid) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, Leftid);
      }
      if (HasLeftName) {
        // ComputeStringSize counts tag, length prefix and UTF-8 bytes: LeftName "ab" costs 1 + 1 +
        // 2 = 4 bytes.
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, LeftName);
      }
      if (HasLeftLeader) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeStringSize(4, LeftLeader);
      }
      if (HasLeftNum) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeStringSize(5, LeftNum);
      }
      if (HasLeftbidnum) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, Leftbidnum);
      }
      if (HasLeftsup) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(7, Leftsup);
      }
      if (HasLeftLv) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(8, LeftLv);
      }
      if (HasLeftPower) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(9, LeftPower);
      }
      if (HasLeftCareer) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(leftCareerFieldNumber, LeftCareer);
      }
      if (HasLeftSex) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(leftSexFieldNumber, LeftSex);
      }
      if (HasRightid) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt64Size(rightidFieldNumber, Rightid);
      }
      if (HasRightName) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeStringSize(rightNameFieldNumber, RightName);
      }
      if (HasRightLeader) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeStringSize(rightLeaderFieldNumber, RightLeader);
      }
      if (HasRightNum) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeStringSize(rightNumFieldNumber, RightNum);
      }
      if (HasRightbidnum) {
        // From field 16 on every tag is 128 or more, so the library counts two tag bytes for each
        // of these fields.
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(rightbidnumFieldNumber, Rightbidnum);
      }
      if (HasRightsup) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(rightsupFieldNumber, Rightsup);
      }
      if (HasRightLv) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(rightLvFieldNumber, RightLv);
      }
      if (HasRightPower) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(rightPowerFieldNumber, RightPower);
      }
      if (HasRightCareer) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(rightCareerFieldNumber, RightCareer);
      }
      if (HasRightSex) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(rightSexFieldNumber, RightSex);
      }
      {
        int dataSize = 0;
        foreach (string element in historybidList) {
          // The one-argument overload sizes the element without a tag, as length prefix plus
          // bytes; tags are added just below.
          dataSize += Google. ProtocolBuffers.CodedOutputStream.ComputeStringSize(element);
        }
        size += dataSize;
        // Two tag bytes per element, since tag 178 needs two varint bytes; e.g. elements "a" and
        // "bc" give dataSize 2 + 3 = 5, plus 4 tag bytes, 9 in all. An empty list adds 0.
        size += 2 * historybid_.Count;
      }
      {
        int dataSize = 0;
        foreach (string element in historybidTimeList) {
          dataSize += Google. ProtocolBuffers.CodedOutputStream.ComputeStringSize(element);
        }
        size += dataSize;
        size += 2 * historybidTime_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in historybidnumList) {
          // Each int is sized without its tag, and the 2 bytes per element below cover tag 192;
          // e.g. values 1 and 300 give 1 + 2 = 3 plus 4, so 7.
          dataSize += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * historybidnum_.Count;
      }
      if (HasOwnerid) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt64Size(owneridFieldNumber, Ownerid);
      }
      if (HasOwnerName) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeStringSize(ownerNameFieldNumber, OwnerName);
      }
      if (HasIsOpen) {
        size += Google. ProtocolBuffers.CodedOutputStream.ComputeInt32Size(isOpenFieldNumber, IsOpen);
      }
      // Stored even when the total is 0, so a message with nothing set is also computed only once.
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      // Fields go out in the same order and under the same presence tests as in SerializedSize.
      if (HasManorid) {
        output.WriteInt32(1, Manorid);
      }
      if (HasLeftid) {
        output.WriteInt64(2, Leftid);
      }
      if (HasLeftName) {
        output.WriteString(3, LeftName);
      }
      if (HasLeftLeader) {
        output.WriteString(4, LeftLeader);
      }
      if (HasLeftNum) {
        output.WriteString(5, LeftNum);
      }
      if (HasLeftbidnum) {
        output.WriteInt32(6, Leftbidnum);
      }
      if (HasLeftsup) {
        output.WriteInt32(7, Leftsup);
      }
      if (HasLeftLv) {
        output.WriteInt32(8, LeftLv);
      }
      if (HasLeftPower) {
        output.WriteInt32(9, LeftPower);
      }
      if (HasLeftCareer) {
        output.WriteInt32(leftCareerFieldNumber, LeftCareer);
      }
      if (HasLeftSex) {
        output.WriteInt32(leftSexFieldNumber, LeftSex);
      }
      if (HasRightid) {
        output.WriteInt64(rightidFieldNumber, Rightid);
      }
      if (HasRightName) {
        output.WriteString(rightNameFieldNumber, RightName);
      }
      if (HasRightLeader) {
        output.WriteString(rightLeaderFieldNumber, RightLeader);
      }
      if (HasRightNum) {
        output.WriteString(rightNumFieldNumber, RightNum);
      }
      if (HasRightbidnum) {
        output.WriteInt32(rightbidnumFieldNumber, Rightbidnum);
      }
      if (HasRightsup) {
        output.WriteInt32(rightsupFieldNumber, Rightsup);
      }
      if (HasRightLv) {
        output.WriteInt32(rightLvFieldNumber, RightLv);
      }
      if (HasRightPower) {
        output.WriteInt32(rightPowerFieldNumber, RightPower);
      }
      if (HasRightCareer) {
        output.WriteInt32(rightCareerFieldNumber, RightCareer);
      }
      if (HasRightSex) {
        output.WriteInt32(rightSexFieldNumber, RightSex);
      }
      // Each element is its own tagged record, so list order on the wire follows list order here
      // and is restored by the Add calls in MergeFrom.
      if (historybid_.Count > 0) {
        foreach (string element in historybidList) {
          output.WriteString(historybidFieldNumber, element);
        }
      }
      if (historybidTime_.Count > 0) {
        foreach (string element in historybidTimeList) {
          output.WriteString(historybidTimeFieldNumber, element);
        }
      }
      // Ints are written one tagged varint per element, not as one packed block.
      if (historybidnum_.Count > 0) {
        foreach (int element in historybidnumList) {
          output.WriteInt32(historybidnumFieldNumber, element);
        }
      }
      if (HasOwnerid) {
        output.WriteInt64(owneridFieldNumber, Ownerid);
      }
      if (HasOwnerName) {
        output.WriteString(ownerNameFieldNumber, OwnerName);
      }
      if (HasIsOpen) {
        output.WriteInt32(isOpenFieldNumber, IsOpen);
      }
    }



    /// <summary>
    /// Reads into the instance passed as _base and returns that same instance; the cast throws
    /// InvalidCastException if _base is another PacketDistributed type. Scalars read here replace
    /// current values, repeated fields grow.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
    	Msg_ManorInfo _this = (Msg_ManorInfo) (_base);
      while (true) {
        // ReadTag yields 0 at end of input, the loop's only return; e.g. bytes 08 05 give tag 8,
        // set Manorid to 5, and the next ReadTag returns 0.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return (Msg_ManorInfo) _this;
          }
          case 8: {
            _this.Manorid = input.ReadInt32();
            break;
          }
          case 16: {
            _this.Leftid = input.ReadInt64();
            break;
          }
          case 26: {
            _this.LeftName = input.ReadString();
            break;
          }
          case 34: {
            _this.LeftLeader = input.ReadString();
            break;
          }
          case 42: {
            _this.LeftNum = input.ReadString();
            break;
          }
          case 48: {
            _this.Leftbidnum = input.ReadInt32();
            break;
          }
          case 56: {
            _this.Leftsup = input.ReadInt32();
            break;
          }
          case 64: {
            _this.LeftLv = input.ReadInt32();
            break;
          }
          case 72: {
            _this.LeftPower = input.ReadInt32();
            break;
          }
          case 80: {
            _this.LeftCareer = input.ReadInt32();
            break;
          }
          case 88: {
            _this.LeftSex = input.ReadInt32();
            break;
          }
          case 96: {
            _this.Rightid = input.ReadInt64();
            break;
          }
          case 106: {
            _this.RightName = input.ReadString();
            break;
          }
          case 114: {
            _this.RightLeader = input.ReadString();
            break;
          }
          case 122: {
            _this.RightNum = input.ReadString();
            break;
          }
          // Tag 128 spans two bytes on the wire; ReadTag decodes the whole varint, so the case
          // compares the full value.
          case 128: {
            _this.Rightbidnum = input.ReadInt32();
            break;
          }
          case 136: {
            _this.Rightsup = input.ReadInt32();
            break;
          }
          case 144: {
            _this.RightLv = input.ReadInt32();
            break;
          }
          case 152: {
            _this.RightPower = input.ReadInt32();
            break;
          }
          case 160: {
            _this.RightCareer = input.ReadInt32();
            break;
          }
          case 168: {
            _this.RightSex = input.ReadInt32();
            break;
          }
          // Each tag 178 appends one string, so n encoded elements rebuild n entries in written
          // order, after any entries already in the list.
          case 178: {
            _this.AddHistorybid(input.ReadString());
            break;
          }
          case 186: {
            _this.AddHistorybidTime(input.ReadString());
            break;
          }
          // Expects one unpacked varint per tag 192, the form WriteTo produces.
          case 192: {
            _this.AddHistorybidnum(input.ReadInt32());
            break;
          }
          case 200: {
            _this.Ownerid = input.ReadInt64();
            break;
          }
          case 210: {
            _this.OwnerName = input.ReadString();
            break;
          }
          case 216: {
            _this.IsOpen = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Always true: no field is required, so any mix of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }

  }
  
}

#pragma warning restore 1591, 0612
