/*
 * Carries one repeated list of nested Msg_SevenActInfo messages (field 1) and three optional int32
 * fields (2 to 4), and converts them to and from protocol buffer wire format. SerializedSize
 * computes and caches the encoded length, WriteTo writes the nested list first and then the
 * present scalars, and MergeFrom fills a caller-supplied instance from a stream until ReadTag
 * returns 0.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message
{
   #region Messages
  [global::System.Serializable]
  public class GCGetSevenDayInfoRet : PacketDistributed {
    public const int actInfoFieldNumber = 1;
    /// <summary>
    /// Entries keep arrival order and are exposed read-only through actInfoList; AddActInfo is the
    /// way to append.
    /// </summary>
    private PopsicleList<global::selnero.message.Msg_SevenActInfo> actInfo_ = new PopsicleList<global::selnero.message.Msg_SevenActInfo>();
    public scg::IList<global::selnero.message.Msg_SevenActInfo> actInfoList {
      get { return pbc::Lists.AsReadOnly(actInfo_); }
    }
    public int actInfoCount {
      get { return actInfo_.Count; }
    }
    public global::selnero.message.Msg_SevenActInfo GetActInfo(int index) {
      return actInfo_[index];
    }
    public void AddActInfo(global::selnero.message.Msg_SevenActInfo value) {
      actInfo_.Add(value);
    }

    public const int todayFieldNumber = 2;
    /// <summary>
    /// Set by SetToday and never cleared here, so Today = 0 is still written once assigned.
    /// </summary>
    private bool hasToday;
    private int today_ = 0;
    public bool HasToday {
      get { return hasToday; }
    }
    public int Today {
      get { return today_; }
      set { SetToday(value); }
    }
    public void SetToday(int value) {
      hasToday = true;
      today_ = value;
    }

    public const int aimDayFieldNumber = 3;
    private bool hasAimDay;
    private int aimDay_ = 0;
    public bool HasAimDay {
      get { return hasAimDay; }
    }
    public int AimDay {
      get { return aimDay_; }
      set { SetAimDay(value); }
    }
    public void SetAimDay(int value) {
      hasAimDay = true;
      aimDay_ = value;
    }

    public const int lastShowDayFieldNumber = 4;
    private bool hasLastShowDay;
    private int lastShowDay_ = 0;
    public bool HasLastShowDay {
      get { return hasLastShowDay; }
    }
    public int LastShowDay {
      get { return lastShowDay_; }
      set { SetLastShowDay(value); }
    }
    public void SetLastShowDay(int value) {
      hasLastShowDay = true;
      lastShowDay_ = value;
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; after the first call the stored value is returned
    /// unchanged, so fields and nested entries must be final before then.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // Each entry costs tag 1, a varint length and its body: a 3-byte entry adds 1 + 1 + 3 = 5.
      foreach (global::selnero.message.Msg_SevenActInfo element in actInfoList) {
        int msgSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) +
            pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) +
            msgSize;
      }
      if (HasToday) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Today);
      }
      if (HasAimDay) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, AimDay);
      }
      if (HasLastShowDay) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, LastShowDay);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the size cache before writing.
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_SevenActInfo element in actInfoList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasToday) {
        output.WriteInt32(2, Today);
      }
      if (HasAimDay) {
        output.WriteInt32(3, AimDay);
      }
      if (HasLastShowDay) {
        output.WriteInt32(4, LastShowDay);
      }
    }

    /// <summary>
    /// _base must be a GCGetSevenDayInfoRet; tag 10 is field 1 length-delimited (1 &lt;&lt; 3 | 2),
    /// 16, 24 and 32 are fields 2 to 4 as varints, and a later value for a scalar replaces an
    /// earlier one.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGetSevenDayInfoRet result_ = (GCGetSevenDayInfoRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result_;
          }
          default: {
            break;
          }
          case 10: {
            // Each length-delimited entry is read into its own new Msg_SevenActInfo before being
            // appended.
            global::selnero.message.Msg_SevenActInfo subBuilder = new global::selnero.message.Msg_SevenActInfo();
            input.ReadMessage(subBuilder);
            result_.AddActInfo(subBuilder);
            break;
          }
          case 16: {
            result_.Today = input.ReadInt32();
            break;
          }
          case 24: {
            result_.AimDay = input.ReadInt32();
            break;
          }
          case 32: {
            result_.LastShowDay = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// The result depends only on the nested entries, since the three scalars are optional.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_SevenActInfo element in actInfoList)
        if (!element.IsInitialized()) return false;
      return true;
    }
    
  }
  #endregion
}
