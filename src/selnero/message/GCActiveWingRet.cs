/*
 * Reply packet with two optional ints and a nested Msg_WingInfo message, encoded in protocol
 * buffers wire format. The int fields are emitted only when their has-flag is set. WingInfo is
 * always sized and written, because wingInfo_ starts as an empty instance; HasWingInfo only
 * decides whether IsInitialized checks it. MergeFrom decodes field 3 into a fresh Msg_WingInfo and
 * stores it through the setter, which raises the flag.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCActiveWingRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int newWingIdFieldNumber = 2;
    private bool hasNewWingId;
    public const int wingInfoFieldNumber = 3;
    private bool hasWingInfo;
    /// <summary>
    /// Created at construction, so the size and write methods call into it without a null check. Do
    /// not pass null to SetWingInfo, or those methods will dereference null.
    /// </summary>
    private selnero.message.Msg_WingInfo wingInfo_ = new selnero.message.Msg_WingInfo();
    public bool HasRetCode {
      get {return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public bool HasNewWingId {
      get {return hasNewWingId; }
    }
    public int NewWingId {
      get { return newWingId_; }
      set { SetNewWingId(value); }
    }
    public void SetNewWingId(int value) {
      hasNewWingId = true;
      newWingId_ = value;
    }

    public bool HasWingInfo {
      get {return hasWingInfo; }
    }
    public selnero.message.Msg_WingInfo WingInfo {
      get { return wingInfo_; }
      set { SetWingInfo(value); }
    }
    public void SetWingInfo(selnero.message.Msg_WingInfo value) {
      hasWingInfo = true;
      wingInfo_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasNewWingId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, NewWingId);
      }
      // An embedded message is one tag byte for field 3, a varint length, then its bytes. An empty
      // Msg_WingInfo of size 0 adds 1 + 1 + 0 = 2 bytes.
      int msgSize = WingInfo.SerializedSize();
      size += pb::CodedOutputStream.ComputeTagSize(3) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasNewWingId) {
        output.WriteInt32(2, NewWingId);
      }
      // Writes the same three parts counted in SerializedSize, in the same order, so the length
      // prefix matches the body that follows.
      output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint)WingInfo.SerializedSize());
      WingInfo.WriteTo(output);
    }

    private int retCode_ = 0;
    private int newWingId_ = 0;
    private int memoizedSerializedSize = -1;
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCActiveWingRet mergeTarget = (global::selnero.message.GCActiveWingRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return mergeTarget;
          }
          default: {
            continue;
          }
          case 8: {
            mergeTarget.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            mergeTarget.NewWingId = input.ReadInt32();
            break;
          }
          // Tag 26 is field 3 with wire type 2 (length-delimited). ReadMessage reads the length
          // and decodes that many bytes into subMessage.
          case 26: {
            global::selnero.message.Msg_WingInfo subMessage = new global::selnero.message.Msg_WingInfo();
            input.ReadMessage(subMessage);
            // Replaces any earlier WingInfo instead of merging into it, and sets HasWingInfo.
            mergeTarget.WingInfo = subMessage;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      // Only a WingInfo stored through the setter is checked. The default empty instance is
      // skipped.
      if (HasWingInfo) {
        if (!WingInfo.IsInitialized()) return false;
      }
      return true;
    }
  }
  
}
