/*
 * Carries an id and a status as two optional int32 protocol buffer fields, each counted as present
 * only after its setter runs. SerializedSize computes the encoded length of the present fields
 * once and caches it. WriteTo emits them in field-number order, and MergeFrom decodes tags 8 and
 * 16 into an existing object until the input ends.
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
	public class Msg_CardGroupItem : PacketDistributed
	{
		#region fields

        public const int idFieldNumber = 1;
        /// <summary>
        /// Raised only by SetId. An unset id is neither counted nor written.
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
        /// Sets the flag together with the value, so an id of 0 is still written as tag 8 followed
        /// by 0.
        /// </summary>
        public void SetId(int value)
        {
            hasId = true;
            id_ = value;
        }

        public const int statusFieldNumber = 2;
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
        /// Any int is accepted, including 0 and negatives. A negative status takes ten varint bytes
        /// on the wire.
        /// </summary>
        public void SetStatus(int value)
        {
            hasStatus = true;
            status_ = value;
        }


        #endregion fields

        #region methods

        /// <summary>
        /// Cached after the first call. Id 1000 with Status 0 gives 3 + 2 = 5 bytes, because 1000
        /// needs a two-byte varint and the zero status still takes its tag byte plus one value
        /// byte.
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
            if (HasStatus)
            {
                size += CodedOutputStream.ComputeInt32Size(2, Status);
            }
            memoizedSerializedSize = size;
            return size;
        }
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Emits id then status, each only if its flag is set, matching the fields SerializedSize
        /// counts.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();

            if (HasId)
            {
                output.WriteInt32(1, Id);
            }
            if (HasStatus)
            {
                output.WriteInt32(2, Status);
            }
        }

        /// <summary>
        /// Writes into _base, which must be a Msg_CardGroupItem. If a tag appears twice, the later
        /// value replaces the earlier one. ReadTag returning 0 at the end of input ends the loop.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_CardGroupItem self = (Msg_CardGroupItem)_base;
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
                            self.Status = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Both fields are optional, so the message is always reported as initialized.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion methods
	}
}
