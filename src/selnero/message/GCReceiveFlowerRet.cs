/*
 * Carries six optional protocol buffer fields: two int64 values, PlayerGuid and TargetPlayerGuid
 * (fields 1 and 6), a string PlayerName (field 2) and three int32 values, FlowerId, GiveCount and
 * IncIntimacy (fields 3 to 5). Every field follows the same pattern: a private value, a presence
 * flag raised only by its setter, a size term in SerializedSize, a write in WriteTo and a tag case
 * in MergeFrom. SerializedSize caches its total on first use, and WriteTo writes the present
 * fields in field-number order.
 */
using System;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers;
using ShjxCore;
namespace selnero.message
{
    [Serializable]
    public class GCReceiveFlowerRet : PacketDistributed
    {
        public const int playerGuidFieldNumber = 1;
        private bool hasPlayerGuid;
        public bool HasPlayerGuid
        {
            get { return hasPlayerGuid; }
        } 
        /// <summary>
        /// The default 0 is not sent unless SetPlayerGuid is called; HasPlayerGuid reports whether
        /// it was.
        /// </summary>
        private long playerGuid_ = 0L;
        public long PlayerGuid
        {
            get { return playerGuid_; }
            set { SetPlayerGuid(value); }
        }
        public void SetPlayerGuid(long value)
        {
            hasPlayerGuid = true;
            playerGuid_ = value;
        }
        public const int playerNameFieldNumber = 2;
        private bool hasPlayerName;
        public bool HasPlayerName
        {
            get { return hasPlayerName; }
        } 
        /// <summary>
        /// Empty by default; a PlayerName of 6 ASCII characters takes 1 + 1 + 6 = 8 bytes when set.
        /// </summary>
        private string playerName_ = "";
        public string PlayerName
        {
            get { return playerName_; }
            set { SetPlayerName(value); }
        }
        public void SetPlayerName(string value)
        {
            hasPlayerName = true;
            playerName_ = value;
        }
        public const int flowerIdFieldNumber = 3;
        private bool hasFlowerId;
        public bool HasFlowerId
        {
            get { return hasFlowerId; }
        } 
        private int flowerId_ = 0;
        public int FlowerId
        {
            get { return flowerId_; }
            set { SetFlowerId(value); }
        }
        public void SetFlowerId(int value)
        {
            hasFlowerId = true;
            flowerId_ = value;
        }
        public const int giveCountFieldNumber = 4;
        private bool hasGiveCount;
        public bool HasGiveCount
        {
            get { return hasGiveCount; }
        } 
        /// <summary>
        /// A plain int32 count with no range check here; 0 is sent only if explicitly set.
        /// </summary>
        private int giveCount_ = 0;
        public int GiveCount
        {
            get { return giveCount_; }
            set { SetGiveCount(value); }
        }
        public void SetGiveCount(int value)
        {
            hasGiveCount = true;
            giveCount_ = value;
        }
        public const int incIntimacyFieldNumber = 5;
        private bool hasIncIntimacy;
        public bool HasIncIntimacy
        {
            get { return hasIncIntimacy; }
        } 
        /// <summary>
        /// Stored as a signed int32; a negative IncIntimacy is accepted here but costs 10 varint
        /// bytes on the wire.
        /// </summary>
        private int incIntimacy_ = 0;
        public int IncIntimacy
        {
            get { return incIntimacy_; }
            set { SetIncIntimacy(value); }
        }
        public void SetIncIntimacy(int value)
        {
            hasIncIntimacy = true;
            incIntimacy_ = value;
        }
        public const int targetPlayerGuidFieldNumber = 6;
        private bool hasTargetPlayerGuid;
        public bool HasTargetPlayerGuid
        {
            get { return hasTargetPlayerGuid; }
        } 
        /// <summary>
        /// Field 6 of type int64; its tag (6 &lt;&lt; 3 = 48) still fits in one byte.
        /// </summary>
        private long targetPlayerGuid_ = 0L;
        public long TargetPlayerGuid
        {
            get { return targetPlayerGuid_; }
            set { SetTargetPlayerGuid(value); }
        }
        public void SetTargetPlayerGuid(long value)
        {
            hasTargetPlayerGuid = true;
            targetPlayerGuid_ = value;
        }
        /// <summary>
        /// Cache of the encoded size, -1 until the first SerializedSize call.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasPlayerGuid)
            {
                size += CodedOutputStream.ComputeInt64Size(1, PlayerGuid);
            }
            if (HasPlayerName)
            {
                size += CodedOutputStream.ComputeStringSize(2, PlayerName);
            }
            if (HasFlowerId)
            {
                size += CodedOutputStream.ComputeInt32Size(3, FlowerId);
            }
            if (HasGiveCount)
            {
                size += CodedOutputStream.ComputeInt32Size(4, GiveCount);
            }
            if (HasIncIntimacy)
            {
                size += CodedOutputStream.ComputeInt32Size(5, IncIntimacy);
            }
            if (HasTargetPlayerGuid)
            {
                // As a worked total, PlayerGuid 5000000000 (6 bytes), the 6-character name (8),
                // FlowerId 1 (2), GiveCount 1 (2), IncIntimacy 10 (2) and TargetPlayerGuid 7 (2)
                // give 22 bytes.
                size += CodedOutputStream.ComputeInt64Size(6, TargetPlayerGuid);
            }
            memoizedSerializedSize = size;
            return size;
        }
        
        public override void WriteTo(CodedOutputStream output)
        {

            // MergeFrom dispatches by tag, so it accepts these fields in any order, not just the
            // order written here.
            int size = SerializedSize();
            if (HasPlayerGuid)
            {
                output.WriteInt64(1, PlayerGuid);
            }
            if (HasPlayerName)
            {
                output.WriteString(2, PlayerName);
            }
            if (HasFlowerId)
            {
                output.WriteInt32(3, FlowerId);
            }
            if (HasGiveCount)
            {
                output.WriteInt32(4, GiveCount);
            }
            if (HasIncIntimacy)
            {
                output.WriteInt32(5, IncIntimacy);
            }
            if (HasTargetPlayerGuid)
            {
                output.WriteInt64(6, TargetPlayerGuid);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // The cast requires _base to be a GCReceiveFlowerRet; each matched tag overwrites the
            // corresponding property on it, and the same instance is returned.
            GCReceiveFlowerRet _this = (GCReceiveFlowerRet)_base;
            
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    // ReadTag returns 0 when no more input remains, ending the loop.
                    case 0:
                        
                        {
                            return _this;
                        }
                    default:
                        {
                            break;
                        }
                    // Tags follow (field << 3) | wire type: 8, 24, 32, 40 and 48 are fields 1, 3,
                    // 4, 5 and 6 as varints, and 18 is field 2 as a length-delimited string.
                    case 8:
                        {
                            _this.PlayerGuid = input.ReadInt64();
                            break;
                        }
                    case 18:
                        {
                            _this.PlayerName = input.ReadString();
                            break;
                        }
                    case 24:
                        {
                            _this.FlowerId = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            _this.GiveCount = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            _this.IncIntimacy = input.ReadInt32();
                            break;
                        }
                    // Tag 48 reads TargetPlayerGuid as int64, matching WriteInt64 on field 6.
                    case 48:
                        {
                            _this.TargetPlayerGuid = input.ReadInt64();
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// All six fields are optional, so no presence check is needed.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    
}
