/*
 * Holds a repeated list of Msg_QmlwData entries under field 1 and converts it to and from the
 * protobuf wire format through the PacketDistributed overrides. SerializedSize computes and caches
 * the encoded length. WriteTo emits each entry as a tag, a length prefix and the entry's own
 * bytes. MergeFrom appends entries decoded from a stream onto the instance it is given.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCRefreshQmlwRankData : PacketDistributed {
    public const int qmlwDataFieldNumber = 1;
    public System.Collections.Generic.IList<Msg_QmlwData> qmlwDataList {
      // Returned read-only, so entries are added only through AddQmlwData.
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(qmlwData_); }
    }
    public int qmlwDataCount {
      get { return qmlwData_.Count; }
    }
    public Msg_QmlwData GetQmlwData(int index) {
      return qmlwData_[index];
    }

    public void AddQmlwData (Msg_QmlwData value) {
      qmlwData_.Add(value);
    }

    private Google.ProtocolBuffers.Collections.PopsicleList<Msg_QmlwData> qmlwData_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_QmlwData>();
    /// <summary>
    /// -1 marks the size as not yet computed; once SerializedSize fills it, the stored total is
    /// returned on every later call.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (Msg_QmlwData element in qmlwDataList) {
        int msgSize = element.SerializedSize();
        // Each entry costs tag + length varint + body: a 5-byte entry takes 1 + 1 + 5 = 7 bytes.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (Msg_QmlwData element in qmlwDataList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRefreshQmlwRankData _pb_base = (GCRefreshQmlwRankData)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _pb_base;
          }
          // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), a length-delimited nested message;
          // each occurrence appends one new entry.
          case 10: {
            Msg_QmlwData subBuilder = new Msg_QmlwData();
            input.ReadMessage(subBuilder);
            _pb_base.AddQmlwData(subBuilder);
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      foreach (var item in qmlwDataList) {
        if (!item.IsInitialized()) return false;
      }
      
      return true;
    }
}}
