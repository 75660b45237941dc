/*
 * Protobuf message that holds one int32 task id as field 1, with a flag marking whether it was
 * set. SerializedSize and WriteTo include the id only when that flag is on. MergeFrom sets it
 * through the property, so a decoded id becomes present.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using NET;

namespace selnero.message
{
    [global::System.Serializable]
    public class Msg_CompleteMissionInfo : PacketDistributed
    {
        #region Fields
        public const int taskIdFieldNumber = 1;
        private bool hasTaskId;
        #endregion
        
        #region Properties
        public bool HasTaskId
        {
            get { return hasTaskId; }
        }
        /// <summary>
        /// Accepts any int, including 0 and negatives. A negative id encodes as a 10-byte varint,
        /// so SerializedSize returns 11 for it.
        /// </summary>
        public int TaskId
        {
            get { return taskId_; }
            set
            {
                SetTaskId(value);
            }
        }
        public void SetTaskId(int value)
        {
            hasTaskId = true;
            taskId_ = value;
        }

        #endregion
        #region Constructors
        public Msg_CompleteMissionInfo()
        {
        }
        #endregion
        
        #region Private Members
        int taskId_ = default(int);
        
        #region Serialization
        int memoizedSerializedSize = -1;
        /// <summary>
        /// TaskId = 5 gives 1 tag byte plus 1 value byte = 2, and an unset id gives 0. The first
        /// computed value is stored and reused afterwards.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasTaskId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, TaskId);
            }
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// Emits nothing when TaskId was never set.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasTaskId)
            {
                output.WriteInt32(1, TaskId);
            }
        }
        #endregion

        #region Mergin
        /// <summary>
        /// Tag 8 (1*8+0, varint) fills TaskId. Reading stops at tag 0 and returns _base, which must
        /// be a Msg_CompleteMissionInfo for the cast to succeed.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_CompleteMissionInfo builder = (Msg_CompleteMissionInfo)_base;
            uint tag = 0;
            while (true)
            {
                var ret = input.ReadTag();
                tag = ret;
                if (tag == 0)
                {
                    return builder;
                }
                switch (tag)
                {
                    case 8:
                        {
                            builder.TaskId = input.ReadInt32();
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// No field is required, so this is always true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
        #endregion
    }

}
