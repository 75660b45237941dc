/*
 * Holds two optional int32 fields, Day (1) and Sort (2), each paired with a flag that its setter
 * raises. The flags gate both the cached size sum in SerializedSize and the writes in WriteTo, so
 * the two agree on which fields appear. MergeFrom maps varint tag 8 to Day and tag 16 to Sort on
 * the instance passed in, returning once ReadTag yields 0. Because the size is memoized and no
 * setter resets it, assign both fields before anything asks for the size.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGAskSevenDayReward : PacketDistributed {

    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int dayFieldNumber = 1;
    public const int sortFieldNumber = 2;
    #endregion

    #region Fields

    #endregion

    #region Properties

    private bool hasDay;

    public bool HasDay {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasDay; }
    }
    
    public int Day {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return day_; }
      set { SetDay(value); }
    }
    
    public void SetDay(int value) {
      // There is no path back to false; a flagged field is written even when its value is 0.
      hasDay = true;
      day_ = value;
    }

    private int day_ = 0;
    private bool hasSort;

    public bool HasSort {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasSort; }
    }
    
    public int Sort {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return sort_; }
      set { SetSort(value); }
    }
    
    public void SetSort(int value) {
      hasSort = true;
      sort_ = value;
    }

    private int sort_ = 0;
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
        if (HasDay) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, Day);
        }
        if (HasSort) {
          // Example: Day = 1 and Sort = 2 give 2 + 2 = 4 bytes. Leaving Sort unset gives 2.
          size += pb::CodedOutputStream.ComputeInt32Size(2, Sort);
        }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      // Only warms the size cache; the value is not used below.
      int size = this.SerializedSize();
      if (HasDay) {
        output.WriteInt32(1, Day);
      }
      if (HasSort) {
        output.WriteInt32(2, Sort);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAskSevenDayReward _typed = (CGAskSevenDayReward)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 8: {
              _typed.Day = input.ReadInt32();
            break;
          }
          // 16 is (2 << 3) | 0, meaning field 2 as a varint.
          case 16: {
              _typed.Sort = input.ReadInt32();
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
