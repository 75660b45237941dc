/*
 * Carries four optional protobuf fields (two int32 values, a string and a long id) and maps them
 * to and from the wire format with Google.ProtocolBuffers coded streams. Setting a field raises
 * its presence flag, and SerializedSize, WriteTo and MergeFrom all follow those flags. The size is
 * computed once and then served from memoizedSerializedSize.
 */
using System;

using Google.ProtocolBuffers;


namespace selnero.message
{
    /// <summary>
    /// 仙盟对象
    /// 服务端发送
    /// </summary>
    [System.Serializable]
    public  class Msg_GangHonor : PacketDistributed
    {
        #region property
        //仙盟荣誉值
        public const int honorFieldNumber = 1;
        private bool hasHonor = false;
        private int honor_ = 0;

        //帮战战力
        public const int powerFieldNumber = 2;
        private bool hasPower = false;
        private int power_ = 0;

        //仙盟名称
        public const int nameFieldNumber = 3;
        private bool hasName = false;
        private string name_ = "";

        //帮会ID
        public const int gangIdFieldNumber = 4;
        private bool hasGangId = false;
        /// <summary>
        /// Unlike the int fields, this one is a long and uses the int64 encoders. A value of 1
        /// still costs only two bytes: the tag plus one varint byte.
        /// </summary>
        private long gangId_ = 0;

        public bool HasHonor
        {
            get { return hasHonor; }
        }
        public int Honor
        {
            get { return honor_; }
            set { SetHonor(value); }
        }
        /// <summary>
        /// Marks Honor present even when it is set to 0, so a zero is written rather than left out.
        /// </summary>
        public void SetHonor(int value)
        {
            hasHonor = true;
            honor_ = value;
        }
        public bool HasPower
        {
            get { return hasPower; }
        }
        public int Power
        {
            get { return power_; }
            set { SetPower(value); }
        }
        public void SetPower(int value)
        {
            hasPower = true;
            power_ = value;
        }
        public bool HasName
        {
            get { return hasName; }
        }
        public string Name
        {
            get { return name_; }
            set { SetName(value); }
        }
        public void SetName(string value)
        {
            hasName = true;
            name_ = value;
        }
        public bool HasGangId
        {
            get { return hasGangId; }
        }
        public long GangId
        {
            get { return gangId_; }
            set { SetGangId(value); }
        }
        public void SetGangId(long value)
        {
            hasGangId = true;
            gangId_ = value;
        }

        /// <summary>
        /// Stays -1 until SerializedSize first runs, and after that holds the count from that run.
        /// </summary>
        private int memoizedSerializedSize = -1;


        #endregion

        #region  Serializer
        /// <summary>
        /// For example, Honor = 100, Name = "ab" and GangId = 1 give 2 + (1 tag + 1 length + 2) + 2
        /// = 8 bytes, since 100 still fits in one varint byte.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasHonor)
            {
                size += CodedOutputStream.ComputeInt32Size(1, Honor);
            }
            if (HasPower)
            {
                size += CodedOutputStream.ComputeInt32Size(2, Power);
            }
            if (HasName)
            {
                size += CodedOutputStream.ComputeStringSize(3, Name);
            }
            if (HasGangId)
            {
                size += CodedOutputStream.ComputeInt64Size(4, GangId);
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
            // Fills the size cache before any field is written.
            int size = SerializedSize();
            // Writes fields 1 to 4 in order, skipping any field whose flag is false.
            if (HasHonor)
            {
                output.WriteInt32(1, Honor);
            }
            if (HasPower)
            {
                output.WriteInt32(2, Power);
            }
            if (HasName)
            {
                output.WriteString(3, Name);
            }
            if (HasGangId)
            {
                output.WriteInt64(4, GangId);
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
            // Writes into _base and returns it. For any other message type, the cast throws
            // InvalidCastException.
            Msg_GangHonor _target_ = (Msg_GangHonor)_base;

            while (true)
            {
                // 8 and 16 are the varint tags for fields 1 and 2, 26 is field 3 length-delimited
                // (3 << 3 | 2), and 32 is field 4 as a varint.
                uint tag = input.ReadTag();
                switch (tag)
                {
                    // ReadTag returns 0 at the end of input, which is the only way out of the
                    // loop.
                    case 0:
                        return _target_;
                    case 8:
                        {
                            _target_.Honor = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            _target_.Power = input.ReadInt32();
                            break;
                        }
                    case 26:
                        {
                            _target_.Name = input.ReadString();
                            break;
                        }
                    case 32:
                        {
                            _target_.GangId = input.ReadInt64();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Returns true without any checks, because none of the four fields is required.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
