/*
 * Encodes three optional int32 fields, numbers 1 to 3, and a repeated string field, number 4, in
 * protocol buffer wire format. Setting a scalar through its property or setter records its
 * presence, and only present scalars are sized and written. Params are appended through AddParams
 * and exposed read-only. SerializedSize sums per-field sizes once and caches the total, and
 * WriteTo emits fields in ascending number order. MergeFrom fills the instance passed as _base
 * from a stream until it reaches the end-of-input tag 0.
 */
namespace selnero.message
{
    using System;
    using System.Collections.Generic;
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using Google.ProtocolBuffers.Descriptors;

    [Serializable]
    public class GWCommonPrompt : PacketDistributed
    {
        public const int playerIdFieldNumber = 1;
        private bool hasPlayerId;
        private int playerId_ = 0;
        public const int msgIdFieldNumber = 2;
        private bool hasMsgId;
        private int msgId_ = 0;
        public const int msgTypeFieldNumber = 3;
        private bool hasMsgType;
        private int msgType_ = 0;
        public const int paramsFieldNumber = 4;
        /// <summary>
        /// Field 4 values in insertion order; duplicates are kept.
        /// </summary>
        private PopsicleList<string> params_ = new PopsicleList<string>();
        /// <summary>
        /// -1 until SerializedSize runs, then the cached total.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public void AddParams(string value)
        {
            this.params_.Add(value);
        }

        public override int SerializedSize()
        {
            int memoizedSerializedSize = this.memoizedSerializedSize;
            if (memoizedSerializedSize != -1)
            {
                return memoizedSerializedSize;
            }
            memoizedSerializedSize = 0;
            if (this.HasPlayerId)
            {
                // Tag 0x08 is one byte, so a PlayerId of 1000 costs 1 + 2 = 3 bytes.
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(1, this.PlayerId);
            }
            if (this.HasMsgId)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(2, this.MsgId);
            }
            if (this.HasMsgType)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(3, this.MsgType);
            }
            // Sum of each string's untagged size; tags are added separately after the loop.
            int num2 = 0;
            using (IEnumerator<string> enumerator = this.paramsList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    num2 += CodedOutputStream.ComputeStringSize(current);
                }
            }
            memoizedSerializedSize += num2;
            // Field 4 with wire type 2 is tag 0x22, one byte, so three params add 3 bytes of tags.
            memoizedSerializedSize += 1 * this.params_.Count;
            this.memoizedSerializedSize = memoizedSerializedSize;
            return memoizedSerializedSize;
        }

        public void SetMsgId(int value)
        {
            this.hasMsgId = true;
            this.msgId_ = value;
        }

        public void SetMsgType(int value)
        {
            this.hasMsgType = true;
            this.msgType_ = value;
        }

        /// <summary>
        /// Marks PlayerId present even for 0, so a zero is still written.
        /// </summary>
        public void SetPlayerId(int value)
        {
            this.hasPlayerId = true;
            this.playerId_ = value;
        }

        public bool HasMsgId
        {
            get
            {
                return this.hasMsgId;
            }
        }

        public int MsgId
        {
            get
            {
                return this.msgId_;
            }
            set
            {
                this.SetMsgId(value);
            }
        }

        public bool HasMsgType
        {
            get
            {
                return this.hasMsgType;
            }
        }

        public int MsgType
        {
            get
            {
                return this.msgType_;
            }
            set
            {
                this.SetMsgType(value);
            }
        }

        public bool HasPlayerId
        {
            get
            {
                return this.hasPlayerId;
            }
        }

        public int PlayerId
        {
            get
            {
                return this.playerId_;
            }
            set
            {
                this.SetPlayerId(value);
            }
        }

        public IList<string> paramsList
        {
            get
            {
                // Read-only wrapper, so callers can't add or remove params except through
                // AddParams.
                return Lists.AsReadOnly<string>(this.params_);
            }
        }

        public int paramsCount
        {
            get
            {
                return this.params_.Count;
            }
        }

        /// <summary>
        /// Direct indexer access, with no bounds check of its own.
        /// </summary>
        public string GetParams(int index)
        {
            return this.params_[index];
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int serializedSize = this.SerializedSize();
            if (this.HasPlayerId)
            {
                output.WriteInt32(1, this.PlayerId);
            }
            if (this.HasMsgId)
            {
                output.WriteInt32(2, this.MsgId);
            }
            if (this.HasMsgType)
            {
                output.WriteInt32(3, this.MsgType);
            }
            // Strings are written one tag each, in list order; with no params this block writes
            // nothing.
            if (this.params_.Count > 0)
            {
                using (IEnumerator<string> enumerator = this.paramsList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        string current = enumerator.Current;
                        output.WriteString(4, current);
                    }
                }
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // Decoded values go into _base, which is also returned; this instance is untouched.
            GWCommonPrompt base2 = (GWCommonPrompt)_base;
            while (true)
            {
                uint num = input.ReadTag();
                switch (num)
                {
                    // ReadTag returns 0 at end of input, which ends the loop and returns _base.
                    case 0:
                        return base2;

                    case 8:
                        base2.PlayerId = input.ReadInt32();
                        break;

                    case 0x10:
                        base2.MsgId = input.ReadInt32();
                        break;

                    // 0x18 is field 3 with wire type 0; later occurrences overwrite earlier ones.
                    case 0x18:
                        base2.MsgType = input.ReadInt32();
                        break;

                    // 0x22 is field 4, length-delimited; each occurrence appends to any params
                    // already in _base.
                    case 0x22:
                        base2.AddParams(input.ReadString());
                        break;
                }
            }
        }
        
        /// <summary>
        /// Always true, because no field is required.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
