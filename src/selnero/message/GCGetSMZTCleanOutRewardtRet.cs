/*
 * Holds a reply carrying a result code, a repeated list of Msg_SMZTRewardData messages and two
 * counts, FreeCleanTowerTimes and PayCleanTowerTimes, and converts it to and from the protocol
 * buffers wire format. MergeFrom reads each nested reward with ReadMessage into a fresh instance
 * and appends it. On output, each reward is written as a length-delimited field whose length
 * prefix comes from its own SerializedSize. IsInitialized delegates to every reward entry, so the
 * reply counts as initialized only when all its nested messages do. The total size is cached in
 * memoizedSerializedSize after the first SerializedSize call.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class GCGetSMZTCleanOutRewardtRet : PacketDistributed
    {
        /// <summary>
        /// Scalars 1, 3 and 4 each have a has-flag that gates their output. The reward list, field
        /// 2, has none, and an empty list simply writes nothing.
        /// </summary>
        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        public const int rewardListFieldNumber = 2;
        public const int freeCleanTowerTimesFieldNumber = 3;
        private bool hasFreeCleanTowerTimes;
        public const int payCleanTowerTimesFieldNumber = 4;
        private bool hasPayCleanTowerTimes;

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
        /// Setting the flag first means an explicit 0 is serialized, while a never-set field is
        /// skipped.
        /// </summary>
        public void SetRetCode(int value)
        {
            this.hasRetCode = true;
            this.retCode_ = value;
        }

        public int rewardListCount
        {
            get
            {
                return this.rewardList_.Count;
            }
        }

        public IList<Msg_SMZTRewardData> rewardListList
        {
            get
            {
                return Lists.AsReadOnly<Msg_SMZTRewardData>(this.rewardList_);
            }
        }

        /// <summary>
        /// Appends at the end. Insertion order is kept and is the order in which WriteTo emits the
        /// entries.
        /// </summary>
        public void AddRewardList(Msg_SMZTRewardData value)
        {
            this.rewardList_.Add(value);
        }

        public Msg_SMZTRewardData GetRewardList(int index)
        {
            return this.rewardList_[index];
        }

        public bool HasFreeCleanTowerTimes
        {
            get
            {
                return this.hasFreeCleanTowerTimes;
            }
        }

        public int FreeCleanTowerTimes
        {
            get
            {
                return this.freeCleanTowerTimes_;
            }
            set
            {
                this.SetFreeCleanTowerTimes(value);
            }
        }

        public void SetFreeCleanTowerTimes(int value)
        {
            this.hasFreeCleanTowerTimes = true;
            this.freeCleanTowerTimes_ = value;
        }

        public bool HasPayCleanTowerTimes
        {
            get
            {
                return this.hasPayCleanTowerTimes;
            }
        }

        public int PayCleanTowerTimes
        {
            get
            {
                return this.payCleanTowerTimes_;
            }
            set
            {
                this.SetPayCleanTowerTimes(value);
            }
        }

        public void SetPayCleanTowerTimes(int value)
        {
            this.hasPayCleanTowerTimes = true;
            this.payCleanTowerTimes_ = value;
        }

        /// <summary>
        /// Fills the instance passed as _base; a _base of another type makes the cast throw.
        /// Scalars overwrite and rewards append.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            GCGetSMZTCleanOutRewardtRet ret = (GCGetSMZTCleanOutRewardtRet) _base;
            while (true)
            {
                ulong num = input.ReadTag();
                switch (num)
                {
                    // A zero tag, which no field produces, ends reading and returns the filled
                    // message.
                    case 0:
                        return ret;

                    case 8:
                        ret.RetCode = input.ReadInt32();
                        break;

                    // 0x12 is field 2 with wire type 2, length-delimited: (2<<3) | 2 = 18.
                    case 0x12:
                    {
                        // A new instance per occurrence, so each 0x12 tag adds one more entry
                        // instead of merging into an earlier one.
                        Msg_SMZTRewardData data = new Msg_SMZTRewardData();
                        input.ReadMessage(data);
                        ret.AddRewardList(data);
                        break;
                    }

                    // 0x18 and 0x20 are fields 3 and 4 as varints: (3<<3) | 0 and (4<<3) | 0.
                    case 0x18:
                        ret.FreeCleanTowerTimes = input.ReadInt32();
                        break;

                    case 0x20:
                        ret.PayCleanTowerTimes = input.ReadInt32();
                        break;
                }
            }
        }

        public override int SerializedSize()
        {
            // -1 marks the size as not yet computed. Once computed, the cached total is returned
            // on later calls.
            int serializedSize = this.memoizedSerializedSize;
            if (serializedSize != -1)
            {
                return serializedSize;
            }
            serializedSize = 0;
            if (this.HasRetCode)
            {
                serializedSize += CodedOutputStream.ComputeInt32Size(1, this.RetCode);
            }
            foreach (Msg_SMZTRewardData data in this.rewardListList)
            {
                int num2 = data.SerializedSize();
                // Each entry costs a tag byte, a varint holding its length, and its body. A 7-byte
                // entry takes 1 + 1 + 7 = 9 bytes, and a 200-byte entry takes 1 + 2 + 200 = 203,
                // because 200 needs a two-byte varint.
                serializedSize += (CodedOutputStream.ComputeTagSize(2) + CodedOutputStream.ComputeRawVarint32Size((uint) num2)) + num2;
            }
            if (this.HasFreeCleanTowerTimes)
            {
                serializedSize += CodedOutputStream.ComputeInt32Size(3, this.FreeCleanTowerTimes);
            }
            if (this.HasPayCleanTowerTimes)
            {
                serializedSize += CodedOutputStream.ComputeInt32Size(4, this.PayCleanTowerTimes);
            }
            this.memoizedSerializedSize = serializedSize;
            return serializedSize;
        }

        public override bool IsInitialized()
        {
            // Stops at the first entry that reports itself uninitialized. An empty list yields
            // true.
            using (IEnumerator<Msg_SMZTRewardData> enumerator = this.rewardListList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (!enumerator.Current.IsInitialized())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            // Fills this message's size cache; the writes below do not use the result.
            int num = this.SerializedSize();
            if (this.HasRetCode)
            {
                output.WriteInt32(1, this.RetCode);
            }
            foreach (Msg_SMZTRewardData data in this.rewardListList)
            {
                // The length written next must equal the bytes data.WriteTo emits, since a reader
                // uses it to find where the entry ends.
                output.WriteTag(2, WireFormat.WireType.LengthDelimited);
                output.WriteRawVarint32((uint) data.SerializedSize());
                data.WriteTo(output);
            }
            if (this.HasFreeCleanTowerTimes)
            {
                output.WriteInt32(3, this.FreeCleanTowerTimes);
            }
            if (this.HasPayCleanTowerTimes)
            {
                output.WriteInt32(4, this.PayCleanTowerTimes);
            }
        }

        private int retCode_ = 0;
        private PopsicleList<Msg_SMZTRewardData> rewardList_ = new PopsicleList<Msg_SMZTRewardData>();
        private int freeCleanTowerTimes_ = 0;
        private int payCleanTowerTimes_ = 0;
        private int memoizedSerializedSize = -1;
    }
}
