/*
 * Carries an optional boss id and an optional current hit-point value, both 32-bit integers,
 * encoded as protocol buffer varint fields 1 and 2. MergeFrom decodes them into an existing
 * instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCSyncBossHp : PacketDistributed {
    #region Fields
    public const int bossIdFieldNumber = 1;
    private bool hasBossId;
    private int bossId_ = 0;
    public const int curHpFieldNumber = 2;
    /// <summary>
    /// False until SetCurHp is called, so a current HP of 0 is sent only when set explicitly.
    /// </summary>
    private bool hasCurHp;
    private int curHp_ = 0;
    private int memoizedSerializedSize = -1;
    #endregion
    #region Properties
    public bool HasBossId {
      get { return hasBossId; }
    }
    public int BossId {
      get { return bossId_; }
      set { SetBossId(value); }
    }
    public void SetBossId(int value) {
      hasBossId = true;
      bossId_ = value;
    }
    public bool HasCurHp {
      get { return hasCurHp; }
    }
    public int CurHp {
      get { return curHp_; }
      set { SetCurHp(value); }
    }
    public void SetCurHp(int value) {
      hasCurHp = true;
      curHp_ = value;
    }
    
    #endregion
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Example: BossId 10 and CurHp 5000 give (1 + 1) + (1 + 2) = 5 bytes. The sum is cached in
      // memoizedSerializedSize for later calls.
      size = 0;
      if (HasBossId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, BossId);
      }
      if (HasCurHp) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, CurHp);
      }
      memoizedSerializedSize = size;
      return size;
    }
    #region Methods
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasBossId) {
        output.WriteInt32(1, BossId);
      }
      if (HasCurHp) {
        output.WriteInt32(2, CurHp);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _instance) {
      // Decodes into the packet given, which must be a GCSyncBossHp, and returns it once ReadTag
      // reports 0 at end of input.
      GCSyncBossHp _instance_Builder = (GCSyncBossHp)_instance;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _instance;
          }
          case 8: {
            _instance_Builder.BossId = input.ReadInt32();
            break;
          }
          // 16 is field 2 with varint wire type 0.
          case 16: {
            _instance_Builder.CurHp = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required, so any state is reported as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
    #endregion
  }
  
}

#endregion Designer generated code
