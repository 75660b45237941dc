/*
 * Carries an optional return code, a nested Msg_Player, optional move type and stop range ints,
 * and a nested Msg_Pos end position, as fields 1 to 5. Both nested messages are created up front,
 * and SerializedSize and WriteTo always include them as tag, varint length and body. The three
 * ints appear only when their presence flags are raised. Fields are written in number order, and
 * MergeFrom replaces each nested message with a freshly read one, overwrites scalars and returns
 * the instance it was given.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message {
    [System.Serializable]
    public class GCSyncPositionRet : PacketDistributed {
    
        public GCSyncPositionRet (){}

        public const int retCodeFieldNumber = 1;
        private bool hasRetCode;
        private int retCode_ = 0;
        public bool HasRetCode {
            get { return hasRetCode; }
        }
        public int RetCode {
            get { return retCode_; }
            set { SetRetCode(value); }
        }
        public void SetRetCode(int value) {
            hasRetCode = true;
            retCode_ = value;
        }

        public const int playerFieldNumber = 2;
        private bool hasPlayer;
        /// <summary>
        /// Starts as a new Msg_Player, which SerializedSize and WriteTo rely on being present even
        /// when HasPlayer is false.
        /// </summary>
        private Msg_Player player_ = new Msg_Player();
        public bool HasPlayer {
            get { return hasPlayer; }
        }
        public Msg_Player Player {
            get { return player_; }
            set { SetPlayer(value); }
        }
        public void SetPlayer(Msg_Player value) {
            hasPlayer = true;
            player_ = value;
        }

        public const int moveTypeFieldNumber = 3;
        private bool hasMoveType;
        private int moveType_ = 0;
        public bool HasMoveType {
            get { return hasMoveType; }
        }
        public int MoveType {
            get { return moveType_; }
            set { SetMoveType(value); }
        }
        public void SetMoveType(int value) {
            hasMoveType = true;
            moveType_ = value;
        }

        public const int stopRangeFieldNumber = 4;
        private bool hasStopRange;
        private int stopRange_ = 0;
        public bool HasStopRange {
            get { return hasStopRange; }
        }
        public int StopRange {
            get { return stopRange_; }
            set { SetStopRange(value); }
        }
        public void SetStopRange(int value) {
            hasStopRange = true;
            stopRange_ = value;
        }

        public const int endPosFieldNumber = 5;
        private bool hasEndPos;
        private Msg_Pos endPos_ = new Msg_Pos();
        public bool HasEndPos {
            get { return hasEndPos; }
        }
        public Msg_Pos EndPos {
            get { return endPos_; }
            set { SetEndPos(value); }
        }
        public void SetEndPos(Msg_Pos value) {
            hasEndPos = true;
            endPos_ = value;
        }


        /// <summary>
        /// -1 until computed. The cached size covers the flagged ints plus both nested entries,
        /// each counted as 1 tag byte + varint length + body.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize(){
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if(HasRetCode) {
                size += CodedOutputStream.ComputeInt32Size(1, RetCode);
            }
            {
                { int ss = Player.SerializedSize();size += 1 + CodedOutputStream.ComputeRawVarint32Size((uint)(ss)) + ss; }
            }
            if(HasMoveType) {
                size += CodedOutputStream.ComputeInt32Size(3, MoveType);
            }
            if(HasStopRange) {
                size += CodedOutputStream.ComputeInt32Size(4, StopRange);
            }
            {
                { int ss = EndPos.SerializedSize();size += 1 + CodedOutputStream.ComputeRawVarint32Size((uint)(ss)) + ss; }
            }
            memoizedSerializedSize = size;
            return size;
        }

        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
            int size = SerializedSize();
            if (HasRetCode) {
                output.WriteInt32(1, RetCode);
            }
            // Tag 18 is (2 << 3) | 2. The length prefix comes from Player.SerializedSize, the same
            // number added into this message's size, so prefix and body agree.
            output.WriteTag(2, WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint)Player.SerializedSize());
            Player.WriteTo(output);
            if (HasMoveType) {
                output.WriteInt32(3, MoveType);
            }
            if (HasStopRange) {
                output.WriteInt32(4, StopRange);
            }
            // Tag 42 is (5 << 3) | 2, and the end position is written last as field 5. A 6-byte
            // Msg_Pos body adds 1 + 1 + 6 = 8 bytes.
            output.WriteTag(5, WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint)EndPos.SerializedSize());
            EndPos.WriteTo(output);
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base){
            GCSyncPositionRet _this = (GCSyncPositionRet)_base;
            while (true) {
                uint tag = input.ReadTag();
                switch (tag) {
                    case 0: {
                        return _this;
                    }
                    case 8: {
                        _this.RetCode = input.ReadInt32();
                        break;
                    }
                    // Reads the length-prefixed player into a new instance and assigns it through
                    // the setter, which raises HasPlayer.
                    case 18: {
                        Msg_Player subBuilder = new Msg_Player();
                        input.ReadMessage(subBuilder);
                        _this.Player = subBuilder;
                        break;
                    }
                    case 24: {
                        _this.MoveType = input.ReadInt32();
                        break;
                    }
                    // Tag 32 is (4 << 3) | 0, the stop range as a varint. Tag 24 above is field 3,
                    // the move type.
                    case 32: {
                        _this.StopRange = input.ReadInt32();
                        break;
                    }
                    // Same pattern as the player: a fresh Msg_Pos per record, replacing any
                    // earlier end position.
                    case 42: {
                        Msg_Pos subBuilder = new Msg_Pos();
                        input.ReadMessage(subBuilder);
                        _this.EndPos = subBuilder;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each nested message is checked only when its presence flag is set. A false result from
        /// either makes the whole message report false.
        /// </summary>
        public override bool IsInitialized() {
            if (HasPlayer) {
                if (!Player.IsInitialized()) return false;
            }
            if (HasEndPos) {
                if (!EndPos.IsInitialized()) return false;
            }
            return true;
        }
    } // class
} // namespace
