using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  #region Messages
  /// <summary>
  /// Server reply wrapping a single nested info message as field 1.
  /// </summary>
  [global::System.Serializable]
  public class GCGetWuKuiInfo : PacketDistributed {
    #region Field numbers
    public const int infoFieldNumber = 1;
    private bool hasInfo;
    /// <summary>
    /// Starts as an empty instance, so Info is non-null by default and is always serialized.
    /// </summary>
    private Msg_WuKuiInfo info_ = new Msg_WuKuiInfo();
    #endregion

    public bool HasInfo {
      get {
        return hasInfo;
      }
    }
    public Msg_WuKuiInfo Info {
      get { return info_; }
      set { SetInfo(value); }
    }
    public void SetInfo(Msg_WuKuiInfo value) {
      hasInfo = true;
      info_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        // Counted regardless of HasInfo. An empty Info still adds 2 bytes: tag 10 and a zero
        // length.
        int msgSize = Info.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      // Tag, then varint length, then body. The length written must equal Info's own
      // SerializedSize, which it also caches.
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) Info.SerializedSize());
      Info.WriteTo(output);
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGetWuKuiInfo _object = (GCGetWuKuiInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _object;
          }
          default: {
            break;
          }
          // 10 = field 1 × 8 + wire type 2 (length-delimited).
          case 10: {
            // A new instance replaces Info on each occurrence of field 1 instead of merging into
            // it.
            Msg_WuKuiInfo __innerObject = new Msg_WuKuiInfo();
            input.ReadMessage(__innerObject);
            _object.Info = __innerObject;
            break;
          }
        }
      }
    }

    private int memoizedSerializedSize = -1;

    /// <summary>
    /// The nested message is validated only when it was explicitly set.
    /// </summary>
    public override bool IsInitialized() {
      if (HasInfo) {
        if (!Info.IsInitialized()) return false;
      }
      return true;
    }
  }

  #endregion

}
