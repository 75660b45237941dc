/*
 * Holds one record of five optional protobuf fields: two int32 values, a string and two more int32
 * values. Each field keeps its number constant, flag, value and accessors together. Setters raise
 * presence flags. SerializedSize counts and caches the bytes of the flagged fields, and WriteTo
 * writes them in field order through a CodedOutputStream. MergeFrom reads tags from a
 * CodedInputStream until the end of input and assigns the matching properties.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message
{
    /// <summary>
    /// 幸运转盘中奖记录
    /// </summary>
    [System.Serializable]
    public  class Msg_RotateResult : PacketDistributed
    {
        #region property
        public const int hourFieldNumber = 1;
        /// <summary>
        /// Flag for field 1. Only setting it makes Hour count in the size and appear in the output,
        /// so a set value of 0 is still sent.
        /// </summary>
        private bool hasHour = false;
        /// <summary>
        /// No range is enforced; any int is stored and encoded as an int32 varint.
        /// </summary>
        private int hour_ = 0;
        public bool HasHour
        {
            get { return hasHour; }
        }
        public int Hour
        {
            get { return hour_; }
            set { SetHour(value); }
        }
        public void SetHour(int value)
        {
            hasHour = true;
            hour_ = value;
        }

        public const int minuteFieldNumber = 2;
        private bool hasMinute = false;
        private int minute_ = 0;
        public bool HasMinute
        {
            get { return hasMinute; }
        }
        public int Minute
        {
            get { return minute_; }
            set { SetMinute(value); }
        }
        public void SetMinute(int value)
        {
            hasMinute = true;
            minute_ = value;
        }

        public const int playerNameFieldNumber = 3;
        private bool hasPlayerName = false;
        /// <summary>
        /// Empty by default. PlayerName returns it while HasPlayerName is false, and it is not
        /// written in that state.
        /// </summary>
        private string playerName_ = "";
        public bool HasPlayerName
        {
            get { return hasPlayerName; }
        }
        public string PlayerName
        {
            get { return playerName_; }
            set { SetPlayerName(value); }
        }
        /// <summary>
        /// Stores whatever reference is passed in and marks the field present.
        /// </summary>
        public void SetPlayerName(string value)
        {
            hasPlayerName = true;
            playerName_ = value;
        }

        public const int itemIdFieldNumber = 4;
        private bool hasItemId = false;
        private int itemId_ = 0;
        public bool HasItemId
        {
            get { return hasItemId; }
        }
        public int ItemId
        {
            get { return itemId_; }
            set { SetItemId(value); }
        }
        public void SetItemId(int value)
        {
            hasItemId = true;
            itemId_ = value;
        }

        public const int itemCountFieldNumber = 5;
        private bool hasItemCount = false;
        private int itemCount_ = 0;
        public bool HasItemCount
        {
            get { return hasItemCount; }
        }
        public int ItemCount
        {
            get { return itemCount_; }
            set { SetItemCount(value); }
        }
        public void SetItemCount(int value)
        {
            hasItemCount = true;
            itemCount_ = value;
        }

        /// <summary>
        /// Stays -1 until the first SerializedSize call, which stores the count here for all later
        /// calls.
        /// </summary>
        private int memoizedSerializedSize = -1;
        #endregion

        #region  Serializer
        /// <summary>
        /// For example, Hour = 12, Minute = 30, PlayerName = "abc", ItemId = 1001 and ItemCount = 2
        /// give 2 + 2 + 5 + 3 + 2 = 14 bytes, since 1001 needs two varint bytes.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasHour)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Hour);
            }
            if (HasMinute)
            {
                size += CodedOutputStream.ComputeInt32Size(2, Minute);
            }
            if (HasPlayerName)
            {
                size += CodedOutputStream.ComputeStringSize(3, PlayerName);
            }
            if (HasItemId)
            {
                size += CodedOutputStream.ComputeInt32Size(4, ItemId);
            }
            if (HasItemCount)
            {
                size += CodedOutputStream.ComputeInt32Size(5, ItemCount);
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
            if (HasHour)
            {
                output.WriteInt32(1, Hour);
            }
            if (HasMinute)
            {
                output.WriteInt32(2, Minute);
            }
            if (HasPlayerName)
            {
                output.WriteString(3, PlayerName);
            }
            if (HasItemId)
            {
                output.WriteInt32(4, ItemId);
            }
            if (HasItemCount)
            {
                output.WriteInt32(5, ItemCount);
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
            // Fills and returns _base. If _base is of another type, this line throws
            // InvalidCastException.
            Msg_RotateResult _target_ = (Msg_RotateResult)_base;

            while (true)
            {
                // 8, 16, 32 and 40 are the varint tags for fields 1, 2, 4 and 5, and 26 is field 3
                // length-delimited (3 << 3 | 2).
                uint tag = input.ReadTag();
                switch (tag)
                {
                    // ReadTag gives 0 at the end of input, which is the loop's only exit.
                    case 0:
                        return _target_;

                    case 8:
                        {
                            // Each case assigns through the property, so a repeated tag leaves the
                            // last value in place with the flag set.
                            _target_.Hour = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            _target_.Minute = input.ReadInt32();
                            break;
                        }
                    case 26:
                        {
                            _target_.PlayerName = input.ReadString();
                            break;
                        }
                    case 32:
                        {
                            _target_.ItemId = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            _target_.ItemCount = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// No field is required, so any instance counts as initialized.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
