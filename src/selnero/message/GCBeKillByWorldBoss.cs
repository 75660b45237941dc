/*
 * Holds a message with three optional integers, BossId, FreeTime and CostTime, and converts it to
 * and from protocol buffer wire format. Setters raise a presence flag per field, and
 * SerializedSize and WriteTo include only flagged fields, in field order 1, 2, 3. SerializedSize
 * stores its result in memoizedSerializedSize for later calls. MergeFrom reads tags until the
 * input ends and writes values onto the instance passed as _base.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  
  #region Messages
  [global::System.Serializable]
  public class GCBeKillByWorldBoss : PacketDistributed {
    #region Constructors and field initializers

    public GCBeKillByWorldBoss() { }

    #endregion
    public const int bossIdFieldNumber = 1;
    private bool hasBossId;

    #region Properties

    public bool HasBossId {
      get { return hasBossId; }
    }
    private int bossId_ = 0;
    public int BossId {
      get { return bossId_; }
      set { SetBossId(value); }
    }
    /// <summary>
    /// Marks the field present for any value, including 0.
    /// </summary>
    public void SetBossId(int value) {
      hasBossId = true;
      bossId_ = value;
    }
    #endregion
    #region Fields
    public const int freeTimeFieldNumber = 2;
    private bool hasFreeTime;
    private int freeTime_ = 0;
    #endregion
    #region Fields
    public const int costTimeFieldNumber = 3;
    private bool hasCostTime;
    private int costTime_ = 0;
    #endregion
    
    #region Properties
      
    public bool HasFreeTime {
      get { return hasFreeTime; }
    }
    public int FreeTime {
      get { return freeTime_; }
      set { SetFreeTime(value); }
    }
    public void SetFreeTime(int value) {
      hasFreeTime = true;
      freeTime_ = value;
    }
    public bool HasCostTime {
      get { return hasCostTime; }
    }
    public int CostTime {
      get { return costTime_; }
      set { SetCostTime(value); }
    }
    public void SetCostTime(int value) {
      hasCostTime = true;
      costTime_ = value;
    }
    
    #endregion
  	
  #region Parsing
    
    public override int SerializedSize() {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      // Returns the cached size unless it is still the -1 sentinel.
      if (memoizedSerializedSize != -1) return memoizedSerializedSize;
      
      int size = 0;
      if (HasBossId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, BossId);
      }
      if (HasFreeTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, FreeTime);
      }
      if (HasCostTime) {
        // Each field costs a tag byte plus its varint. BossId 1, FreeTime 150 and CostTime -1 give
        // 2 + 3 + 11 = 16 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(3, CostTime);
      }
      this.memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasBossId) {
        output.WriteInt32(1, BossId);
      }
      if (HasFreeTime) {
        output.WriteInt32(2, FreeTime);
      }
      if (HasCostTime) {
        output.WriteInt32(3, CostTime);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
	// _base must be a GCBeKillByWorldBoss, or the cast throws.
	GCBeKillByWorldBoss this_ = (GCBeKillByWorldBoss)(object)_base;
      while (true) {
        // 0 means end of input, and 8, 16 and 24 are fields 1, 2 and 3 as varints. A field seen
        // twice keeps the later value.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0:
          
          return this_;
          case 8: {
            this_.BossId = input.ReadInt32();
            break;
          }
          case 16: {
            this_.FreeTime = input.ReadInt32();
            break;
          }
          case 24: {
            this_.CostTime = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #endregion
    
        private int memoizedSerializedSize = -1;

    /// <summary>
    /// Nothing is required, so every instance passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
}

#endregion Designer generated code
