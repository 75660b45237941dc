/*
 * Holds thirteen optional protocol-buffer fields (twelve 32-bit integers and one string) and
 * converts them to and from the wire format. Each field pairs a value with a presence flag that
 * only its setter raises. SerializedSize, WriteTo and MergeFrom check those flags so that only set
 * fields travel. SerializedSize caches its total in memoizedSerializedSize, and WriteTo calls it
 * first, so all fields should be set before the first size or write call. MergeFrom reads tags
 * until the stream yields tag 0 and routes each known tag through the property setters into the
 * instance passed as _base.
 */
using Google.ProtocolBuffers;
using System;
using System.Runtime.CompilerServices;
namespace selnero.message
{
    [Serializable]
    public class Msg_WinGangInfo : PacketDistributed
    {
        /// <summary>
        /// Value for field 1; it reads as 0 until set. The trio of value, field-number constant and
        /// presence flag repeats for every field below.
        /// </summary>
        private int careerId_ = 0;
        /// <summary>
        /// Each field-number constant matches the number passed to the Compute and Write calls and
        /// the tag decoded in MergeFrom, where tag = number × 8 plus the wire type.
        /// </summary>
        public const int careerIdFieldNumber = 1;
        /// <summary>
        /// Raised only by SetCareerId and never cleared here, so a field explicitly set to 0 still
        /// counts as present and is written.
        /// </summary>
        private bool hasCareerId;
        private int sexId_ = 0;
        public const int sexIdFieldNumber = 2;
        private bool hasSexId;
        private int fabaoId_ = 0;
        public const int fabaoIdFieldNumber = 3;
        private bool hasFabaoId;
        private int wingId_ = 0;
        public const int wingIdFieldNumber = 4;
        private bool hasWingId;
        private int clothId_ = 0;
        public const int clothIdFieldNumber = 5;
        private bool hasClothId;
        private int weaponId_ = 0;
        public const int weaponIdFieldNumber = 6;
        private bool hasWeaponId;
        private int starLevel_ = 0;
        public const int starLevelFieldNumber = 7;
        private bool hasStarLevel;
        /// <summary>
        /// The only string field; it starts empty and, like the integers, is written only once
        /// HasName is true.
        /// </summary>
        private string name_ = "";
        public const int nameFieldNumber = 8;
        private bool hasName;
        private int bVaild_ = 0;
        public const int bVaildFieldNumber = 9;
        private bool hasBVaild;
        private int playerId_ = 0;
        public const int playerIdFieldNumber = 10;
        private bool hasPlayerId;
        private int index_ = 0;
        public const int indexFieldNumber = 11;
        private bool hasIndex;
        private int level_ = 0;
        public const int levelFieldNumber = 12;
        private bool hasLevel;
        private int jobId_ = 0;
        public const int jobIdFieldNumber = 13;
        private bool hasJobId;
        /// <summary>
        /// -1 means the size has not been computed yet; any other value is returned unchanged by
        /// SerializedSize, even if fields change afterwards.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public bool HasCareerId
        {
            get
            {
                return this.hasCareerId;
            }
        }

        /// <summary>
        /// Reading returns the stored value, or 0 when unset; assigning goes through SetCareerId so
        /// the presence flag is raised too.
        /// </summary>
        public int CareerId
        {
            get
            {
                return this.careerId_;
            }
            set
            {
                this.SetCareerId(value);
            }
        }

        /// <summary>
        /// Raises the flag, then stores the value; every setter below follows the same two steps
        /// and none of them touches memoizedSerializedSize.
        /// </summary>
        public void SetCareerId(int value)
        {
            this.hasCareerId = true;
            this.careerId_ = value;
        }

        public bool HasSexId
        {
            get
            {
                return this.hasSexId;
            }
        }

        public int SexId
        {
            get
            {
                return this.sexId_;
            }
            set
            {
                this.SetSexId(value);
            }
        }

        public void SetSexId(int value)
        {
            this.hasSexId = true;
            this.sexId_ = value;
        }

        public bool HasFabaoId
        {
            get
            {
                return this.hasFabaoId;
            }
        }

        public int FabaoId
        {
            get
            {
                return this.fabaoId_;
            }
            set
            {
                this.SetFabaoId(value);
            }
        }

        public void SetFabaoId(int value)
        {
            this.hasFabaoId = true;
            this.fabaoId_ = value;
        }

        public bool HasWingId
        {
            get
            {
                return this.hasWingId;
            }
        }

        public int WingId
        {
            get
            {
                return this.wingId_;
            }
            set
            {
                this.SetWingId(value);
            }
        }

        public void SetWingId(int value)
        {
            this.hasWingId = true;
            this.wingId_ = value;
        }

        public bool HasClothId
        {
            get
            {
                return this.hasClothId;
            }
        }

        public int ClothId
        {
            get
            {
                return this.clothId_;
            }
            set
            {
                this.SetClothId(value);
            }
        }

        public void SetClothId(int value)
        {
            this.hasClothId = true;
            this.clothId_ = value;
        }

        public bool HasWeaponId
        {
            get
            {
                return this.hasWeaponId;
            }
        }

        public int WeaponId
        {
            get
            {
                return this.weaponId_;
            }
            set
            {
                this.SetWeaponId(value);
            }
        }

        public void SetWeaponId(int value)
        {
            this.hasWeaponId = true;
            this.weaponId_ = value;
        }

        public bool HasStarLevel
        {
            get
            {
                return this.hasStarLevel;
            }
        }

        public int StarLevel
        {
            get
            {
                return this.starLevel_;
            }
            set
            {
                this.SetStarLevel(value);
            }
        }

        public void SetStarLevel(int value)
        {
            this.hasStarLevel = true;
            this.starLevel_ = value;
        }

        /// <summary>
        /// True once SetName or the Name setter has run, even for an empty string.
        /// </summary>
        public bool HasName
        {
            get
            {
                return this.hasName;
            }
        }

        public string Name
        {
            get
            {
                return this.name_;
            }
            set
            {
                this.SetName(value);
            }
        }

        /// <summary>
        /// An empty string set here is still present and costs two bytes on the wire: one tag byte
        /// and a zero length.
        /// </summary>
        public void SetName(string value)
        {
            this.hasName = true;
            this.name_ = value;
        }

        public bool HasBVaild
        {
            get
            {
                return this.hasBVaild;
            }
        }

        public int BVaild
        {
            get
            {
                return this.bVaild_;
            }
            set
            {
                this.SetBVaild(value);
            }
        }

        public void SetBVaild(int value)
        {
            this.hasBVaild = true;
            this.bVaild_ = value;
        }

        public bool HasPlayerId
        {
            get
            {
                return this.hasPlayerId;
            }
        }

        public int PlayerId
        {
            get
            {
                return this.playerId_;
            }
            set
            {
                this.SetPlayerId(value);
            }
        }

        public void SetPlayerId(int value)
        {
            this.hasPlayerId = true;
            this.playerId_ = value;
        }

        public bool HasIndex
        {
            get
            {
                return this.hasIndex;
            }
        }

        public int Index
        {
            get
            {
                return this.index_;
            }
            set
            {
                this.SetIndex(value);
            }
        }

        public void SetIndex(int value)
        {
            this.hasIndex = true;
            this.index_ = value;
        }

        public bool HasLevel
        {
            get
            {
                return this.hasLevel;
            }
        }

        public int Level
        {
            get
            {
                return this.level_;
            }
            set
            {
                this.SetLevel(value);
            }
        }

        public void SetLevel(int value)
        {
            this.hasLevel = true;
            this.level_ = value;
        }

        public bool HasJobId
        {
            get
            {
                return this.hasJobId;
            }
        }

        public int JobId
        {
            get
            {
                return this.jobId_;
            }
            set
            {
                this.SetJobId(value);
            }
        }

        public void SetJobId(int value)
        {
            this.hasJobId = true;
            this.jobId_ = value;
        }

        /// <summary>
        /// Adds, for each present field, its tag plus its encoded value, then caches the sum.
        /// Example: CareerId = 5 and Name = "ab" give 2 bytes (tag 8, value 5) plus 4 bytes (tag
        /// 66, length 2, two characters), so the total is 6.
        /// </summary>
        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            // A cached value skips the whole computation, so setter calls made after the first
            // computation do not change what is returned.
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasCareerId)
            {
                // Field numbers 1 to 13 all fit in a one-byte tag. A negative integer is encoded
                // as a ten-byte varint, so such a field costs 11 bytes.
                num += CodedOutputStream.ComputeInt32Size(1, this.CareerId);
            }
            if (this.HasSexId)
            {
                num += CodedOutputStream.ComputeInt32Size(2, this.SexId);
            }
            if (this.HasFabaoId)
            {
                num += CodedOutputStream.ComputeInt32Size(3, this.FabaoId);
            }
            if (this.HasWingId)
            {
                num += CodedOutputStream.ComputeInt32Size(4, this.WingId);
            }
            if (this.HasClothId)
            {
                num += CodedOutputStream.ComputeInt32Size(5, this.ClothId);
            }
            if (this.HasWeaponId)
            {
                num += CodedOutputStream.ComputeInt32Size(6, this.WeaponId);
            }
            if (this.HasStarLevel)
            {
                num += CodedOutputStream.ComputeInt32Size(7, this.StarLevel);
            }
            if (this.HasName)
            {
                // The size counts UTF-8 bytes, so a name with non-ASCII characters takes more
                // bytes than its character count.
                num += CodedOutputStream.ComputeStringSize(8, this.Name);
            }
            if (this.HasBVaild)
            {
                num += CodedOutputStream.ComputeInt32Size(9, this.BVaild);
            }
            if (this.HasPlayerId)
            {
                num += CodedOutputStream.ComputeInt32Size(10, this.PlayerId);
            }
            if (this.HasIndex)
            {
                num += CodedOutputStream.ComputeInt32Size(11, this.Index);
            }
            if (this.HasLevel)
            {
                num += CodedOutputStream.ComputeInt32Size(12, this.Level);
            }
            if (this.HasJobId)
            {
                num += CodedOutputStream.ComputeInt32Size(13, this.JobId);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        /// <summary>
        /// Emits present fields in ascending field-number order, the same order and conditions
        /// SerializedSize used to count them.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            // Computes and caches the size before any bytes are written; the returned value itself
            // is not used here.
            this.SerializedSize();
            if (this.HasCareerId)
            {
                output.WriteInt32(1, this.CareerId);
            }
            if (this.HasSexId)
            {
                output.WriteInt32(2, this.SexId);
            }
            if (this.HasFabaoId)
            {
                output.WriteInt32(3, this.FabaoId);
            }
            if (this.HasWingId)
            {
                output.WriteInt32(4, this.WingId);
            }
            if (this.HasClothId)
            {
                output.WriteInt32(5, this.ClothId);
            }
            if (this.HasWeaponId)
            {
                output.WriteInt32(6, this.WeaponId);
            }
            if (this.HasStarLevel)
            {
                output.WriteInt32(7, this.StarLevel);
            }
            if (this.HasName)
            {
                // Writes the tag, the UTF-8 byte length, then the bytes, matching what
                // ComputeStringSize counted.
                output.WriteString(8, this.Name);
            }
            if (this.HasBVaild)
            {
                output.WriteInt32(9, this.BVaild);
            }
            if (this.HasPlayerId)
            {
                output.WriteInt32(10, this.PlayerId);
            }
            if (this.HasIndex)
            {
                output.WriteInt32(11, this.Index);
            }
            if (this.HasLevel)
            {
                output.WriteInt32(12, this.Level);
            }
            if (this.HasJobId)
            {
                output.WriteInt32(13, this.JobId);
            }
        }

        /// <summary>
        /// Fills _base rather than a new object and returns that same instance. _base must be a
        /// Msg_WinGangInfo, or the cast throws InvalidCastException.
        /// </summary>
        public override PacketDistributed MergeFrom(global::Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
        {
            Msg_WinGangInfo msg_WinGangInfo = (Msg_WinGangInfo)_base;
            while (true)
            {
                // Each tag is the field number shifted left three bits plus the wire type: 8 is
                // field 1 as a varint (1 << 3 | 0) and 104 is field 13 (13 << 3 | 0).
                switch (input.ReadTag())
                {
                    // Tag 0 marks the end of the input and is the only way out of the loop.
                    case 0u:
                        return msg_WinGangInfo;
                    case 8u:
                        // Assigning through the property raises HasCareerId; if the same tag
                        // appears twice, the later value wins.
                        msg_WinGangInfo.CareerId = input.ReadInt32();
                        break;
                    case 16u:
                        msg_WinGangInfo.SexId = input.ReadInt32();
                        break;
                    case 24u:
                        msg_WinGangInfo.FabaoId = input.ReadInt32();
                        break;
                    case 32u:
                        msg_WinGangInfo.WingId = input.ReadInt32();
                        break;
                    case 40u:
                        msg_WinGangInfo.ClothId = input.ReadInt32();
                        break;
                    case 48u:
                        msg_WinGangInfo.WeaponId = input.ReadInt32();
                        break;
                    case 56u:
                        msg_WinGangInfo.StarLevel = input.ReadInt32();
                        break;
                    // Field 8 is the only length-delimited field, so its tag is 8 << 3 | 2 = 66
                    // rather than a multiple of 8.
                    case 66u:
                        msg_WinGangInfo.Name = input.ReadString();
                        break;
                    case 72u:
                        msg_WinGangInfo.BVaild = input.ReadInt32();
                        break;
                    case 80u:
                        msg_WinGangInfo.PlayerId = input.ReadInt32();
                        break;
                    case 88u:
                        msg_WinGangInfo.Index = input.ReadInt32();
                        break;
                    case 96u:
                        msg_WinGangInfo.Level = input.ReadInt32();
                        break;
                    case 104u:
                        msg_WinGangInfo.JobId = input.ReadInt32();
                        break;
                }
            }
        }

        /// <summary>
        /// No field is required, so any instance, even an empty one, reports itself initialized.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
