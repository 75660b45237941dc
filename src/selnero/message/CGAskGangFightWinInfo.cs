/*
 * Represents a fieldless request for gang-battle information; SerializedSize is 0, WriteTo writes
 * nothing and MergeFrom only waits for the end tag.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {

/// <summary>
/// 请求帮派战的帮派信息（副本里）: request with no fields; its body is empty.
/// </summary>
[global::System.Serializable]
public class CGAskGangFightWinInfo : PacketDistributed {

  #region Serialize
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    // Nothing is added before the 0 is cached.
    size = 0;
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
  }
  #endregion

  #region MergeFrom
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    // _base must be a CGAskGangFightWinInfo.
    CGAskGangFightWinInfo result = ((CGAskGangFightWinInfo)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        // ReadTag returns 0 at the end of input, which ends decoding and returns _base.
        case 0: {
          return result;
        }
      }
    }
  }
  #endregion

  public override bool IsInitialized() {
    return true;
  }
}
}
