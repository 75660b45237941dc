/*
 * Holds five optional protobuf fields (a long id, a string and three int32 values) and moves them
 * to and from the wire format using Google.ProtocolBuffers. Each setter raises a presence flag
 * that SerializedSize and WriteTo check, so only assigned fields are counted and written.
 * MergeFrom decodes tags from a CodedInputStream and assigns the matching properties on the
 * message it is given. The computed size is cached after the first count.
 */
using System;

using Google.ProtocolBuffers;

namespace selnero.message
{
    /// <summary>
    /// 邀请对象
    /// 服务端发送
    /// </summary>
    [System.Serializable]
    public  class Msg_InviteVo : PacketDistributed
    {
        #region property
        //目标usrId
        public const int targetIdFieldNumber = 1;
        private bool hasTargetId = false;
        /// <summary>
        /// Read and written with the int64 varint encoders. TargetId returns this default of 0
        /// while HasTargetId is false.
        /// </summary>
        private long targetId_ = 0;

        //目标昵称
        public const int targetNMFieldNumber = 2;
        private bool hasTargetNM = false;
        /// <summary>
        /// TargetNM returns this until a set happens, and it is not written while HasTargetNM is
        /// false.
        /// </summary>
        private string targetNM_ = "";

        //target level
        public const int targetLevFieldNumber = 3;
        private bool hasTargetLev = false;
        private int targetLev_ = 0;

        //目标职业
        public const int targetProFieldNumber = 4;
        private bool hasTargetPro = false;
        private int targetPro_ = 0;

        //目标战斗
        public const int targetAtkFieldNumber = 5;
        private bool hasTargetAtk = false;
        private int targetAtk_ = 0;

        public bool HasTargetId
        {
            get { return hasTargetId; }
        }
        public long TargetId
        {
            get { return targetId_; }
            set { SetTargetId(value); }
        }
        /// <summary>
        /// Follows the same set pattern as the other fields: the flag is raised first, and no
        /// method here clears it again.
        /// </summary>
        public void SetTargetId(long value)
        {
            hasTargetId = true;
            targetId_ = value;
        }
        public bool HasTargetNM
        {
            get { return hasTargetNM; }
        }
        public string TargetNM
        {
            get { return targetNM_; }
            set { SetTargetNM(value); }
        }
        public void SetTargetNM(string value)
        {
            hasTargetNM = true;
            targetNM_ = value;
        }
        public bool HasTargetLev
        {
            get { return hasTargetLev; }
        }
        public int TargetLev
        {
            get { return targetLev_; }
            set { SetTargetLev(value); }
        }
        public void SetTargetLev(int value)
        {
            hasTargetLev = true;
            targetLev_ = value;
        }
        public bool HasTargetPro
        {
            get { return hasTargetPro; }
        }
        public int TargetPro
        {
            get { return targetPro_; }
            set { SetTargetPro(value); }
        }
        public void SetTargetPro(int value)
        {
            hasTargetPro = true;
            targetPro_ = value;
        }
        public bool HasTargetAtk
        {
            get { return hasTargetAtk; }
        }
        public int TargetAtk
        {
            get { return targetAtk_; }
            set { SetTargetAtk(value); }
        }
        public void SetTargetAtk(int value)
        {
            hasTargetAtk = true;
            targetAtk_ = value;
        }

        /// <summary>
        /// Holds -1 until SerializedSize fills it. After that, every call returns that first count.
        /// </summary>
        private int memoizedSerializedSize = -1;


        #endregion

        #region  Serializer
        /// <summary>
        /// For example, TargetId = 1, TargetNM = "xyz" and TargetLev = 30 give 2 + 5 + 2 = 9 bytes.
        /// A negative TargetAtk would add 11 bytes: a one-byte tag plus a ten-byte sign-extended
        /// varint.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;
            size = 0;
            if (HasTargetId)
            {
                size += CodedOutputStream.ComputeInt64Size(1, TargetId);
            }
            if (HasTargetNM)
            {
                size += CodedOutputStream.ComputeStringSize(2, TargetNM);
            }
            if (HasTargetLev)
            {
                size += CodedOutputStream.ComputeInt32Size(3, TargetLev);
            }
            if (HasTargetPro)
            {
                size += CodedOutputStream.ComputeInt32Size(4, TargetPro);
            }
            if (HasTargetAtk)
            {
                size += CodedOutputStream.ComputeInt32Size(5, TargetAtk);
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
            // Fills the size cache as a side effect before any field is written.
            int size = SerializedSize();
            // Writes fields in ascending number order and only when flagged, so an object with
            // nothing set writes zero bytes.
            if (HasTargetId)
            {
                output.WriteInt64(1, TargetId);
            }
            if (HasTargetNM)
            {
                output.WriteString(2, TargetNM);
            }
            if (HasTargetLev)
            {
                output.WriteInt32(3, TargetLev);
            }
            if (HasTargetPro)
            {
                output.WriteInt32(4, TargetPro);
            }
            if (HasTargetAtk)
            {
                output.WriteInt32(5, TargetAtk);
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
            // The cast fixes the target type. The method fills and returns _base rather than the
            // instance it is called on.
            Msg_InviteVo _target_ = (Msg_InviteVo)_base;

            while (true)
            {
                // Tag = field << 3 | wire type. So 8, 24, 32 and 40 are fields 1, 3, 4 and 5 as
                // varints, and 18 is field 2 length-delimited.
                uint tag = input.ReadTag();
                switch (tag)
                {
                    // At the end of input ReadTag yields 0, and the object is returned with only
                    // the fields seen marked present.
                    case 0:
                        return _target_;
                    case 8:
                        {
                            // A repeated tag overwrites the earlier value, because each case
                            // simply assigns the property.
                            _target_.TargetId = input.ReadInt64();
                            break;
                        }
                    case 18:
                        {
                            _target_.TargetNM = input.ReadString();
                            break;
                        }
                    case 24:
                        {
                            _target_.TargetLev = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            _target_.TargetPro = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            _target_.TargetAtk = input.ReadInt32();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// There are no required fields, so this method never reports false.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
    }
}
