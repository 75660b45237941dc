/*
 * Holds two optional int32 values, ChangeAttrType and ChangeAttrNum, and converts them to and from
 * the protocol buffer wire format. Each field keeps a value and a presence flag, and only the Set
 * methods raise the flag. Only flagged fields are sized and written. SerializedSize computes the
 * byte count and caches it, WriteTo emits the flagged fields in field-number order, and MergeFrom
 * fills an existing instance from a stream through the same setters.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.FieldAccess;

namespace selnero.message
{
	[System.Serializable]
	public class GCUseItemAttrVO : PacketDistributed
	{
		// optional int32 changeAttrType = 1;
		private int changeAttrType_ = 0;
		public const int changeAttrTypeFieldNumber = 1;
		private bool hasChangeAttrType;
		public bool HasChangeAttrType
		{
			get { return hasChangeAttrType; }
		}
		public int ChangeAttrType
		{
			get { return changeAttrType_; }
			set { SetChangeAttrType(value); }
		}
		/// <summary>
		/// Setting any value, 0 included, marks the field present. An explicitly set 0 is therefore
		/// written, while a 0 that was never set is skipped.
		/// </summary>
		public void SetChangeAttrType(int value)
		{
			hasChangeAttrType = true;
			changeAttrType_ = value;
		}
		// optional int32 changeAttrNum = 2;
		private int changeAttrNum_ = 0;
		public const int changeAttrNumFieldNumber = 2;
		private bool hasChangeAttrNum;
		public bool HasChangeAttrNum
		{
			get { return hasChangeAttrNum; }
		}
		public int ChangeAttrNum
		{
			get { return changeAttrNum_; }
			set { SetChangeAttrNum(value); }
		}
		public void SetChangeAttrNum(int value)
		{
			hasChangeAttrNum = true;
			changeAttrNum_ = value;
		}

	    /// <summary>
	    /// -1 means not yet computed. A wire size is never negative, so this value cannot clash
	    /// with a real result. The first computed total is kept here and returned on later calls.
	    /// </summary>
	    private int memoizedSerializedSize = -1;

        public override int SerializedSize()
        {
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
    if (HasChangeAttrType) {
					// Each field costs one tag byte plus a varint. A value of 5 costs 1+1 = 2
					// bytes and 300 costs 1+2 = 3. A negative int32 is sign-extended to a 10-byte
					// varint, giving 11.
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, ChangeAttrType);
				}
				if (HasChangeAttrNum) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, ChangeAttrNum);
				}
			memoizedSerializedSize = size;
			return size;
        }

        public override void WriteTo(CodedOutputStream output)
		{
			// The result is discarded; the call only fills the size cache before any field is
			// written.
			int _ = SerializedSize();
    if (HasChangeAttrType) {
				output.WriteInt32(1, ChangeAttrType);
			}
			if (HasChangeAttrNum) {
				output.WriteInt32(2, ChangeAttrNum);
			}
		}

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
        GCUseItemAttrVO item = (GCUseItemAttrVO)_base;
        while (true)
        {
            // ReadTag yields 0 at end of input, which ends the loop. Tag 8 is field 1 with varint
            // wire type (1<<3|0), and tag 16 is field 2 (2<<3|0).
            uint tag = input.ReadTag();
            switch (tag)
            {
                case 0:
                    {
                        return item;
                    }
                case 8:
                    {
                        item.ChangeAttrType = input.ReadInt32();
                        break;
                    }
                case 16:
                    {
                        item.ChangeAttrNum = input.ReadInt32();
                        break;
                    }
            }
        }
    }
		public override bool IsInitialized() {
			return true;
		}
    }
}
