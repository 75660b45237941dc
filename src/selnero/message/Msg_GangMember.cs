/*
 * Holds a fourteen-field protocol buffer message (one 64-bit integer, one string and twelve 32-bit
 * integers) and converts it to and from the wire format for the PacketDistributed base. Each field
 * pairs a value with a has-flag that only its setter raises. SerializedSize, WriteTo and MergeFrom
 * all key on those flags, so only set fields are counted, written or marked by a read. MergeFrom
 * assigns through the properties, so decoded fields count as set and are written back out.
 * SerializedSize caches its sum in memoizedSerializedSize, and WriteTo calls it before writing.
 */
#pragma warning disable 1591,612
#region Designer generated code

using System;
using Google.ProtocolBuffers;

namespace selnero.message
{
  /// <summary>
  /// The overrides below supply PacketDistributed's size, write, merge and initialization checks,
  /// and the Serializable attribute lets .NET serialization copy the private values, has-flags and
  /// cached size.
  /// </summary>
  [global::System.SerializableAttribute]
  public class Msg_GangMember : PacketDistributed
  {
    #region Fields
    #region memberGuid

    /// <summary>
    /// Field numbers are the keys on the wire. The tag MergeFrom switches on is fieldNumber * 8
    /// plus the wire type, so field 1 as a varint (type 0) arrives as tag 8. Changing a number
    /// breaks agreement with any peer still using the old one.
    /// </summary>
    public const int memberGuidFieldNumber = 1;
    /// <summary>
    /// False until SetMemberGuid runs, and no shown code lowers it again; it is what tells "set to
    /// 0" apart from "never set", since both leave memberGuid_ at 0.
    /// </summary>
    private bool hasMemberGuid;
    public bool HasMemberGuid {
      get { return hasMemberGuid; }
    }

    private long memberGuid_ = (long)0L;

    public long MemberGuid {
      get { return memberGuid_; }
      set { SetMemberGuid(value); }
    }
    /// <summary>
    /// The flag is raised for any value, zero included, so SetMemberGuid(0) makes WriteTo emit
    /// field 1 as tag byte 8 followed by a varint 0, two bytes in all.
    /// </summary>
    public void SetMemberGuid(long value) {
      hasMemberGuid = true;
      memberGuid_ = value;
    }

    #endregion

    #region memberName

    /// <summary>
    /// Strings use wire type 2, length-delimited, so field 2 arrives as tag 2 * 8 + 2 = 18.
    /// </summary>
    public const int memberNameFieldNumber = 2;
    private bool hasMemberName;
    public bool HasMemberName {
      get { return hasMemberName; }
    }

    /// <summary>
    /// Reading MemberName before any set returns this empty string while HasMemberName stays false,
    /// so the field is left out of the output.
    /// </summary>
    private string memberName_ = "";

    public string MemberName {
      get { return memberName_; }
      set { SetMemberName(value); }
    }
    public void SetMemberName(string value) {
      hasMemberName = true;
      memberName_ = value;
    }

    #endregion

    #region memberRank

    /// <summary>
    /// Fields 3 through 14 repeat one pattern: a 32-bit varint whose tag is fieldNumber * 8, from
    /// 24 for field 3 up to 112 for field 14. Every one of those tags is below 128 and so takes a
    /// single byte.
    /// </summary>
    public const int memberRankFieldNumber = 3;
    private bool hasMemberRank;
    public bool HasMemberRank {
      get { return hasMemberRank; }
    }

    private int memberRank_ = 0;

    public int MemberRank {
      get { return memberRank_; }
      set { SetMemberRank(value); }
    }
    public void SetMemberRank(int value) {
      hasMemberRank = true;
      memberRank_ = value;
    }

    #endregion

    #region memberLevel

    public const int memberLevelFieldNumber = 4;
    private bool hasMemberLevel;
    public bool HasMemberLevel {
      get { return hasMemberLevel; }
    }

    private int memberLevel_ = 0;

    public int MemberLevel {
      get { return memberLevel_; }
      set { SetMemberLevel(value); }
    }
    public void SetMemberLevel(int value) {
      hasMemberLevel = true;
      memberLevel_ = value;
    }

    #endregion

    #region memberPro

    public const int memberProFieldNumber = 5;
    private bool hasMemberPro;
    public bool HasMemberPro {
      get { return hasMemberPro; }
    }

    private int memberPro_ = 0;

    public int MemberPro {
      get { return memberPro_; }
      set { SetMemberPro(value); }
    }
    public void SetMemberPro(int value) {
      hasMemberPro = true;
      memberPro_ = value;
    }

    #endregion

    #region memberJob

    public const int memberJobFieldNumber = 6;
    private bool hasMemberJob;
    public bool HasMemberJob {
      get { return hasMemberJob; }
    }

    private int memberJob_ = 0;

    public int MemberJob {
      get { return memberJob_; }
      set { SetMemberJob(value); }
    }
    public void SetMemberJob(int value) {
      hasMemberJob = true;
      memberJob_ = value;
    }

    #endregion

    #region memberCurAttr

    public const int memberCurAttrFieldNumber = 7;
    private bool hasMemberCurAttr;
    public bool HasMemberCurAttr {
      get { return hasMemberCurAttr; }
    }

    private int memberCurAttr_ = 0;

    public int MemberCurAttr {
      get { return memberCurAttr_; }
      set { SetMemberCurAttr(value); }
    }
    public void SetMemberCurAttr(int value) {
      hasMemberCurAttr = true;
      memberCurAttr_ = value;
    }

    #endregion

    #region memberAttr

    public const int memberAttrFieldNumber = 8;
    private bool hasMemberAttr;
    public bool HasMemberAttr {
      get { return hasMemberAttr; }
    }

    private int memberAttr_ = 0;

    public int MemberAttr {
      get { return memberAttr_; }
      set { SetMemberAttr(value); }
    }
    public void SetMemberAttr(int value) {
      hasMemberAttr = true;
      memberAttr_ = value;
    }

    #endregion

    #region isLogin

    public const int isLoginFieldNumber = 9;
    private bool hasIsLogin;
    public bool HasIsLogin {
      get { return hasIsLogin; }
    }

    /// <summary>
    /// Though the name reads like a flag, this is a plain int, and any value, not just 0 or 1, is
    /// counted, written and read back unchanged.
    /// </summary>
    private int isLogin_ = 0;

    public int IsLogin {
      get { return isLogin_; }
      set { SetIsLogin(value); }
    }
    public void SetIsLogin(int value) {
      hasIsLogin = true;
      isLogin_ = value;
    }

    #endregion

    #region lastLogin

    /// <summary>
    /// From field 10 on, SerializedSize and WriteTo pass this constant instead of a literal; its
    /// value 10 gives tag 80, which MergeFrom matches.
    /// </summary>
    public const int lastLoginFieldNumber = 10;
    private bool hasLastLogin;
    public bool HasLastLogin {
      get { return hasLastLogin; }
    }

    private int lastLogin_ = 0;

    public int LastLogin {
      get { return lastLogin_; }
      set { SetLastLogin(value); }
    }
    public void SetLastLogin(int value) {
      hasLastLogin = true;
      lastLogin_ = value;
    }

    #endregion

    #region memAtk

    public const int memAtkFieldNumber = 11;
    private bool hasMemAtk;
    public bool HasMemAtk {
      get { return hasMemAtk; }
    }

    private int memAtk_ = 0;

    public int MemAtk {
      get { return memAtk_; }
      set { SetMemAtk(value); }
    }
    public void SetMemAtk(int value) {
      hasMemAtk = true;
      memAtk_ = value;
    }

    #endregion

    #region inGangTime

    public const int inGangTimeFieldNumber = 12;
    private bool hasInGangTime;
    public bool HasInGangTime {
      get { return hasInGangTime; }
    }

    private int inGangTime_ = 0;

    public int InGangTime {
      get { return inGangTime_; }
      set { SetInGangTime(value); }
    }
    public void SetInGangTime(int value) {
      hasInGangTime = true;
      inGangTime_ = value;
    }

    #endregion

    #region weekActivity

    public const int weekActivityFieldNumber = 13;
    private bool hasWeekActivity;
    public bool HasWeekActivity {
      get { return hasWeekActivity; }
    }

    private int weekActivity_ = 0;

    public int WeekActivity {
      get { return weekActivity_; }
      set { SetWeekActivity(value); }
    }
    public void SetWeekActivity(int value) {
      hasWeekActivity = true;
      weekActivity_ = value;
    }

    #endregion

    #region vipLevel

    public const int vipLevelFieldNumber = 14;
    private bool hasVipLevel;
    public bool HasVipLevel {
      get { return hasVipLevel; }
    }

    private int vipLevel_ = 0;

    public int VipLevel {
      get { return vipLevel_; }
      set { SetVipLevel(value); }
    }
    public void SetVipLevel(int value) {
      hasVipLevel = true;
      vipLevel_ = value;
    }

    #endregion

    #endregion

    /// <summary>
    /// -1 means the size has not been computed yet; a real size is never negative, so the sentinel
    /// cannot clash with a result.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {

        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasMemberGuid) {
          // An int64 field costs a one-byte tag plus a varint holding 7 bits per byte; a guid of
          // 300 needs two value bytes, so 3 bytes in all.
          size += CodedOutputStream.ComputeInt64Size(1, MemberGuid);
        }
        if (HasMemberName) {
          // Counts the tag, a varint length prefix and the UTF-8 bytes, so a name of "abc" adds 1
          // + 1 + 3 = 5, while a character outside ASCII adds more than one byte.
          size += CodedOutputStream.ComputeStringSize(2, MemberName);
        }
        if (HasMemberRank) {
          // A negative int32 is sign-extended to a ten-byte varint, so a rank of -1 adds 11 bytes
          // while a rank of 5 adds 2.
          size += CodedOutputStream.ComputeInt32Size(3, MemberRank);
        }
        if (HasMemberLevel) {
          size += CodedOutputStream.ComputeInt32Size(4, MemberLevel);
        }
        if (HasMemberPro) {
          size += CodedOutputStream.ComputeInt32Size(5, MemberPro);
        }
        if (HasMemberJob) {
          size += CodedOutputStream.ComputeInt32Size(6, MemberJob);
        }
        if (HasMemberCurAttr) {
          size += CodedOutputStream.ComputeInt32Size(7, MemberCurAttr);
        }
        if (HasMemberAttr) {
          size += CodedOutputStream.ComputeInt32Size(8, MemberAttr);
        }
        if (HasIsLogin) {
          size += CodedOutputStream.ComputeInt32Size(9, IsLogin);
        }
        if (HasLastLogin) {
          size += CodedOutputStream.ComputeInt32Size(Msg_GangMember.lastLoginFieldNumber, LastLogin);
        }
        if (HasMemAtk) {
          size += CodedOutputStream.ComputeInt32Size(Msg_GangMember.memAtkFieldNumber, MemAtk);
        }
        if (HasInGangTime) {
          size += CodedOutputStream.ComputeInt32Size(Msg_GangMember.inGangTimeFieldNumber, InGangTime);
        }
        if (HasWeekActivity) {
          size += CodedOutputStream.ComputeInt32Size(Msg_GangMember.weekActivityFieldNumber, WeekActivity);
        }
        if (HasVipLevel) {
          size += CodedOutputStream.ComputeInt32Size(Msg_GangMember.vipLevelFieldNumber, VipLevel);
        }
        memoizedSerializedSize = size;
        return size;
    }

    /// <summary>
    /// Writes the set fields in ascending field-number order under the same has-flag tests
    /// SerializedSize uses, so the bytes written match the computed size.
    /// </summary>
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasMemberGuid) {
        output.WriteInt64(1, MemberGuid);
      }
      if (HasMemberName) {
        output.WriteString(2, MemberName);
      }
      if (HasMemberRank) {
        output.WriteInt32(3, MemberRank);
      }
      if (HasMemberLevel) {
        output.WriteInt32(4, MemberLevel);
      }
      if (HasMemberPro) {
        output.WriteInt32(5, MemberPro);
      }
      if (HasMemberJob) {
        output.WriteInt32(6, MemberJob);
      }
      if (HasMemberCurAttr) {
        output.WriteInt32(7, MemberCurAttr);
      }
      if (HasMemberAttr) {
        output.WriteInt32(8, MemberAttr);
      }
      if (HasIsLogin) {
        output.WriteInt32(9, IsLogin);
      }
      if (HasLastLogin) {
        output.WriteInt32(Msg_GangMember.lastLoginFieldNumber, LastLogin);
      }
      if (HasMemAtk) {
        output.WriteInt32(Msg_GangMember.memAtkFieldNumber, MemAtk);
      }
      if (HasInGangTime) {
        output.WriteInt32(Msg_GangMember.inGangTimeFieldNumber, InGangTime);
      }
      if (HasWeekActivity) {
        output.WriteInt32(Msg_GangMember.weekActivityFieldNumber, WeekActivity);
      }
      if (HasVipLevel) {
        output.WriteInt32(Msg_GangMember.vipLevelFieldNumber, VipLevel);
      }
    }


      public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        // The cast throws InvalidCastException if _base is another message type. Fields are
        // decoded into that existing object, which is also the return value.
        Msg_GangMember self = (Msg_GangMember)_base;
        while (true) {
          // ReadTag yields 0 once the input is exhausted, and case 0 then returns the object.
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return self;
            }
            case 8: {
              // Assigning through the property runs the setter and raises the has-flag. A tag seen
              // twice leaves the later value, and fields absent from the input keep what the
              // object held before.
              self.MemberGuid = input.ReadInt64();
              break;
            }
            case 18: {
              self.MemberName = input.ReadString();
              break;
            }
            case 24: {
              self.MemberRank = input.ReadInt32();
              break;
            }
            case 32: {
              self.MemberLevel = input.ReadInt32();
              break;
            }
            case 40: {
              self.MemberPro = input.ReadInt32();
              break;
            }
            case 48: {
              self.MemberJob = input.ReadInt32();
              break;
            }
            case 56: {
              self.MemberCurAttr = input.ReadInt32();
              break;
            }
            case 64: {
              self.MemberAttr = input.ReadInt32();
              break;
            }
            case 72: {
              self.IsLogin = input.ReadInt32();
              break;
            }
            case 80: {
              self.LastLogin = input.ReadInt32();
              break;
            }
            case 88: {
              self.MemAtk = input.ReadInt32();
              break;
            }
            case 96: {
              self.InGangTime = input.ReadInt32();
              break;
            }
            case 104: {
              self.WeekActivity = input.ReadInt32();
              break;
            }
            case 112: {
              self.VipLevel = input.ReadInt32();
              break;
            }
          }
        }
      }

      /// <summary>
      /// No field is checked, so every instance reports itself initialized whether or not any value
      /// was set.
      /// </summary>
      public override bool IsInitialized() {
          return true;
      }
  }

}

#endregion Designer generated code
