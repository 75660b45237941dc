/*
 * Encodes and decodes a player record in the Protocol Buffers wire format: an id, a type, a nested
 * Msg_Pos position and a direction. Each setter stores the value and raises that field's presence
 * flag, which decides what SerializedSize counts and WriteTo emits. SerializedSize caches its
 * result, and WriteTo writes fields in field-number order. MergeFrom reads tags until end of input
 * and fills the instance passed to it.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message
{
    [Serializable]
    public class Msg_Player : PacketDistributed
    {
        #region playerId
        public const int playerIdFieldNumber = 1;
        /// <summary>
        /// Set only through SetPlayerId, so HasPlayerId separates an explicit 0 from the default 0.
        /// </summary>
        private bool hasPlayerId;
        private int playerId_ = 0;

        public bool HasPlayerId
        {
            get { return hasPlayerId; }
        }

        public int PlayerId
        {
            get { return playerId_; }
            set { SetPlayerId(value); }
        }

        public void SetPlayerId(int value)
        {
            hasPlayerId = true;
            playerId_ = value;
        }
        #endregion

        #region playerType
        public const int playerTypeFieldNumber = 2;
        private bool hasPlayerType;
        private int playerType_ = 0;

        public bool HasPlayerType
        {
            get { return hasPlayerType; }
        }

        public int PlayerType
        {
            get { return playerType_; }
            set { SetPlayerType(value); }
        }

        public void SetPlayerType(int value)
        {
            hasPlayerType = true;
            playerType_ = value;
        }
        #endregion

        #region position
        public const int positionFieldNumber = 3;
        private bool hasPosition;
        /// <summary>
        /// Starts as an empty Msg_Pos, so Position is never null unless null is assigned.
        /// </summary>
        private Msg_Pos position_ = new Msg_Pos();

        public bool HasPosition
        {
            get { return hasPosition; }
        }

        public Msg_Pos Position
        {
            get { return position_; }
            set { SetPosition(value); }
        }

        public void SetPosition(Msg_Pos value)
        {
            hasPosition = true;
            position_ = value;
        }
        #endregion

        #region direction
        public const int directionFieldNumber = 4;
        private bool hasDirection;
        private int direction_ = 0;

        public bool HasDirection
        {
            get { return hasDirection; }
        }

        public int Direction
        {
            get { return direction_; }
            set { SetDirection(value); }
        }

        public void SetDirection(int value)
        {
            hasDirection = true;
            direction_ = value;
        }
        #endregion

        /// <summary>
        /// -1 marks the size as not yet computed; any other value is returned as is.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasPlayerId)
            {
                // Counts the tag byte plus the varint value; for example, PlayerId 5 takes 1 + 1 =
                // 2 bytes.
                size += CodedOutputStream.ComputeInt32Size(1, PlayerId);
            }
            if (HasPlayerType)
            {
                size += CodedOutputStream.ComputeInt32Size(2, PlayerType);
            }
            // Position is counted without a HasPosition check, matching WriteTo, which emits it
            // the same way; the two must agree, or a length prefix written from this size would
            // not match the bytes.
            int position = Position.SerializedSize();
            // Tag, length varint, then body; for example, a 4-byte position adds 1 + 1 + 4 = 6
            // bytes.
            size += CodedOutputStream.ComputeTagSize(3) + 
                CodedOutputStream.ComputeRawVarint32Size((uint)position) + position;
            if (HasDirection)
            {
                size += CodedOutputStream.ComputeInt32Size(4, Direction);
            }

            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasPlayerId)
            {
                output.WriteInt32(1, PlayerId);
            }
            if (HasPlayerType)
            {
                output.WriteInt32(2, PlayerType);
            }
            // Field 3 as a length-delimited type gives the tag byte 26 that MergeFrom expects.
            output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
            // The length prefix must precede the nested body so a reader knows where the position
            // ends.
            output.WriteRawVarint32((uint)Position.SerializedSize());
            Position.WriteTo(output);
            if (HasDirection)
            {
                output.WriteInt32(4, Direction);
            }
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // The parsed fields go into this instance, which is the one returned.
            Msg_Player _baseClone = (Msg_Player)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    // ReadTag gives 0 when input is exhausted, ending the loop.
                    case 0:
                        return _baseClone;
                    // Tag is field number times 8 plus wire type: 8 is field 1 as a varint, 16 is
                    // field 2, 32 is field 4.
                    case 8:
                        {
                            _baseClone.PlayerId = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            _baseClone.PlayerType = input.ReadInt32();
                            break;
                        }
                    case 26:
                        {
                            // A fresh Msg_Pos is filled from the length-prefixed bytes, then
                            // replaces the position through the setter, which also sets
                            // HasPosition.
                            Msg_Pos subBuilder = new Msg_Pos();
                            input.ReadMessage(subBuilder);
                            _baseClone.Position = subBuilder;
                            break;
                        }
                    case 32:
                        {
                            _baseClone.Direction = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        public override bool IsInitialized()
        {
            // Only the nested position can be incomplete; the int fields need no check.
            if (HasPosition)
            {
                if (!Position.IsInitialized())
                    return false;
            }
            return true;
        }
    }
}
