/*
 * Holds an int32 id, a string name and an int32 count as protobuf fields 1 to 3. Setters raise
 * presence flags, and SerializedSize sums and caches the sizes of the present fields. WriteTo
 * writes them in field order, and MergeFrom reads them back into an existing instance, reading the
 * string under its length-delimited tag.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [global::System.Serializable]
  public class Msg_QmlwData : PacketDistributed {
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    private int playerId_ = 0;
    public int PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }

    public const int roleNameFieldNumber = 2;
    private bool hasRoleName;
    public bool HasRoleName {
      get { return hasRoleName; }
    }
    private string roleName_ = "";
    public string RoleName {
      get { return roleName_; }
      set { SetRoleName(value); }
    }
    public void SetRoleName(string value) {
      hasRoleName = true;
      roleName_ = value;
    }

    public const int cmlCountFieldNumber = 3;
    private bool hasCmlCount;
    public bool HasCmlCount {
      get { return hasCmlCount; }
    }
    private int cmlCount_ = 0;
    public int CmlCount {
      get { return cmlCount_; }
      set { SetCmlCount(value); }
    }
    public void SetCmlCount(int value) {
      hasCmlCount = true;
      cmlCount_ = value;
    }


    /// <summary>
    /// Cached encoded size; -1 means it has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasRoleName) {
        // A string field is a tag byte, a varint length, then the UTF-8 bytes, so "Ann" takes 1 +
        // 1 + 3 = 5 bytes.
        size += pb::CodedOutputStream.ComputeStringSize(2, RoleName);
      }
      if (HasCmlCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, CmlCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasRoleName) {
        output.WriteString(2, RoleName);
      }
      if (HasCmlCount) {
        output.WriteInt32(3, CmlCount);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {Msg_QmlwData _item_this = (Msg_QmlwData)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _item_this;
          }
          case 8: {
            _item_this.PlayerId = input.ReadInt32();
            break;
          }
          // Tag 18 is field 2 with wire type 2 (length-delimited), unlike the varint tags 8 and
          // 24, because a string carries its byte length before its content.
          case 18: {
            _item_this.RoleName = input.ReadString();
            break;
          }
          case 24: {
            _item_this.CmlCount = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required, so the message counts as complete even when nothing was set.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
