/*
 * Carries three optional int32 protocol buffer fields: an id, an index and a status. Each field
 * has a presence flag that only its setter raises, and only flagged fields are sized, written or
 * expected back. SerializedSize caches its total, WriteTo emits fields 1 to 3 in order, and
 * MergeFrom reads varint tags 8, 16 and 24 into an existing object until the input ends.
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
	public class Msg_CardShopItem : PacketDistributed
	{
		#region fields

        public const int idFieldNumber = 1;
        /// <summary>
        /// Raised only by SetId. An unset id contributes no bytes.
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
        /// Flags the id for every value, including 0, so a zero id still reaches the wire.
        /// </summary>
        public void SetId(int value)
        {
            hasId = true;
            id_ = value;
        }

        public const int indexFieldNumber = 2;
        private bool hasIndex;
        public bool HasIndex
        {
            get
            {
                return hasIndex;
            }
        }
        /// <summary>
        /// Defaults to 0, so an unset index reads the same as index 0. HasIndex tells the two
        /// apart.
        /// </summary>
        private int index_ = 0;
        public int Index
        {
            get
            {
                return index_;
            }
            set
            {
                SetIndex(value);
            }
        }
        /// <summary>
        /// No range check here. A negative index is flagged present and encoded as a ten-byte
        /// varint after its tag.
        /// </summary>
        public void SetIndex(int value)
        {
            hasIndex = true;
            index_ = value;
        }

        public const int statusFieldNumber = 3;
        private bool hasStatus;
        public bool HasStatus
        {
            get
            {
                return hasStatus;
            }
        }
        private int status_ = 0;
        public int Status
        {
            get
            {
                return status_;
            }
            set
            {
                SetStatus(value);
            }
        }
        /// <summary>
        /// Like the other setters, this updates the flag and the value together.
        /// </summary>
        public void SetStatus(int value)
        {
            hasStatus = true;
            status_ = value;
        }


        #endregion fields

        #region methods

        /// <summary>
        /// Cached after the first call. Id 20, Index 3 and Status 1 give 2 + 2 + 2 = 6 bytes, while
        /// an Id of 500 would raise the total to 7, since 500 needs a two-byte varint. With no
        /// field set, the size is 0.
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
            if (HasIndex)
            {
                size += CodedOutputStream.ComputeInt32Size(2, Index);
            }
            if (HasStatus)
            {
                size += CodedOutputStream.ComputeInt32Size(3, Status);
            }
            memoizedSerializedSize = size;
            return size;
        }
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Emits fields 1, 2 and 3 in that order, each only when its flag is set, matching what
        /// SerializedSize counts.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();

            if (HasId)
            {
                output.WriteInt32(1, Id);
            }
            if (HasIndex)
            {
                output.WriteInt32(2, Index);
            }
            if (HasStatus)
            {
                output.WriteInt32(3, Status);
            }
        }

        /// <summary>
        /// Fills _base, which must be a Msg_CardShopItem or the cast throws. Tags are the field
        /// number times 8 for varint fields: 8 for id, 16 for index, 24 for status. A later
        /// duplicate of a tag overwrites the earlier value.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_CardShopItem self = (Msg_CardShopItem)_base;
            while (true)
            {
                var tag = input.ReadTag();
                switch (tag)
                {
                    // ReadTag returns 0 at the end of the input, which is the only exit from the
                    // loop.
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
                            self.Index = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            self.Status = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// All three fields are optional, so this always returns true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion methods
	}
}
