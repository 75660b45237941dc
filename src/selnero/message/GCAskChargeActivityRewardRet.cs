/*
 * Carries four optional int32 fields, numbered 1 to 4: a return code, an activity id, an activity
 * sort value and a kind. It converts them to and from the protocol buffer wire format. Each setter
 * records presence, and SerializedSize, WriteTo and MergeFrom handle only fields marked present.
 * The byte count is computed on the first SerializedSize call and cached in
 * memoizedSerializedSize. MergeFrom reads into an instance supplied by the caller until it sees
 * tag 0.
 */
namespace selnero.message
{
    using System;
    
    [Serializable]
    public class GCAskChargeActivityRewardRet : PacketDistributed
    {
        /// <summary>
        /// Presence flags start false and are set only by the matching Set method, which the
        /// properties also call; nothing here resets them.
        /// </summary>
        private bool hasRetCode;
        private bool hasActivityId;
        private bool hasActivitySort;
        private bool hasKind;
        /// <summary>
        /// Values default to 0, so the getters return 0 for an unset field. Use the Has properties
        /// to tell an unset field from an explicit 0.
        /// </summary>
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private int activityId_ = 0;
        public const int activityIdFieldNumber = 2;
        private int activitySort_ = 0;
        public const int activitySortFieldNumber = 3;
        private int kind_ = 0;
        public const int kindFieldNumber = 4;
        /// <summary>
        /// A value of -1 means not yet computed; once filled, it is returned unchanged by later
        /// SerializedSize calls.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public bool HasRetCode
        {
            get
            {
                return this.hasRetCode;
            }
        }

        public int RetCode
        {
            get
            {
                return this.retCode_;
            }
            set
            {
                this.SetRetCode(value);
            }
        }

        /// <summary>
        /// Raising the flag along with the value means an explicit 0 is still encoded, costing 2
        /// bytes.
        /// </summary>
        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }

        public bool HasActivityId
        {
            get
            {
                return this.hasActivityId;
            }
        }

        public int ActivityId
        {
            get
            {
                return this.activityId_;
            }
            set
            {
                this.SetActivityId(value);
            }
        }

        public void SetActivityId(int value)
        {
            this.hasActivityId = true;
            this.activityId_ = value;
        }

        public bool HasActivitySort
        {
            get
            {
                return this.hasActivitySort;
            }
        }

        public int ActivitySort
        {
            get
            {
                return this.activitySort_;
            }
            set
            {
                this.SetActivitySort(value);
            }
        }

        public void SetActivitySort(int value)
        {
            this.hasActivitySort = true;
            this.activitySort_ = value;
        }

        public bool HasKind
        {
            get
            {
                return this.hasKind;
            }
        }

        public int Kind
        {
            get
            {
                return this.kind_;
            }
            set
            {
                this.SetKind(value);
            }
        }

        public void SetKind(int value)
        {
            this.hasKind = true;
            this.kind_ = value;
        }

        /// <summary>
        /// Sums the tag plus varint for each present field. RetCode = 0, ActivityId = 2001,
        /// ActivitySort = 1 and Kind = 2 give 2 + 3 + 2 + 2 = 9 bytes, since 2001 needs two varint
        /// bytes; any negative value takes ten.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasRetCode)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.RetCode);
            }
            if (this.HasActivityId)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, this.ActivityId);
            }
            if (this.HasActivitySort)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, this.ActivitySort);
            }
            if (this.HasKind)
            {
                num += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, this.Kind);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        /// <summary>
        /// Fields go out in ascending field number, each as the same tag and varint that
        /// SerializedSize counted.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasRetCode)
            {
                output.WriteInt32(1, this.RetCode);
            }
            if (this.HasActivityId)
            {
                output.WriteInt32(2, this.ActivityId);
            }
            if (this.HasActivitySort)
            {
                output.WriteInt32(3, this.ActivitySort);
            }
            if (this.HasKind)
            {
                output.WriteInt32(4, this.Kind);
            }
        }

        /// <summary>
        /// _base must be a GCAskChargeActivityRewardRet or the cast throws. Tags 8, 16, 24 and 32
        /// are fields 1 to 4 as varints (field × 8 + 0). A repeated tag overwrites the earlier
        /// value, and fields not in the input keep their previous value.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            GCAskChargeActivityRewardRet result = (GCAskChargeActivityRewardRet)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return result;
                    case 8:
                        result.RetCode = input.ReadInt32();
                        break;
                    case 16:
                        result.ActivityId = input.ReadInt32();
                        break;
                    case 24:
                        result.ActivitySort = input.ReadInt32();
                        break;
                    case 32:
                        result.Kind = input.ReadInt32();
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true unconditionally, because this message has no nested messages whose state
        /// would need checking.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
