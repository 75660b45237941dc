/*
 * Wraps one optional int32, Packettype, as field 1. SetPackettype stores the value and raises
 * HasPackettype, and only that flag decides whether the field is counted in SerializedSize and
 * written by WriteTo. MergeFrom reads varint tag 8 into the given instance through the same
 * setter. The size is cached on first computation, so set the field first.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGAskRedpacket : PacketDistributed {

    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int packettypeFieldNumber = 1;
    #endregion

    #region Fields

    #endregion

    #region Properties

    private bool hasPackettype;

    public bool HasPackettype {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasPackettype; }
    }
    
    public int Packettype {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return packettype_; }
      set { SetPackettype(value); }
    }
    
    public void SetPackettype(int value) {
      // A value of 0 set here is still encoded, because the flag, not the value, controls output.
      hasPackettype = true;
      packettype_ = value;
    }

    private int packettype_ = 0;
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
        if (HasPackettype) {
          // Example: Packettype = 3 gives 1 tag byte + 1 value byte = 2. Packettype = 300 needs a
          // 2-byte varint, giving 3.
          size += pb::CodedOutputStream.ComputeInt32Size(1, Packettype);
        }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasPackettype) {
        output.WriteInt32(1, Packettype);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAskRedpacket _typed = (CGAskRedpacket)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 8: {
              // A repeated tag 8 leaves the last value read.
              _typed.Packettype = input.ReadInt32();
            break;
          }
        }
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool IsInitialized() {
        return true;
    }
    #endregion
  }
  #region Extensions
  #endregion
}
