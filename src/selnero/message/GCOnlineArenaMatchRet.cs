using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  #region Messages
  /// <summary>
  /// Server reply with a matched opponent: a result code and the opponent's rank entry.
  /// </summary>
  [global::System.Serializable]
  public class GCOnlineArenaMatchRet : PacketDistributed {
    #region Field numbers
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int enemyFieldNumber = 2;
    private bool hasEnemy;
    /// <summary>
    /// Enemy is never null by default, and it is written even when HasEnemy is false.
    /// </summary>
    private Msg_RankItemInfo enemy_ = new Msg_RankItemInfo();
    #endregion

    public bool HasRetCode {
      get {
        return hasRetCode;
      }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public bool HasEnemy {
      get {
        return hasEnemy;
      }
    }
    public Msg_RankItemInfo Enemy {
      get { return enemy_; }
      set { SetEnemy(value); }
    }
    public void SetEnemy(Msg_RankItemInfo value) {
      hasEnemy = true;
      enemy_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      {
        // Counted unconditionally. An empty Enemy costs 2 bytes; a 200-byte Enemy costs 1 tag + 2
        // length bytes + 200 = 203.
        int msgSize = Enemy.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // The length prefix must be Enemy's exact size, so Enemy must not change between sizing and
      // writing.
      output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) Enemy.SerializedSize());
      Enemy.WriteTo(output);
    }

    /// <summary>
    /// _base must be a GCOnlineArenaMatchRet. The loop returns only on tag 0.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCOnlineArenaMatchRet _object = (GCOnlineArenaMatchRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _object;
          }
          default: {
            break;
          }
          case 8: {
            _object.RetCode = input.ReadInt32();
            break;
          }
          // 18 = field 2 × 8 + wire type 2.
          case 18: {
            // Each occurrence of field 2 replaces Enemy with a freshly read instance.
            Msg_RankItemInfo __innerObject = new Msg_RankItemInfo();
            input.ReadMessage(__innerObject);
            _object.Enemy = __innerObject;
            break;
          }
        }
      }
    }

    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Enemy is checked only when it was explicitly set.
    /// </summary>
    public override bool IsInitialized() {
      if (HasEnemy) {
        if (!Enemy.IsInitialized()) return false;
      }
      return true;
    }
  }

  #endregion

}
