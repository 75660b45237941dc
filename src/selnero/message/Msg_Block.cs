/*
 * Carries a single optional int32 slot as protocol buffer field 1. The field counts as present
 * only after its setter runs, and the class provides cached size computation, writing, and
 * decoding of tag 8.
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
	public class Msg_Block : PacketDistributed
	{
		#region fields

        public const int slotFieldNumber = 1;
        /// <summary>
        /// Raised only by SetSlot. While it is false, SerializedSize returns 0 and WriteTo writes
        /// nothing.
        /// </summary>
        private bool hasSlot;
        public bool HasSlot
        {
            get
            {
                return hasSlot;
            }
        }
        private int slot_ = 0;
        public int Slot
        {
            get
            {
                return slot_;
            }
            set
            {
                SetSlot(value);
            }
        }
        /// <summary>
        /// Marks the slot present even for 0, so slot 0 is sent as tag 8 followed by a 0 byte
        /// rather than being omitted.
        /// </summary>
        public void SetSlot(int value)
        {
            hasSlot = true;
            slot_ = value;
        }


        #endregion fields

        #region methods

        /// <summary>
        /// Cached after the first call. An unset slot gives 0, slot 5 gives 2 bytes, and a negative
        /// slot gives 11, because negative int32 values use a ten-byte varint.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasSlot)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Slot);
            }
            memoizedSerializedSize = size;
            return size;
        }
        private int memoizedSerializedSize = -1;
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();

            if (HasSlot)
            {
                output.WriteInt32(1, Slot);
            }
        }

        /// <summary>
        /// Writes into _base, which must be a Msg_Block or the cast throws. If tag 8 repeats, the
        /// last slot read wins. The 0 that ReadTag returns at the end of input ends the loop.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_Block self = (Msg_Block)_base;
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
                            self.Slot = input.ReadInt32();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// The slot is optional, so this is always true.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion methods
	}
}
