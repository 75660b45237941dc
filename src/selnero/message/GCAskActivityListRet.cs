/*
 * Holds an optional int32 return code (field 1) and a repeated list of Msg_ActivityInfo messages
 * (field 2), and converts them to and from the protocol buffer wire format. List entries are
 * written as length-prefixed nested messages, each sized and written by its own SerializedSize and
 * WriteTo. MergeFrom appends one element for every field-2 record, and IsInitialized checks every
 * element.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using System;
    using System.Collections.Generic;
    
    [Serializable]
    public class GCAskActivityListRet : PacketDistributed
    {
        private bool hasRetCode;
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        /// <summary>
        /// Grows only through AddActivity or MergeFrom. activityList exposes it read-only, and
        /// activityCount gives its length.
        /// </summary>
        private PopsicleList<Msg_ActivityInfo> activity_ = new PopsicleList<Msg_ActivityInfo>();
        public const int activityFieldNumber = 2;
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
        /// Raises the flag with the value, so an explicit 0 still costs 2 bytes on the wire.
        /// </summary>
        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }

        public IList<Msg_ActivityInfo> activityList
        {
            get
            {
                return Lists.AsReadOnly<Msg_ActivityInfo>(this.activity_);
            }
        }

        public int activityCount
        {
            get
            {
                return this.activity_.Count;
            }
        }

        public Msg_ActivityInfo GetActivity(int index)
        {
            return this.activity_[index];
        }

        public void AddActivity(Msg_ActivityInfo value)
        {
            this.activity_.Add(value);
        }

        /// <summary>
        /// A RetCode of 0 plus two activities of 5 and 150 bytes gives (1 + 1) + (1 + 1 + 5) + (1 +
        /// 2 + 150) = 162 bytes. The 150-byte entry needs a 2-byte length prefix because 150
        /// exceeds 127.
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
                num += CodedOutputStream.ComputeInt32Size(1, this.RetCode);
            }
            foreach (Msg_ActivityInfo current in this.activityList)
            {
                int num2 = current.SerializedSize();
                num += CodedOutputStream.ComputeTagSize(2) + CodedOutputStream.ComputeRawVarint32Size((uint)num2) + num2;
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = this.SerializedSize();
            if (this.HasRetCode)
            {
                output.WriteInt32(1, this.RetCode);
            }
            using (IEnumerator<Msg_ActivityInfo> enumerator = this.activityList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Msg_ActivityInfo current = enumerator.Current;
                    // Field 2 in length-delimited form gives tag byte 18, which is the value
                    // MergeFrom matches for an activity.
                    output.WriteTag(2u, WireFormat.WireType.LengthDelimited);
                    output.WriteRawVarint32((uint)current.SerializedSize());
                    current.WriteTo(output);
                }
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            GCAskActivityListRet result = (GCAskActivityListRet)_base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return result;
                    case 8:
                        result.RetCode = input.ReadInt32();
                        break;
                    // 18 = 2 × 8 + 2. Each record becomes a new Msg_ActivityInfo, filled by
                    // ReadMessage from exactly its length-prefixed bytes and then appended after
                    // any entries _base already held.
                    case 18:
                        {
                            Msg_ActivityInfo msg_ActivityInfo = new Msg_ActivityInfo();
                            input.ReadMessage(msg_ActivityInfo);
                            result.AddActivity(msg_ActivityInfo);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Returns true when the list is empty, and false at the first element that is not
        /// initialized.
        /// </summary>
        public override bool IsInitialized()
        {
            using (IEnumerator<Msg_ActivityInfo> enumerator = this.activityList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Msg_ActivityInfo current = enumerator.Current;
                    if (!current.IsInitialized())
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
