/*
 * Carries a repeated list of Msg_BossInfo entries under field 1, encoding each as a tag, a length
 * and the nested bytes. The list is filled with AddBoss or by MergeFrom, and read through
 * bossList, GetBoss and bossCount. It is walked in insertion order when sizing, writing and
 * checking completeness.
 */
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using trs = global::System.Text;

namespace selnero.message {

  [global::System.Serializable()]
  public class GCWorldBossInfo : PacketDistributed {

    public const int bossFieldNumber = 1;
    /// <summary>
    /// Starts empty; an empty list sizes to 0 and writes no bytes.
    /// </summary>
    private pbc::PopsicleList<Msg_BossInfo> boss_ = new pbc::PopsicleList<Msg_BossInfo>();
    public scg::IList<Msg_BossInfo> bossList {
      get { return pbc::Lists.AsReadOnly(boss_); }
    }
    public int bossCount {
      get { return boss_.Count; }
    }
    public Msg_BossInfo GetBoss(int index) {
      // index must lie between 0 and bossCount - 1.
      return boss_[index];
    }
    public void AddBoss(Msg_BossInfo value) {
      boss_.Add(value);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
	  int _size = memoizedSerializedSize;
	  if (_size != -1) return _size;

	  _size = 0;
      foreach (Msg_BossInfo element in bossList) {
        int _subSize_boss = element.SerializedSize();
        // With entries of 10 and 130 bytes the total is (1 + 1 + 10) + (1 + 2 + 130) = 145, since
        // a length of 130 needs a two-byte varint.
        _size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) _subSize_boss) + _subSize_boss;
      }
      memoizedSerializedSize = _size;
      return _size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (Msg_BossInfo element in bossList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        // The length prefix lets a reader find where each entry ends before the next tag.
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      GCWorldBossInfo result = (GCWorldBossInfo) _base;

      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          // Tag 10 is field 1 with the length-delimited type. Each record becomes a new entry
          // appended to the list.
          case 10: {
            Msg_BossInfo subBuilder = new Msg_BossInfo();
            input.ReadMessage(subBuilder);
            result.AddBoss(subBuilder);
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // Returns false at the first entry that reports itself incomplete.
      foreach (Msg_BossInfo element in bossList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
}
