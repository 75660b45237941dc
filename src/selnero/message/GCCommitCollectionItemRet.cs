/*
 * Carries one optional int32 return code as protobuf field 1. SetRetCode flags the field present,
 * SerializedSize computes the encoded length once and caches it, and WriteTo writes the field only
 * when flagged. MergeFrom reads tags from the stream into the passed-in instance, returning it on
 * tag 0.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
    [System.Serializable]
    public class GCCommitCollectionItemRet : PacketDistributed
    {
        #region Nested message types

        #endregion

        #region Field numbers

        public const int retCodeFieldNumber = 1;
        #endregion

        #region Fields


        /// <summary>
        /// Kept separately from the value because 0 is both the default and a valid code; only the
        /// flag decides whether field 1 is written.
        /// </summary>
        private bool hasRetCode;

        private int retCode_ = 0;
        #endregion

        public bool HasRetCode
        {
            get { return hasRetCode; }
        }
        public int RetCode
        {
            get { return retCode_; }
            set
            {
                SetRetCode(value);
            }
        }
        public void SetRetCode(int value)
        {
            hasRetCode = true;
            retCode_ = value;
        }

        /// <summary>
        /// Once computed this is returned unchanged, so set RetCode before SerializedSize or
        /// WriteTo is first called.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (HasRetCode)
            {
                // RetCode 127 fits one varint byte (1 + 1 = 2), while 128 needs two (1 + 2 = 3).
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasRetCode)
            {
                output.WriteInt32(1, RetCode);
            }
        }

        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            GCCommitCollectionItemRet tmpHandler = (GCCommitCollectionItemRet)_base;
            while (true)
            {
                uint tmpTagFieldNumber = input.ReadTag();
                switch (tmpTagFieldNumber)
                {
                    case 0:
                        {
                            return _base;
                        }
                    case 8:
                        {
                            tmpHandler.RetCode = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// No required fields exist, so this reports true for every instance.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
