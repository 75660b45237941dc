/*
 * Carries an attribute id and its int32 value as two optional protocol buffer fields, each with a
 * presence flag raised only by its setter. SerializedSize and WriteTo both look only at present
 * fields. MergeFrom refills an existing object from varint tags 8 and 16 until the input ends.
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
	public class Msg_AttrInfo : PacketDistributed
	{
		#region fields

        public const int attrIdFieldNumber = 1;
        /// <summary>
        /// Raised only by SetAttrId. While it is false, field 1 is neither counted nor written.
        /// </summary>
        private bool hasAttrId;
        public bool HasAttrId
        {
            get
            {
                return hasAttrId;
            }
        }
        private int attrId_ = 0;
        public int AttrId
        {
            get
            {
                return attrId_;
            }
            set
            {
                SetAttrId(value);
            }
        }
        /// <summary>
        /// Marks the id present even when it is 0, so a zero id is still sent as tag 8 followed by
        /// a 0 byte.
        /// </summary>
        public void SetAttrId(int value)
        {
            hasAttrId = true;
            attrId_ = value;
        }

        public const int valueFieldNumber = 2;
        private bool hasValue;
        public bool HasValue
        {
            get
            {
                return hasValue;
            }
        }
        private int value_ = 0;
        public int Value
        {
            get
            {
                return value_;
            }
            set
            {
                SetValue(value);
            }
        }
        /// <summary>
        /// Updates the flag and the stored value together, so HasValue and Value never disagree
        /// about whether field 2 was assigned.
        /// </summary>
        public void SetValue(int value)
        {
            hasValue = true;
            value_ = value;
        }


        #endregion fields

        #region methods

        /// <summary>
        /// Computes the size once and caches it in memoizedSerializedSize. With AttrId 300 and
        /// Value 1, the total is 3 + 2 = 5 bytes, because 300 is above 127 and needs a two-byte
        /// varint after its tag byte.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasAttrId)
            {
                size += CodedOutputStream.ComputeInt32Size(1, AttrId);
            }
            if (HasValue)
            {
                size += CodedOutputStream.ComputeInt32Size(2, Value);
            }
            memoizedSerializedSize = size;
            return size;
        }
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Emits the id before the value, matching field-number order. A field whose flag is unset
        /// produces no bytes.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();

            if (HasAttrId)
            {
                output.WriteInt32(1, AttrId);
            }
            if (HasValue)
            {
                output.WriteInt32(2, Value);
            }
        }

        /// <summary>
        /// Fills the object passed as _base rather than this one. A repeated tag keeps the last
        /// value read, and the loop stops when ReadTag returns 0 at the end of the input.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_AttrInfo self = (Msg_AttrInfo)_base;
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
                            self.AttrId = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            self.Value = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Neither field is required, so this always reports true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion methods
	}
}
