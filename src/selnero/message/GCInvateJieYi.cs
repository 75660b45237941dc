/*
 * Holds a single string field, Name, under field number 1, and converts it to and from the
 * protocol buffers wire format. MergeFrom assigns the string through the setter, which also marks
 * it present. SerializedSize and WriteTo include the name only when that flag is set. The size is
 * cached after the first SerializedSize call.
 */
namespace selnero.message
{
    using Google.ProtocolBuffers;
    using System;

    [Serializable]
    public class GCInvateJieYi : PacketDistributed
    {
        public const int nameFieldNumber = 1;
        private bool hasName;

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
        /// Raises the flag before storing, so even an empty string is written once set.
        /// </summary>
        public void SetName(string value)
        {
            this.hasName = true;
            this.name_ = value;
        }

        public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
        {
            // Fills the instance passed as _base. A later name tag overwrites an earlier one.
            GCInvateJieYi yi = (GCInvateJieYi) _base;
            while (true)
            {
                switch (input.ReadTag())
                {
                    case 0:
                        return yi;

                    // 10 is field 1 with wire type 2, length-delimited: (1<<3) | 2.
                    case 10:
                        yi.Name = input.ReadString();
                        break;
                }
            }
        }

        public override int SerializedSize()
        {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasName)
            {
                // A tag byte, a varint holding the UTF-8 byte length, then the bytes. "abc" takes
                // 1 + 1 + 3 = 5 bytes.
                num += CodedOutputStream.ComputeStringSize(1, this.Name);
            }
            this.memoizedSerializedSize = num;
            return num;
        }

        public override bool IsInitialized()
        {
            return true;
        }

        public override void WriteTo(CodedOutputStream output)
        {
            int num = this.SerializedSize();
            if (this.HasName)
            {
                output.WriteString(1, this.Name);
            }
        }

        /// <summary>
        /// Defaults to an empty string, so the getter returns "" before any name is set.
        /// </summary>
        private string name_ = "";
        private int memoizedSerializedSize = -1;
    }
}
