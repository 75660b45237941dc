/*
 * Describes a field-less message. Its encoded size is 0 and WriteTo emits nothing. MergeFrom reads
 * tags until ReadTag gives 0, then returns the supplied object.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message
{
	[System.Serializable()]
    public class CGRefreshTable : PacketDistributed
    {

        #region Nested types
        #endregion

        #region Methods
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// The size is always 0; it is computed on the first call and read from
        /// memoizedSerializedSize after that.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
        }

        /// <summary>
        /// _base must be a CGRefreshTable or the cast throws; no field is assigned.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            CGRefreshTable _ret__ = (CGRefreshTable)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return _ret__;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Always true, as there are no fields to require.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
