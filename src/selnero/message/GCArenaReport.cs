/*
 * Encodes and decodes a packet with five optional fields: IsWin, ReportTime and NewRank as int32
 * fields 1, 3 and 4, RoleName as string field 2, and PlayeGuid as int64 field 5. Every setter sets
 * its field's presence flag; SerializedSize adds the present fields once and caches the total,
 * WriteTo emits them in field-number order, and MergeFrom maps tags 8, 18, 24, 32 and 40 onto the
 * instance it was given.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class GCArenaReport : PacketDistributed
  {
    public const int isWinFieldNumber = 1;
    private bool hasIsWin;
    private int isWin_ = 0;
    public const int roleNameFieldNumber = 2;
    private bool hasRoleName;
    private string roleName_ = "";
    public const int reportTimeFieldNumber = 3;
    private bool hasReportTime;
    private int reportTime_ = 0;
    public const int newRankFieldNumber = 4;
    private bool hasNewRank;
    private int newRank_ = 0;
    public const int playeGuidFieldNumber = 5;
    private bool hasPlayeGuid;
    private long playeGuid_ = 0L;
    /// <summary>
    /// -1 marks a size not yet computed; the first SerializedSize call stores the total here and
    /// later calls return it.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public bool HasIsWin
    {
      get
      {
        return this.hasIsWin;
      }
    }

    public int IsWin
    {
      get
      {
        return this.isWin_;
      }
      set
      {
        this.SetIsWin(value);
      }
    }

    public bool HasRoleName
    {
      get
      {
        return this.hasRoleName;
      }
    }

    public string RoleName
    {
      get
      {
        return this.roleName_;
      }
      set
      {
        this.SetRoleName(value);
      }
    }

    public bool HasReportTime
    {
      get
      {
        return this.hasReportTime;
      }
    }

    public int ReportTime
    {
      get
      {
        return this.reportTime_;
      }
      set
      {
        this.SetReportTime(value);
      }
    }

    public bool HasNewRank
    {
      get
      {
        return this.hasNewRank;
      }
    }

    public int NewRank
    {
      get
      {
        return this.newRank_;
      }
      set
      {
        this.SetNewRank(value);
      }
    }

    public bool HasPlayeGuid
    {
      get
      {
        return this.hasPlayeGuid;
      }
    }

    public long PlayeGuid
    {
      get
      {
        return this.playeGuid_;
      }
      set
      {
        this.SetPlayeGuid(value);
      }
    }

    public override int SerializedSize()
    {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      int num;
      if (memoizedSerializedSize != -1)
      {
        num = memoizedSerializedSize;
      }
      else
      {
        // Example: IsWin 1, RoleName "abc", ReportTime 5, NewRank 12 and PlayeGuid 300 give 2 + 5
        // + 2 + 2 + 3 = 14 bytes.
        int num2 = 0;
        if (this.HasIsWin)
        {
          num2 += CodedOutputStream.ComputeInt32Size(1, this.IsWin);
        }
        if (this.HasRoleName)
        {
          // A string costs a tag byte, a varint length and the UTF-8 bytes: "abc" gives 1 + 1 + 3
          // = 5.
          num2 += CodedOutputStream.ComputeStringSize(2, this.RoleName);
        }
        if (this.HasReportTime)
        {
          num2 += CodedOutputStream.ComputeInt32Size(3, this.ReportTime);
        }
        if (this.HasNewRank)
        {
          num2 += CodedOutputStream.ComputeInt32Size(4, this.NewRank);
        }
        if (this.HasPlayeGuid)
        {
          // The int64 varint needs one byte per seven bits, so PlayeGuid 300 costs 1 + 2 = 3 bytes
          // and a negative one 11.
          num2 += CodedOutputStream.ComputeInt64Size(5, this.PlayeGuid);
        }
        this.memoizedSerializedSize = num2;
        num = num2;
      }
      return num;
    }

    public void SetIsWin(int value)
    {
      this.hasIsWin = true;
      this.isWin_ = value;
    }

    public void SetRoleName(string value)
    {
      this.hasRoleName = true;
      this.roleName_ = value;
    }

    public void SetReportTime(int value)
    {
      this.hasReportTime = true;
      this.reportTime_ = value;
    }

    public void SetNewRank(int value)
    {
      this.hasNewRank = true;
      this.newRank_ = value;
    }

    public void SetPlayeGuid(long value)
    {
      this.hasPlayeGuid = true;
      this.playeGuid_ = value;
    }

    public override void WriteTo(CodedOutputStream output)
    {
      // Fills the size cache before the fields are written; the returned value is not used.
      this.SerializedSize();
      if (this.HasIsWin)
      {
        output.WriteInt32(1, this.IsWin);
      }
      if (this.HasRoleName)
      {
        output.WriteString(2, this.RoleName);
      }
      if (this.HasReportTime)
      {
        output.WriteInt32(3, this.ReportTime);
      }
      if (this.HasNewRank)
      {
        output.WriteInt32(4, this.NewRank);
      }
      if (this.HasPlayeGuid)
      {
        output.WriteInt64(5, this.PlayeGuid);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      GCArenaReport packet = (GCArenaReport)_base;
      while (true)
      {
        switch (input.ReadTag())
        {
          case 0:
            return packet;
          case 8:
            packet.IsWin = input.ReadInt32();
            break;
          // Tag 18 is field 2 with wire type 2 (2 << 3 | 2), a length-prefixed value read as a
          // string.
          case 18:
            packet.RoleName = input.ReadString();
            break;
          case 24:
            packet.ReportTime = input.ReadInt32();
            break;
          case 32:
            packet.NewRank = input.ReadInt32();
            break;
          // Tag 40 is field 5 as varint, read as 64 bits to match PlayeGuid.
          case 40:
            packet.PlayeGuid = input.ReadInt64();
            break;
        }
      }
    }

    /// <summary>
    /// No field is required, so the report counts as initialized whatever is present.
    /// </summary>
    public override bool IsInitialized()
    {
      return true;
    }
  }
}
