/*
 * Carries an id and a count as two optional int32 protocol buffer fields, each with a presence
 * flag raised only by its setter. Only flagged fields are sized, written and expected back.
 * MergeFrom reads varint tags 8 and 16 into an existing object until the end of input.
 */
using Google.ProtocolBuffers;
using System;
using com.game;
using com.game.module.test;
using com.u3d.bases.consts;
using com.game.utils;
using com.u3d.bases.debug;


namespace selnero.message
{
    [Serializable]
	public class Msg_CardItem : PacketDistributed
	{
		#region fields

        public const int idFieldNumber = 1;
        /// <summary>
        /// Raised only by SetId. While it is false, field 1 is left out of the size and the output.
        /// </summary>
        private bool hasId;
        public bool HasId
        {
            get
            {
                return hasId;
            }
        }
        private int id_ = 0;
        public int Id
        {
            get
            {
                return id_;
            }
            set
            {
                SetId(value);
            }
        }
        /// <summary>
        /// Flags the id even when it is 0, so zero is sent rather than dropped.
        /// </summary>
        public void SetId(int value)
        {
            hasId = true;
            id_ = value;
        }

        public const int numFieldNumber = 2;
        private bool hasNum;
        public bool HasNum
        {
            get
            {
                return hasNum;
            }
        }
        private int num_ = 0;
        public int Num
        {
            get
            {
                return num_;
            }
            set
            {
                SetNum(value);
            }
        }
        /// <summary>
        /// Accepts any int with no range check. A count of 0 is still marked present and written as
        /// two bytes.
        /// </summary>
        public void SetNum(int value)
        {
            hasNum = true;
            num_ = value;
        }


        #endregion fields

        #region methods

        /// <summary>
        /// Cached after the first call. Id 7 with Num 0 gives 2 + 2 = 4 bytes, and a negative Num
        /// would take 11 bytes because negative int32 values use a ten-byte varint.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Id);
            }
            if (HasNum)
            {
                size += CodedOutputStream.ComputeInt32Size(2, Num);
            }
            memoizedSerializedSize = size;
            return size;
        }
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Writes id before count, skipping any field whose flag is unset.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();

            if (HasId)
            {
                output.WriteInt32(1, Id);
            }
            if (HasNum)
            {
                output.WriteInt32(2, Num);
            }
        }

        /// <summary>
        /// Fills _base, which the cast requires to be a Msg_CardItem. A repeated tag keeps its last
        /// value. The loop returns once ReadTag yields 0 at the end of the input.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_CardItem self = (Msg_CardItem)_base;
            while (true)
            {
                var tag = input.ReadTag();
                switch (tag)
                {
                    case 0:
                        {
                            return self;
                        }
                    case 8:
                        {
                            self.Id = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            self.Num = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Neither field is required, so this always returns true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion methods
	}
}
