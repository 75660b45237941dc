/*
 * Carries an optional int64 TargetId as field 1 and an optional int32 NewJob as field 2. The
 * setters raise per-field flags, which gate both the cached size in SerializedSize and the writes
 * in WriteTo. MergeFrom reads tag 8 as an int64 and tag 16 as an int32 into the instance given,
 * matching the widths used on output. Both values should be assigned before the first size call,
 * since that size is kept.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGChangeJob : PacketDistributed {

    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int targetIdFieldNumber = 1;
    public const int newJobFieldNumber = 2;
    #endregion

    #region Fields

    #endregion

    #region Properties

    private bool hasTargetId;

    public bool HasTargetId {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasTargetId; }
    }
    
    public long TargetId {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return targetId_; }
      set { SetTargetId(value); }
    }
    
    public void SetTargetId(long value) {
      // The flag stays raised from here on, so TargetId = 0 is still written.
      hasTargetId = true;
      targetId_ = value;
    }

    private long targetId_ = 0L;
    private bool hasNewJob;

    public bool HasNewJob {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasNewJob; }
    }
    
    public int NewJob {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return newJob_; }
      set { SetNewJob(value); }
    }
    
    public void SetNewJob(int value) {
      hasNewJob = true;
      newJob_ = value;
    }

    private int newJob_ = 0;
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
        if (HasTargetId) {
          // Example: TargetId = 100000 needs a 3-byte varint, giving 4. Adding NewJob = 2 brings
          // the total to 6.
          size += pb::CodedOutputStream.ComputeInt64Size(1, TargetId);
        }
        if (HasNewJob) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, NewJob);
        }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      // Called for its side effect of caching the size.
      int size = this.SerializedSize();
      if (HasTargetId) {
        output.WriteInt64(1, TargetId);
      }
      if (HasNewJob) {
        output.WriteInt32(2, NewJob);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGChangeJob _typed = (CGChangeJob)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 8: {
              // Read as int64 to match WriteInt64; reading it as int32 would cut values wider than
              // 32 bits.
              _typed.TargetId = input.ReadInt64();
            break;
          }
          case 16: {
              // The last tag 16 read decides NewJob.
              _typed.NewJob = input.ReadInt32();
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
