/*
 * Holds a reply made of a return code, a player id and a nested Msg_FabaoInfo, and converts it to
 * and from protocol-buffer wire format. The two ints are written only when their setters have
 * raised the has-flags. The nested message is sized and written every time, as a field-3 record
 * with a length prefix. SerializedSize caches its result, and MergeFrom decodes tags into the
 * _base instance until the stream ends.
 */
using System;
using selnero;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetFabaoInfoRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get {
        return hasRetCode;
      }
    }
    public int RetCode {
      get {
        return retCode_;
      }
      set {
        SetRetCode(value);
      }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    public const int playerIdFieldNumber = 2;
    private bool hasPlayerId;
    private int playerId_ = 0;
    public bool HasPlayerId {
      get {
        return hasPlayerId;
      }
    }
    public int PlayerId {
      get {
        return playerId_;
      }
      set {
        SetPlayerId(value);
      }
    }
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    public const int fabaoInfoFieldNumber = 3;
    private bool hasFabaoInfo;
    /// <summary>
    /// Starts as an empty instance rather than null, so sizing and writing can use it without a
    /// check even when HasFabaoInfo is false.
    /// </summary>
    private global::selnero.message.Msg_FabaoInfo fabaoInfo_ = new global::selnero.message.Msg_FabaoInfo();
    public bool HasFabaoInfo {
      get {
        return hasFabaoInfo;
      }
    }
    public global::selnero.message.Msg_FabaoInfo FabaoInfo {
      get {
        return fabaoInfo_;
      }
      set {
        SetFabaoInfo(value);
      }
    }
    /// <summary>
    /// The value must not be null, because SerializedSize and WriteTo call into FabaoInfo without
    /// checking HasFabaoInfo.
    /// </summary>
    public void SetFabaoInfo(global::selnero.message.Msg_FabaoInfo value) {
      hasFabaoInfo = true;
      fabaoInfo_ = value;
    }
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
    	int size = memoizedSerializedSize;
    	if (size != -1) return size;
    		size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerId);
      }
      {
        // Counted whether or not HasFabaoInfo is set: one tag byte, a varint of the body length,
        // then the body.
        int subsize = FabaoInfo.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(3) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) subsize) + subsize;
      }
    	memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasPlayerId) {
        output.WriteInt32(2, PlayerId);
      }
      // Written with no has-flag check, matching the unconditional count in SerializedSize.
      output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) FabaoInfo.SerializedSize());
      FabaoInfo.WriteTo(output);
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    	selnero.message.GCGetFabaoInfoRet _dest = (selnero.message.GCGetFabaoInfoRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _dest;
          }
          case 8: {
            _dest.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _dest.PlayerId = input.ReadInt32();
            break;
          }
          // Tag 26 is field 3, length-delimited. A new Msg_FabaoInfo is read and replaces the
          // current one through the setter, so any earlier content is dropped, not merged.
          case 26: {
        		global::selnero.message.Msg_FabaoInfo subBuilder = new global::selnero.message.Msg_FabaoInfo();
            input.ReadMessage(subBuilder);
            _dest.FabaoInfo = subBuilder;
            break;
          }
        }
      }
    }
    /// <summary>
    /// The nested message is checked only when it has been set, even though it is written either
    /// way.
    /// </summary>
    public override bool IsInitialized() {
      if (HasFabaoInfo) {
        if (!FabaoInfo.IsInitialized()) return false;
      }
      return true;
    }
  }
}
