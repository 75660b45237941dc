/*
 * Sends two optional int32 values: Manorid as field 1 and Bidnum as field 2. The setters store
 * each value and raise its flag, and those flags decide what SerializedSize counts and what
 * WriteTo writes, in field order. MergeFrom decodes varint tags 8 and 16 through the setters on
 * the passed instance until ReadTag returns 0. The computed size is cached and never cleared here,
 * so both values belong in place before the first size request.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGBidContend : PacketDistributed {

    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int manoridFieldNumber = 1;
    public const int bidnumFieldNumber = 2;
    #endregion

    #region Fields

    #endregion

    #region Properties

    private bool hasManorid;

    public bool HasManorid {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasManorid; }
    }
    
    public int Manorid {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return manorid_; }
      set { SetManorid(value); }
    }
    
    public void SetManorid(int value) {
      // After this, Manorid is always encoded, even when the value is 0.
      hasManorid = true;
      manorid_ = value;
    }

    private int manorid_ = 0;
    private bool hasBidnum;

    public bool HasBidnum {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasBidnum; }
    }
    
    public int Bidnum {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return bidnum_; }
      set { SetBidnum(value); }
    }
    
    public void SetBidnum(int value) {
      hasBidnum = true;
      bidnum_ = value;
    }

    private int bidnum_ = 0;
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
        if (HasManorid) {
          // Example: Manorid = 5 and Bidnum = 1000 give 2 + (1 + 2) = 5 bytes, since 1000 needs a
          // 2-byte varint.
          size += pb::CodedOutputStream.ComputeInt32Size(1, Manorid);
        }
        if (HasBidnum) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Bidnum);
        }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      // Only primes the cache.
      int size = this.SerializedSize();
      if (HasManorid) {
        output.WriteInt32(1, Manorid);
      }
      if (HasBidnum) {
        output.WriteInt32(2, Bidnum);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGBidContend _typed = (CGBidContend)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 8: {
              // A second tag 8 in the input overwrites the first Manorid.
              _typed.Manorid = input.ReadInt32();
            break;
          }
          case 16: {
              // Tag 16 is field 2 with varint wire type.
              _typed.Bidnum = input.ReadInt32();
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
