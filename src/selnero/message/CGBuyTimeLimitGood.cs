/*
 * Sends three optional int32 values: Type (1), Tag (2) and Period (3). Each has a flag raised by
 * its setter, and SerializedSize and WriteTo check those flags in field order, so they agree on
 * which fields appear. MergeFrom turns varint tags 8, 16 and 24 back into the three setters on the
 * instance passed in. The size is cached after its first computation, so fields must be set before
 * it is requested.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGBuyTimeLimitGood : PacketDistributed {

    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int typeFieldNumber = 1;
    public const int tagFieldNumber = 2;
    public const int periodFieldNumber = 3;
    #endregion

    #region Fields

    #endregion

    #region Properties

    private bool hasType;

    public bool HasType {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasType; }
    }
    
    /// <summary>
    /// 1 ,2,多少次的时间 类型
    /// </summary>
    public int Type {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return type_; }
      set { SetType(value); }
    }
    
    /// <summary>
    /// 1 ,2,多少次的时间 类型
    /// </summary>
    public void SetType(int value) {
      hasType = true;
      // There is no way back to unset; Type = 0 assigned here is still encoded.
      type_ = value;
    }

    private int type_ = 0;
    private bool hasTag;

    public bool HasTag {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasTag; }
    }
    
    /// <summary>
    /// This property is separate from the local variable tag in MergeFrom; only case 16 assigns it.
    /// </summary>
    public int Tag {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return tag_; }
      set { SetTag(value); }
    }
    
    public void SetTag(int value) {
      hasTag = true;
      tag_ = value;
    }

    private int tag_ = 0;
    private bool hasPeriod;

    public bool HasPeriod {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasPeriod; }
    }
    
    public int Period {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return period_; }
      set { SetPeriod(value); }
    }
    
    public void SetPeriod(int value) {
      hasPeriod = true;
      period_ = value;
    }

    private int period_ = 0;
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
        if (HasType) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, Type);
        }
        if (HasTag) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Tag);
        }
        if (HasPeriod) {
          // Example: Type = 1, Tag = 2 and Period = 30 cost 2 bytes each, 6 in all. A negative
          // Period alone would cost 11.
          size += pb::CodedOutputStream.ComputeInt32Size(3, Period);
        }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      // Result ignored; the call fills the size cache.
      int size = this.SerializedSize();
      if (HasType) {
        output.WriteInt32(1, Type);
      }
      if (HasTag) {
        output.WriteInt32(2, Tag);
      }
      if (HasPeriod) {
        output.WriteInt32(3, Period);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGBuyTimeLimitGood _typed = (CGBuyTimeLimitGood)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 8: {
              _typed.Type = input.ReadInt32();
            break;
          }
          case 16: {
              // Field 2 arrives as tag 16, that is (2 << 3) | 0.
              _typed.Tag = input.ReadInt32();
            break;
          }
          case 24: {
              // 24 maps to field 3. A repeated tag keeps the last value.
              _typed.Period = input.ReadInt32();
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
