/*
 * Holds two optional int32 protobuf fields and converts them to and from the wire format with
 * Google.ProtocolBuffers coded streams, writing only the fields whose presence flag a setter has
 * raised and caching the computed size after its first count.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message
{
    /// <summary>
    /// 泡泡树节点数据
    /// </summary>
    [System.Serializable]
    public  class Msg_TreeBubble : PacketDistributed
    {
        #region property
        public const int treeBubbleIndexFieldNumber = 1;
        /// <summary>
        /// Stays false until SetTreeBubbleIndex runs. It alone decides whether field 1 is counted
        /// and written, so an index of 0 that was set is still sent.
        /// </summary>
        private bool hasTreeBubbleIndex = false;
        private int treeBubbleIndex_ = 0;
        public bool HasTreeBubbleIndex
        {
            get { return hasTreeBubbleIndex; }
        }
        public int TreeBubbleIndex
        {
            get { return treeBubbleIndex_; }
            set { SetTreeBubbleIndex(value); }
        }
        public void SetTreeBubbleIndex(int value)
        {
            hasTreeBubbleIndex = true;
            treeBubbleIndex_ = value;
        }

        public const int treeBubbleTypeFieldNumber = 2;
        private bool hasTreeBubbleType = false;
        private int treeBubbleType_ = 0;
        public bool HasTreeBubbleType
        {
            get { return hasTreeBubbleType; }
        }
        public int TreeBubbleType
        {
            get { return treeBubbleType_; }
            set { SetTreeBubbleType(value); }
        }
        public void SetTreeBubbleType(int value)
        {
            hasTreeBubbleType = true;
            treeBubbleType_ = value;
        }
  
        /// <summary>
        /// Stays -1 until SerializedSize runs once. After that, the count from that run is
        /// returned.
        /// </summary>
        private int memoizedSerializedSize = -1;
        #endregion

        #region  Serializer
        /// <summary>
        /// For example, index 5 and type 2 give 2 + 2 = 4 bytes, one tag byte and one value byte
        /// each. A value of 128 or more needs a second value byte.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasTreeBubbleIndex)
            {
                size += CodedOutputStream.ComputeInt32Size(1, TreeBubbleIndex);
            }
            if (HasTreeBubbleType)
            {
                size += CodedOutputStream.ComputeInt32Size(2, TreeBubbleType);
            }
    
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// 写至流
        /// </summary>
        /// <param name="output"></param>
        public override void WriteTo(CodedOutputStream output)
        {
            // Fills the size cache before writing.
            int size = SerializedSize();
            if (HasTreeBubbleIndex)
            {
                output.WriteInt32(1, TreeBubbleIndex);
            }
            if (HasTreeBubbleType)
            {
                output.WriteInt32(2, TreeBubbleType);
            }

        }

        /// <summary>
        /// 从流反序列化
        /// </summary>
        /// <param name="input"></param>
        /// <param name="_base"></param>
        /// <returns></returns>
        public override PacketDistributed 
            MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // Fills and returns _base. Passing another message type here throws
            // InvalidCastException.
            Msg_TreeBubble _target_ = (Msg_TreeBubble)_base;

            while (true)
            {
                // 8 is field 1 as a varint and 16 is field 2 as a varint; a tag of 0 means the end
                // of input.
                uint tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        return _target_;
                    case 8:
                        {
                            _target_.TreeBubbleIndex = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            // A later tag 16 in the same input overwrites an earlier one.
                            _target_.TreeBubbleType =input.ReadInt32();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Always returns true, because no field is required.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
