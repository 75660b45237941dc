/*
 * Carries one brick definition as a protobuf message: an id, a texture string, three uint
 * dimensions and four uint colour channels named r, g, b and a. Each field has a presence flag
 * that only its setter turns on. SerializedSize, WriteTo and MergeFrom all rely on those flags, so
 * a field never assigned is neither counted nor written. MergeFrom fills an existing instance from
 * a coded stream through the same setters, which is how decoded fields become present. WriteTo
 * emits the present fields in ascending field-number order.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using NET;

namespace selnero.message
{
    /// <summary>
    /// Subclass of PacketDistributed whose overrides supply the size, write, merge and
    /// initialization steps for this message.
    /// </summary>
    [global::System.Serializable]
    public class Msg_CellBrickDefine : PacketDistributed
    {
        #region Fields
        /// <summary>
        /// Each FieldNumber constant is the protobuf field number used on the wire. It is paired
        /// with a has flag that stays false until the matching Set method runs, which is what tells
        /// an unset field apart from one set to zero.
        /// </summary>
        public const int idFieldNumber = 1;
        private bool hasId;
        
        public const int textureFieldNumber = 2;
        private bool hasTexture;
        
        public const int widthFieldNumber = 3;
        private bool hasWidth;
        
        public const int lengthFieldNumber = 4;
        private bool hasLength;
        
        public const int heightFieldNumber = 5;
        private bool hasHeight;
        
        public const int rFieldNumber = 6;
        private bool hasR;
        
        public const int gFieldNumber = 7;
        private bool hasG;
        
        public const int bFieldNumber = 8;
        private bool hasB;
        
        public const int aFieldNumber = 9;
        private bool hasA;
        #endregion
        
        #region Properties
        public bool HasId
        {
            get { return hasId; }
        }
        public int Id
        {
            get { return id_; }
            set
            {
                SetId(value);
            }
        }
        /// <summary>
        /// The Id property setter routes through here, so assigning Id, even to 0, marks the field
        /// present and it will be serialized.
        /// </summary>
        public void SetId(int value)
        {
            hasId = true;
            id_ = value;
        }

        public bool HasTexture
        {
            get { return hasTexture; }
        }
        public string Texture
        {
            get { return texture_; }
            set
            {
                SetTexture(value);
            }
        }
        /// <summary>
        /// Stores the string as given and flags it present. Texture is the only field of this
        /// message that is written length-delimited.
        /// </summary>
        public void SetTexture(string value)
        {
            hasTexture = true;
            texture_ = value;
        }

        public bool HasWidth
        {
            get { return hasWidth; }
        }
        /// <summary>
        /// Width, Length and Height take any uint value; the code places no range limit on them.
        /// </summary>
        public uint Width
        {
            get { return width_; }
            set
            {
                SetWidth(value);
            }
        }
        public void SetWidth(uint value)
        {
            hasWidth = true;
            width_ = value;
        }

        public bool HasLength
        {
            get { return hasLength; }
        }
        public uint Length
        {
            get { return length_; }
            set
            {
                SetLength(value);
            }
        }
        public void SetLength(uint value)
        {
            hasLength = true;
            length_ = value;
        }

        public bool HasHeight
        {
            get { return hasHeight; }
        }
        public uint Height
        {
            get { return height_; }
            set
            {
                SetHeight(value);
            }
        }
        public void SetHeight(uint value)
        {
            hasHeight = true;
            height_ = value;
        }

        public bool HasR
        {
            get { return hasR; }
        }
        /// <summary>
        /// R, G, B and A follow the same set-and-flag pattern and are uint, so each accepts values
        /// beyond one byte.
        /// </summary>
        public uint R
        {
            get { return r_; }
            set
            {
                SetR(value);
            }
        }
        public void SetR(uint value)
        {
            hasR = true;
            r_ = value;
        }

        public bool HasG
        {
            get { return hasG; }
        }
        public uint G
        {
            get { return g_; }
            set
            {
                SetG(value);
            }
        }
        public void SetG(uint value)
        {
            hasG = true;
            g_ = value;
        }

        public bool HasB
        {
            get { return hasB; }
        }
        public uint B
        {
            get { return b_; }
            set
            {
                SetB(value);
            }
        }
        public void SetB(uint value)
        {
            hasB = true;
            b_ = value;
        }

        public bool HasA
        {
            get { return hasA; }
        }
        public uint A
        {
            get { return a_; }
            set
            {
                SetA(value);
            }
        }
        public void SetA(uint value)
        {
            hasA = true;
            a_ = value;
        }

        #endregion
        #region Constructors
        public Msg_CellBrickDefine()
        {
        }
        #endregion
        
        #region Private Members
        /// <summary>
        /// Backing fields start at their type defaults. The getters return these values even when
        /// the has flag is false, so check HasX to tell a missing field from a zero one.
        /// </summary>
        int id_ = default(int);
        string texture_ = "";
        uint width_ = default(uint);
        uint length_ = default(uint);
        uint height_ = default(uint);
        uint r_ = default(uint);
        uint g_ = default(uint);
        uint b_ = default(uint);
        uint a_ = default(uint);
        
        #region Serialization
        /// <summary>
        /// -1 means the size has not been computed yet; any other value is returned as is by
        /// SerializedSize.
        /// </summary>
        int memoizedSerializedSize = -1;
        /// <summary>
        /// Sums, for each present field, the tag bytes plus the encoded value bytes. For example,
        /// Id = 300 alone gives 1 tag byte plus 2 varint bytes = 3. The total is stored in
        /// memoizedSerializedSize, and later calls return that stored value without recomputing.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (HasId)
            {
                // A negative Id is encoded as a 10-byte varint under int32 rules, so only
                // non-negative ids stay short.
                size += CodedOutputStream.ComputeInt32Size(1, Id);
            }
            if (HasTexture)
            {
                size += CodedOutputStream.ComputeStringSize(2, Texture);
            }
            if (HasWidth)
            {
                size += CodedOutputStream.ComputeUInt32Size(3, Width);
            }
            if (HasLength)
            {
                size += CodedOutputStream.ComputeUInt32Size(4, Length);
            }
            if (HasHeight)
            {
                size += CodedOutputStream.ComputeUInt32Size(5, Height);
            }
            if (HasR)
            {
                size += CodedOutputStream.ComputeUInt32Size(6, R);
            }
            if (HasG)
            {
                size += CodedOutputStream.ComputeUInt32Size(7, G);
            }
            if (HasB)
            {
                size += CodedOutputStream.ComputeUInt32Size(8, B);
            }
            if (HasA)
            {
                size += CodedOutputStream.ComputeUInt32Size(9, A);
            }
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// Writes each present field with the same field numbers that SerializedSize counts. Absent
        /// fields produce no bytes.
        /// </summary>
        public override void WriteTo(CodedOutputStream output)
        {
            int size = SerializedSize();
            if (HasId)
            {
                output.WriteInt32(1, Id);
            }
            if (HasTexture)
            {
                output.WriteString(2, Texture);
            }
            if (HasWidth)
            {
                output.WriteUInt32(3, Width);
            }
            if (HasLength)
            {
                output.WriteUInt32(4, Length);
            }
            if (HasHeight)
            {
                output.WriteUInt32(5, Height);
            }
            if (HasR)
            {
                output.WriteUInt32(6, R);
            }
            if (HasG)
            {
                output.WriteUInt32(7, G);
            }
            if (HasB)
            {
                output.WriteUInt32(8, B);
            }
            if (HasA)
            {
                output.WriteUInt32(9, A);
            }
        }
        #endregion

        #region Mergin
        /// <summary>
        /// Reads tags until ReadTag returns 0 and assigns each recognised field on _base through
        /// its property, so the has flags turn on. Fields not in the input keep whatever _base
        /// already held, and a field seen twice keeps the last value read. _base must be a
        /// Msg_CellBrickDefine, or the cast throws InvalidCastException.
        /// </summary>
        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            Msg_CellBrickDefine builder = (Msg_CellBrickDefine)_base;
            uint tag = 0;
            while (true)
            {
                var ret = input.ReadTag();
                tag = ret;
                if (tag == 0)
                {
                    return builder;
                }
                // Each tag is the field number times 8 plus the wire type. 8 = 1*8+0 is the varint
                // Id, and 18 = 2*8+2 is the length-delimited Texture. 24 through 72 are fields 3
                // to 9 times 8, each with varint type 0.
                switch (tag)
                {
                    case 8:
                        {
                            builder.Id = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            builder.Texture = input.ReadString();
                            break;
                        }
                    case 24:
                        {
                            builder.Width = input.ReadUInt32();
                            break;
                        }
                    case 32:
                        {
                            builder.Length = input.ReadUInt32();
                            break;
                        }
                    case 40:
                        {
                            builder.Height = input.ReadUInt32();
                            break;
                        }
                    case 48:
                        {
                            builder.R = input.ReadUInt32();
                            break;
                        }
                    case 56:
                        {
                            builder.G = input.ReadUInt32();
                            break;
                        }
                    case 64:
                        {
                            builder.B = input.ReadUInt32();
                            break;
                        }
                    case 72:
                        {
                            builder.A = input.ReadUInt32();
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// No field is required, so any instance, including an empty one, reports itself
        /// initialized.
        /// </summary>
        public override bool IsInitialized()
        {
            return true;
        }
        #endregion
        #endregion
    }
}
