/*
 * Carries ten optional int32 fields, SendId through HitBack, and moves them to and from the
 * protocol buffers wire format through the PacketDistributed overrides below. Each field pairs a
 * value with a presence flag that only its setter raises, and SerializedSize and WriteTo both
 * check those flags, so an unset field is neither counted nor written. SerializedSize caches its
 * total in memoizedSerializedSize, and WriteTo calls it before writing. MergeFrom fills a supplied
 * instance from the stream until it reads tag 0, and IsInitialized accepts any state.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
    [Serializable]
    public class GCDamageDetail : PacketDistributed
    {

    #region Member Variables
        /// <summary>
        /// Field numbers 1 to 10 here match the literals passed to ComputeInt32Size and WriteInt32
        /// and the tags in MergeFrom, where each tag is the field number times 8 because int32 uses
        /// wire type 0. Changing one number means changing all three places.
        /// </summary>
        public const int sendIdFieldNumber = 1;
        /// <summary>
        /// Starts false and only SetSendId makes it true, so presence depends on this flag, not on
        /// whether sendId_ is nonzero.
        /// </summary>
        private bool hasSendId;
        private int sendId_ = 0;
        public const int sendTypeFieldNumber = 2;
        private bool hasSendType;
        private int sendType_ = 0;
        public const int recvIdFieldNumber = 3;
        private bool hasRecvId;
        private int recvId_ = 0;
        public const int recvTypeFieldNumber = 4;
        private bool hasRecvType;
        private int recvType_ = 0;
        public const int hpModificationFieldNumber = 5;
        private bool hasHpModification;
        private int hpModification_ = 0;
        public const int hpCurrentHpFieldNumber = 6;
        private bool hasHpCurrentHp;
        private int hpCurrentHp_ = 0;
        public const int skilFlagFieldNumber = 7;
        private bool hasSkilFlag;
        private int skilFlag_ = 0;
        public const int skillIdFieldNumber = 8;
        private bool hasSkillId;
        private int skillId_ = 0;
        public const int impactIdFieldNumber = 9;
        private bool hasImpactId;
        private int impactId_ = 0;
        public const int hitBackFieldNumber = 10;
        private bool hasHitBack;
        private int hitBack_ = 0;
    /// <summary>
    /// -1 means the size has not been computed yet. A message with no fields set caches 0, not -1.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

        public bool HasSendId { 
            get{return hasSendId;} 
        }
        /// <summary>
        /// Returns 0 for a field that was never set, so use HasSendId to tell an unset field from
        /// an explicit 0.
        /// </summary>
        public int SendId { 
            get{return sendId_;}
            // Assignment goes through SetSendId, which is why MergeFrom's property assignments
            // also raise the presence flag.
            set{SetSendId(value);}
        }
        public void SetSendId(int value) {
            hasSendId = true;
            sendId_ = value;
        }

        public bool HasSendType { 
            get{return hasSendType;} 
        }
        public int SendType { 
            get{return sendType_;}
            set{SetSendType(value);}
        }
        public void SetSendType(int value) {
            hasSendType = true;
            sendType_ = value;
        }

        public bool HasRecvId { 
            get{return hasRecvId;} 
        }
        public int RecvId { 
            get{return recvId_;}
            set{SetRecvId(value);}
        }
        public void SetRecvId(int value) {
            hasRecvId = true;
            recvId_ = value;
        }

        public bool HasRecvType { 
            get{return hasRecvType;} 
        }
        public int RecvType { 
            get{return recvType_;}
            set{SetRecvType(value);}
        }
        public void SetRecvType(int value) {
            hasRecvType = true;
            recvType_ = value;
        }

        public bool HasHpModification { 
            get{return hasHpModification;} 
        }
        public int HpModification { 
            get{return hpModification_;}
            set{SetHpModification(value);}
        }
        public void SetHpModification(int value) {
            hasHpModification = true;
            hpModification_ = value;
        }

        public bool HasHpCurrentHp { 
            get{return hasHpCurrentHp;} 
        }
        public int HpCurrentHp { 
            get{return hpCurrentHp_;}
            set{SetHpCurrentHp(value);}
        }
        public void SetHpCurrentHp(int value) {
            hasHpCurrentHp = true;
            hpCurrentHp_ = value;
        }

        public bool HasSkilFlag { 
            get{return hasSkilFlag;} 
        }
        public int SkilFlag { 
            get{return skilFlag_;}
            set{SetSkilFlag(value);}
        }
        public void SetSkilFlag(int value) {
            hasSkilFlag = true;
            skilFlag_ = value;
        }

        public bool HasSkillId { 
            get{return hasSkillId;} 
        }
        public int SkillId { 
            get{return skillId_;}
            set{SetSkillId(value);}
        }
        public void SetSkillId(int value) {
            hasSkillId = true;
            skillId_ = value;
        }

        public bool HasImpactId { 
            get{return hasImpactId;} 
        }
        public int ImpactId { 
            get{return impactId_;}
            set{SetImpactId(value);}
        }
        public void SetImpactId(int value) {
            hasImpactId = true;
            impactId_ = value;
        }

        public bool HasHitBack { 
            get{return hasHitBack;} 
        }
        public int HitBack { 
            get{return hitBack_;}
            set{SetHitBack(value);}
        }
        public void SetHitBack(int value) {
            hasHitBack = true;
            hitBack_ = value;
        }
    /// <summary>
    /// Sums the encoded length of each present field, then caches it. For example, with only SendId
    /// = 300 and HpModification = -5 set, field 1 costs 1 tag byte plus 2 varint bytes, making 3.
    /// Field 5 costs 1 tag byte plus 10 bytes, because a negative int32 is sign-extended to 64
    /// bits. The total is 14.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // Any value other than -1 is the total from an earlier call and is returned without
        // looking at the fields again.
        if (size != -1) return size;

        size = 0;
        if (HasSendId) {
            size += CodedOutputStream.ComputeInt32Size(1, SendId);
        }
        if (HasSendType) {
            size += CodedOutputStream.ComputeInt32Size(2, SendType);
        }
        if (HasRecvId) {
            size += CodedOutputStream.ComputeInt32Size(3, RecvId);
        }
        if (HasRecvType) {
            size += CodedOutputStream.ComputeInt32Size(4, RecvType);
        }
        if (HasHpModification) {
            size += CodedOutputStream.ComputeInt32Size(5, HpModification);
        }
        if (HasHpCurrentHp) {
            size += CodedOutputStream.ComputeInt32Size(6, HpCurrentHp);
        }
        if (HasSkilFlag) {
            size += CodedOutputStream.ComputeInt32Size(7, SkilFlag);
        }
        if (HasSkillId) {
            size += CodedOutputStream.ComputeInt32Size(8, SkillId);
        }
        if (HasImpactId) {
            size += CodedOutputStream.ComputeInt32Size(9, ImpactId);
        }
        if (HasHitBack) {
            size += CodedOutputStream.ComputeInt32Size(10, HitBack);
        }
        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Writes the present fields in ascending field-number order, each as its tag followed by the
    /// varint value. The bytes written match what SerializedSize counts for the same flags.
    /// </summary>
    public override void WriteTo(CodedOutputStream output) {
        // Fills the size cache before any field is written.
        int size = SerializedSize();
        if (HasSendId) {
            output.WriteInt32(1, SendId);
        }
        if (HasSendType) {
            output.WriteInt32(2, SendType);
        }
        if (HasRecvId) {
            output.WriteInt32(3, RecvId);
        }
        if (HasRecvType) {
            output.WriteInt32(4, RecvType);
        }
        if (HasHpModification) {
            output.WriteInt32(5, HpModification);
        }
        if (HasHpCurrentHp) {
            output.WriteInt32(6, HpCurrentHp);
        }
        if (HasSkilFlag) {
            output.WriteInt32(7, SkilFlag);
        }
        if (HasSkillId) {
            output.WriteInt32(8, SkillId);
        }
        if (HasImpactId) {
            output.WriteInt32(9, ImpactId);
        }
        if (HasHitBack) {
            output.WriteInt32(10, HitBack);
        }
    }
    /// <summary>
    /// Decodes into the instance passed as _base, not into this, and returns that same instance.
    /// The cast throws InvalidCastException if _base is another PacketDistributed type. Fields
    /// already set on _base that are absent from the stream keep their values, and a field that
    /// appears twice ends with the later value.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        GCDamageDetail rk_builder = (GCDamageDetail)_base;
        while (true) {
          // ReadTag gives 0 at the end of the input, and that is the loop's only normal exit.
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return rk_builder;
            }
            default: {
              break;
            }
            // Tag 8 is field 1 with wire type 0 (1 << 3 | 0). Every case below follows the same
            // rule, so field 10 arrives as 80.
            case 8: {
              rk_builder.SendId = input.ReadInt32();
              break;
            }
            case 16: {
              rk_builder.SendType = input.ReadInt32();
              break;
            }
            case 24: {
              rk_builder.RecvId = input.ReadInt32();
              break;
            }
            case 32: {
              rk_builder.RecvType = input.ReadInt32();
              break;
            }
            case 40: {
              rk_builder.HpModification = input.ReadInt32();
              break;
            }
            case 48: {
              rk_builder.HpCurrentHp = input.ReadInt32();
              break;
            }
            case 56: {
              rk_builder.SkilFlag = input.ReadInt32();
              break;
            }
            case 64: {
              rk_builder.SkillId = input.ReadInt32();
              break;
            }
            case 72: {
              rk_builder.ImpactId = input.ReadInt32();
              break;
            }
            case 80: {
              rk_builder.HitBack = input.ReadInt32();
              break;
            }
          }
        }
    }
    /// <summary>
    /// Returns true whatever the flags are, so a message with nothing set still counts as complete.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }
    }
}
