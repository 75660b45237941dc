/*
 * Wraps one optional int, Mode, as field 1 of a protocol buffer message, with a has-flag that
 * decides whether it is sized and written. SerializedSize caches its result, WriteTo writes the
 * same single field, and MergeFrom reads it into a supplied instance.
 */
namespace selnero.message
{
    [System.Serializable]
    public class GCChangePKMode : PacketDistributed
    {
        /// <summary>
        /// Becomes true on any assignment to Mode, even 0, and stays true.
        /// </summary>
        private bool hasMode;
        public const int modeFieldNumber = 1;
        private int mode_ = 0;
        public bool HasMode
        {
            get
            {
                return this.hasMode;
            }
        }
        public int Mode
        {
            get
            {
                return this.mode_;
            }
            set
            {
                this.SetMode(value);
            }
        }
        public void SetMode(int value)
        {
            this.hasMode = true;
            this.mode_ = value;
        }
        private int memoizedSerializedSize = -1;
        public override int SerializedSize()
        {
            int size = this.memoizedSerializedSize;
            // -1 means not yet computed. A message with no mode caches 0.
            if (size != -1)
                return size;
            size = 0;
            if (HasMode)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.Mode);
            }
            this.memoizedSerializedSize = size;
            return size;
        }
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int num = this.SerializedSize();
            if (this.HasMode)
            {
                output.WriteInt32(1, this.Mode);
            }
        }
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input,PacketDistributed _base)
        {
            // Fills the instance given as _base, which must be a GCChangePKMode or the cast
            // throws.
            GCChangePKMode ret=(GCChangePKMode)_base;
            while (true)
            {
                uint tag = input.ReadTag();
                switch (tag)
                {
                    // ReadTag yields 0 at the end of input, which returns the filled message.
                    case 0u:
                        return ret;
                    default:
                        {
                            break;
                        }
                    case 8u:
                        {
                            // If field 1 appears more than once, the last value wins.
                            ret.Mode = input.ReadInt32();
                            continue;
                        }
                }
            }
        }
        public override bool IsInitialized()
        {
            return true;
        }
    }
}
