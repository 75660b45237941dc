/*
 * Holds a return code and an id as optional int32 fields 1 and 2, plus a repeated list of
 * Msg_SubActivity messages as field 3, and converts them all to and from the protocol buffer wire
 * format. Each list entry is encoded as a nested, length-prefixed message, so sizing and writing
 * call into each element's own SerializedSize and WriteTo. Reading appends one new element per
 * field-3 record. IsInitialized reports false as soon as any element reports false.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using System;
    using System.Collections.Generic;
    
    [Serializable]
    public class GCAskAcitivityDetailsRet : PacketDistributed
    {
        private bool hasRetCode;
        private bool hasId;
        private int retCode_ = 0;
        public const int retCodeFieldNumber = 1;
        private int id_ = 0;
        public const int idFieldNumber = 2;
        /// <summary>
        /// Starts empty and only grows, through AddSubActivity or MergeFrom; nothing here removes
        /// entries. An empty list contributes no bytes.
        /// </summary>
        private PopsicleList<Msg_SubActivity> subActivity_ = new PopsicleList<Msg_SubActivity>();
        public const int subActivityFieldNumber = 3;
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

        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }

        public bool HasId
        {
            get
            {
                return this.hasId;
            }
        }

        public int Id
        {
            get
            {
                return this.id_;
            }
            set
            {
                this.SetId(value);
            }
        }

        public void SetId(int value)
        {
            this.hasId = true;
            this.id_ = value;
        }

        /// <summary>
        /// Returns a read-only view over the backing list through Lists.AsReadOnly, so callers add
        /// entries through AddSubActivity instead.
        /// </summary>
        public IList<Msg_SubActivity> subActivityList
        {
            get
            {
                return Lists.AsReadOnly<Msg_SubActivity>(this.subActivity_);
            }
        }

        public int subActivityCount
        {
            get
            {
                return this.subActivity_.Count;
            }
        }

        /// <summary>
        /// Valid indexes run from 0 to subActivityCount - 1.
        /// </summary>
        public Msg_SubActivity GetSubActivity(int index)
        {
            return this.subActivity_[index];
        }

        public void AddSubActivity(Msg_SubActivity value)
        {
            this.subActivity_.Add(value);
        }

        /// <summary>
        /// Each element adds its tag (field 3), a varint of its own size and its bytes. A 10-byte
        /// element costs 1 + 1 + 10 = 12, and a 200-byte one costs 1 + 2 + 200 = 203. The total is
        /// cached after the first call.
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
            if (this.HasId)
            {
                num += CodedOutputStream.ComputeInt32Size(2, this.Id);
            }
            foreach (Msg_SubActivity current in this.subActivityList)
            {
                int num2 = current.SerializedSize();
                num += CodedOutputStream.ComputeTagSize(3) + CodedOutputStream.ComputeRawVarint32Size((uint)num2) + num2;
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
            if (this.HasId)
            {
                output.WriteInt32(2, this.Id);
            }
            using (IEnumerator<Msg_SubActivity> enumerator = this.subActivityList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Msg_SubActivity current = enumerator.Current;
                    // Field 3 with wire type LengthDelimited produces tag byte 26, the same value
                    // MergeFrom matches. The length prefix has to equal the bytes that
                    // current.WriteTo then emits.
                    output.WriteTag(3u, WireFormat.WireType.LengthDelimited);
                    output.WriteRawVarint32((uint)current.SerializedSize());
                    current.WriteTo(output);
                }
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            GCAskAcitivityDetailsRet result = (GCAskAcitivityDetailsRet)_base;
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
                        result.Id = input.ReadInt32();
                        break;
                    // 26 = 3 × 8 + 2, a length-delimited field 3. ReadMessage reads the length
                    // prefix and parses that many bytes into a fresh Msg_SubActivity, which is
                    // then appended, so list order follows input order.
                    case 26:
                        {
                            Msg_SubActivity msg_SubActivity = new Msg_SubActivity();
                            input.ReadMessage(msg_SubActivity);
                            result.AddSubActivity(msg_SubActivity);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Returns true for an empty list; otherwise it stops at the first element whose
        /// IsInitialized is false.
        /// </summary>
        public override bool IsInitialized()
        {
            using (IEnumerator<Msg_SubActivity> enumerator = this.subActivityList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Msg_SubActivity current = enumerator.Current;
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
