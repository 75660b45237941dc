/*
 * Encodes two optional int32 fields, CurExp and LimitState in fields 1 and 2, and a repeated list
 * of Msg_LivenessInfo messages in field 3. Scalars are written only when their setters have run,
 * and list entries follow them, each as a tag, a length prefix and its own bytes. MergeFrom
 * overwrites scalars and appends list entries on the passed instance. IsInitialized checks only
 * the list entries.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCRetLivenessInfo : PacketDistributed {
    public const int curExpFieldNumber = 1;
    private bool hasCurExp;
    public bool HasCurExp {
      get { return hasCurExp; }
    }
    public int CurExp {
      get { return curExp_; }
      set { SetCurExp(value); }
    }
    /// <summary>
    /// Raises the has-flag even for 0, so an explicit 0 is still encoded.
    /// </summary>
    public void SetCurExp(int value) {
      hasCurExp = true;
      curExp_ = value;
    }

    public const int limitStateFieldNumber = 2;
    private bool hasLimitState;
    public bool HasLimitState {
      get { return hasLimitState; }
    }
    public int LimitState {
      get { return limitState_; }
      set { SetLimitState(value); }
    }
    public void SetLimitState(int value) {
      hasLimitState = true;
      limitState_ = value;
    }

    public const int livenessInfoFieldNumber = 3;
    /// <summary>
    /// Read-only view; entries are added only through AddLivenessInfo.
    /// </summary>
    public System.Collections.Generic.IList<Msg_LivenessInfo> livenessInfoList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(livenessInfo_); }
    }
    public int livenessInfoCount {
      get { return livenessInfo_.Count; }
    }
    /// <summary>
    /// An index outside 0 to livenessInfoCount - 1 throws.
    /// </summary>
    public Msg_LivenessInfo GetLivenessInfo(int index) {
      return livenessInfo_[index];
    }

    public void AddLivenessInfo (Msg_LivenessInfo value) {
      livenessInfo_.Add(value);
    }

    private int curExp_ = 0;
    private int limitState_ = 0;
    private Google.ProtocolBuffers.Collections.PopsicleList<Msg_LivenessInfo> livenessInfo_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_LivenessInfo>();
    /// <summary>
    /// -1 means not yet computed; once SerializedSize runs, its total is cached and returned
    /// unchanged.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasCurExp) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, CurExp);
      }
      if (HasLimitState) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, LimitState);
      }
      foreach (Msg_LivenessInfo element in livenessInfoList) {
        int msgSize = element.SerializedSize();
        // Field numbers up to 15 need a one-byte tag, so a 10-byte entry costs 1 + 1 + 10 = 12.
        size += pb::CodedOutputStream.ComputeTagSize(3) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      // Writes in the same order SerializedSize counts: field 1, field 2, then the list entries.
      int size = SerializedSize();
      if (HasCurExp) {
        output.WriteInt32(1, CurExp);
      }
      if (HasLimitState) {
        output.WriteInt32(2, LimitState);
      }
      foreach (Msg_LivenessInfo element in livenessInfoList) {
        output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetLivenessInfo _pb_base = (GCRetLivenessInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _pb_base;
          }
          case 8: {
            _pb_base.CurExp = input.ReadInt32();
            break;
          }
          case 16: {
            _pb_base.LimitState = input.ReadInt32();
            break;
          }
          // 26 is field 3 with wire type 2 (3 << 3 | 2); the nested bytes fill a new
          // Msg_LivenessInfo that is appended.
          case 26: {
            Msg_LivenessInfo subBuilder = new Msg_LivenessInfo();
            input.ReadMessage(subBuilder);
            _pb_base.AddLivenessInfo(subBuilder);
            break;
          }
        }
      }
    }

    /// <summary>
    /// An empty list passes; the scalar fields are not checked.
    /// </summary>
    public override bool IsInitialized() {
      foreach (var item in livenessInfoList) {
        if (!item.IsInitialized()) return false;
      }
      
      return true;
    }
}}
