/*
 * Carries three optional int32 fields (numbers 1, 2 and 4) and a repeated string field (number 3)
 * in protocol buffer wire format. Scalar setters and property setters raise a has-flag, so a field
 * is written even when its value is 0. Strings are only appended through AddParams and are read
 * back through a read-only view, a count or an index. WriteTo emits fields in number order after
 * SerializedSize has cached the byte count. MergeFrom decodes tags into the instance passed as
 * _base until the stream ends.
 */
namespace selnero.message
{
    using System;
    using System.Collections.Generic;
    using Google.ProtocolBuffers;
    using Google.ProtocolBuffers.Collections;
    using Google.ProtocolBuffers.Descriptors;

    [Serializable]
    public class GCCommonPromptRet : PacketDistributed
    {
        public const int messageIdFieldNumber = 1;
        private bool hasMessageId;
        private int messageId_ = 0;
        public const int typeFieldNumber = 2;
        private bool hasType;
        private int type_ = 0;
        public const int paramsFieldNumber = 3;
        /// <summary>
        /// Repeated field 3, kept in the order added; duplicates and empty strings are kept as
        /// separate elements.
        /// </summary>
        private PopsicleList<string> params_ = new PopsicleList<string>();
        public const int floatWorldTypeFieldNumber = 4;
        private bool hasFloatWorldType;
        private int floatWorldType_ = 0;
        /// <summary>
        /// -1 marks the size as not yet computed; the first result is kept for later calls.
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
            if (this.HasMessageId)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(1, this.MessageId);
            }
            if (this.HasType)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(2, this.Type);
            }
            // num2 sums each string's size without its tag; the tag bytes are added just after the
            // loop.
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
            // Field 3 with wire type 2 encodes as the single tag byte 0x1a, so each element costs
            // one extra byte: two params add 2.
            memoizedSerializedSize += 1 * this.params_.Count;
            if (this.HasFloatWorldType)
            {
                memoizedSerializedSize += CodedOutputStream.ComputeInt32Size(4, this.FloatWorldType);
            }
            this.memoizedSerializedSize = memoizedSerializedSize;
            return memoizedSerializedSize;
        }

        public void SetFloatWorldType(int value)
        {
            this.hasFloatWorldType = true;
            this.floatWorldType_ = value;
        }

        public void SetMessageId(int value)
        {
            this.hasMessageId = true;
            this.messageId_ = value;
        }

        public void SetType(int value)
        {
            this.hasType = true;
            this.type_ = value;
        }

        public bool HasFloatWorldType
        {
            get
            {
                return this.hasFloatWorldType;
            }
        }

        public int FloatWorldType
        {
            get
            {
                return this.floatWorldType_;
            }
            set
            {
                this.SetFloatWorldType(value);
            }
        }

        public bool HasMessageId
        {
            get
            {
                return this.hasMessageId;
            }
        }

        public int MessageId
        {
            get
            {
                return this.messageId_;
            }
            set
            {
                this.SetMessageId(value);
            }
        }

        public IList<string> paramsList
        {
            get
            {
                // Callers get a read-only wrapper over params_, so additions have to go through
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

        public string GetParams(int index)
        {
            // No bounds check here; the index is passed straight to the list.
            return this.params_[index];
        }

        public bool HasType
        {
            get
            {
                return this.hasType;
            }
        }

        public int Type
        {
            get
            {
                return this.type_;
            }
            set
            {
                this.SetType(value);
            }
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int serializedSize = this.SerializedSize();
            if (this.HasMessageId)
            {
                output.WriteInt32(1, this.MessageId);
            }
            if (this.HasType)
            {
                output.WriteInt32(2, this.Type);
            }
            // Each element is written with its own field-3 tag rather than packed; an empty list
            // writes nothing.
            if (this.params_.Count > 0)
            {
                using (IEnumerator<string> enumerator = this.paramsList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        string current = enumerator.Current;
                        output.WriteString(3, current);
                    }
                }
            }
            if (this.HasFloatWorldType)
            {
                output.WriteInt32(4, this.FloatWorldType);
            }
            
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // The result is the _base argument cast to this type, not this instance; a different
            // message type fails the cast.
            GCCommonPromptRet base2 = (GCCommonPromptRet)_base;
            while (true)
            {
                uint num = input.ReadTag();
                switch (num)
                {
                    case 0:
                        return base2;

                    case 8:
                        base2.MessageId = input.ReadInt32();
                        break;

                    // 0x10 is field 2 as a varint; when a scalar tag repeats, the last value read
                    // wins.
                    case 0x10:
                        base2.Type = input.ReadInt32();
                        break;

                    // 0x1a is field 3 with wire type 2, length-delimited; each occurrence appends,
                    // so merging into a non-empty object keeps the old params.
                    case 0x1a:
                        base2.AddParams(input.ReadString());
                        break;

                    case 0x20:
                        base2.FloatWorldType = input.ReadInt32();
                        break;
                }
            }
        }
        
        /// <summary>
        /// No field is required, so any combination of set and unset fields counts as complete.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
