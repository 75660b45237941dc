/*
 * Represents a message with three optional fields: RetCode (int32, field 1), GangBuilding (string,
 * field 2) and BuildingIdx (int32, field 3). Each field has a private presence flag set only
 * through its setter or property. SerializedSize, WriteTo and MergeFrom all key off those flags
 * and the same field numbers. The size is computed once and cached, and WriteTo computes it before
 * writing.
 */
using System;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers;
using ShjxCore;
namespace selnero.message
{
    [Serializable]
    public class GCLevelupGangBuildingRet : PacketDistributed
    {
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public bool HasRetCode
        {
            get { return hasRetCode; }
        } 
        /// <summary>
        /// Reads as 0 when absent; check HasRetCode to tell a sent 0 from a missing field.
        /// </summary>
        private int retCode_ = 0;
        public int RetCode
        {
            get { return retCode_; }
            set { SetRetCode(value); }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }
        public const int gangBuildingFieldNumber = 2;
        private bool hasGangBuilding;
        public bool HasGangBuilding
        {
            get { return hasGangBuilding; }
        } 
        private string gangBuilding_ = "";
        public string GangBuilding
        {
            get { return gangBuilding_; }
            set { SetGangBuilding(value); }
        }
        public void SetGangBuilding(string value)
        {
            hasGangBuilding = true;
            gangBuilding_ = value;
        }
        public const int buildingIdxFieldNumber = 3;
        private bool hasBuildingIdx;
        public bool HasBuildingIdx
        {
            get { return hasBuildingIdx; }
        } 
        private int buildingIdx_ = 0;
        public int BuildingIdx
        {
            get { return buildingIdx_; }
            set { SetBuildingIdx(value); }
        }
        public void SetBuildingIdx(int value)
        {
            hasBuildingIdx = true;
            buildingIdx_ = value;
        }
        /// <summary>
        /// Cache for SerializedSize; -1 is the uncomputed marker, since no real encoded size is
        /// negative.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasRetCode)
            {
                size += CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            if (HasGangBuilding)
            {
                // For example, a GangBuilding of 10 ASCII characters costs 1 tag byte, 1 length
                // byte and 10 data bytes, 12 in all.
                size += CodedOutputStream.ComputeStringSize(2, GangBuilding);
            }
            if (HasBuildingIdx)
            {
                // With RetCode 0, the 10-character GangBuilding and BuildingIdx 3 all set, the
                // total is 2 + 12 + 2 = 16 bytes.
                size += CodedOutputStream.ComputeInt32Size(3, BuildingIdx);
            }
            memoizedSerializedSize = size;
            return size;
        }
        
        public override void WriteTo(CodedOutputStream output)
        {

            int size = SerializedSize();
            // Fields go out in ascending field number, the same order in which SerializedSize
            // counts them.
            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
            if (HasGangBuilding)
            {
                output.WriteString(2, GangBuilding);
            }
            if (HasBuildingIdx)
            {
                output.WriteInt32(3, BuildingIdx);
            }
        }
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // The cast throws InvalidCastException if _base is some other packet type.
            GCLevelupGangBuildingRet _this = (GCLevelupGangBuildingRet)_base;
            
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        
                        {
                            return _this;
                        }
                    default:
                        {
                            break;
                        }
                    // Tags 8, 18 and 24 are fields 1, 2 and 3 with wire types varint,
                    // length-delimited and varint, each computed as (field << 3) | type.
                    case 8:
                        {
                            _this.RetCode = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            _this.GangBuilding = input.ReadString();
                            break;
                        }
                    case 24:
                        {
                            _this.BuildingIdx = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// No field is required, so any instance counts as initialized.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
    
}
