/*
 * Wraps one optional 32-bit PlayerId as protocol buffer field 1, with a presence flag that decides
 * whether it is sized and written; if the field was never set, nothing is written.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class CLRecoverRole : PacketDistributed {
    #region Fields
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    public bool HasPlayerId {
      get {
        return this.hasPlayerId;
      }
    }
    private int playerId_ = 0;
    public int PlayerId {
      get {
        return this.playerId_;
      }
      set {
        SetPlayerId(value);
      }
    }
    public void SetPlayerId(int value) {
      this.hasPlayerId = true;
      this.playerId_ = value;
    }

    /// <summary>
    /// Holds -1 until SerializedSize runs, then the computed byte count.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerId) {
        // A negative PlayerId such as -1 is sign-extended to 10 varint bytes, giving 11 bytes with
        // the tag.
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // The cast requires _base to be a CLRecoverRole; the decoded value is written into that
      // instance, which is also the one returned.
      CLRecoverRole _this = (CLRecoverRole)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.PlayerId = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
}
