/*
 * Wraps one optional int32, field number 1, for protocol buffer encoding. State stays absent until
 * it is assigned. Only then does it add bytes in SerializedSize and get written by WriteTo.
 * MergeFrom reads tag-value pairs from a stream into the instance given as _base until ReadTag
 * returns 0 at end of input.
 */
namespace selnero.message
{
    using System;
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using Google.ProtocolBuffers.Descriptors;

    [Serializable]
    public class GCRobotStateChange : PacketDistributed
    {
        public const int stateFieldNumber = 1;
        private bool hasState;
        private int state_ = 0;
        /// <summary>
        /// -1 means no size has been computed yet; once set, the value is returned as is.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasState)
            {
                // Tag byte 0x08 plus the value's varint: state 1 costs 2 bytes, state 128 costs 3.
                num += CodedOutputStream.ComputeInt32Size(1, this.State);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public void SetState(int value)
        {
            this.hasState = true;
            this.state_ = value;
        }

        public bool HasState
        {
            get
            {
                return this.hasState;
            }
        }

        public int State
        {
            get
            {
                return this.state_;
            }
            set
            {
                this.SetState(value);
            }
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int serializedSize = this.SerializedSize();
            if (this.HasState)
            {
                output.WriteInt32(1, this.State);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // The cast throws when _base is some other message type, and decoded values land in
            // _base rather than this instance.
            GCRobotStateChange base2 = (GCRobotStateChange)_base;
            while (true)
            {
                uint num = input.ReadTag();
                switch (num)
                {
                    // A zero tag ends the loop, as ReadTag returns 0 when input runs out.
                    case 0:
                        return base2;

                    case 8:
                        base2.State = input.ReadInt32();
                        break;

                    default:
                        break;
                }
            }
        }

        public override bool IsInitialized()
        {
            return true;
        }
    }
}
