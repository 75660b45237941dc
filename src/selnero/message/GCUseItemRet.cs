/*
 * Groups an int32 RetCode, two repeated lists of nested GCUseItemAttrVO and GCUseItemCDVO
 * messages, an int64 ItemId and an int32 Count, and converts them to and from the protocol buffer
 * wire format. The scalars use the flag-on-set pattern. The lists have no flags and are emitted
 * element by element, each as a length-delimited sub-message. SerializedSize needs every nested
 * element's size, and WriteTo prefixes each element with that size, so both rely on the elements'
 * own cached sizes. MergeFrom builds a fresh nested instance for each list tag and appends it, and
 * IsInitialized asks every element in turn.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.FieldAccess;

namespace selnero.message
{
	[System.Serializable]
	public class GCUseItemRet : PacketDistributed
	{
		// optional int32 retCode = 1;
		private int retCode_ = 0;
		public const int retCodeFieldNumber = 1;
		private bool hasRetCode;
		public bool HasRetCode
		{
			get { return hasRetCode; }
		}
		public int RetCode
		{
			get { return retCode_; }
			set { SetRetCode(value); }
		}
		public void SetRetCode(int value)
		{
			hasRetCode = true;
			retCode_ = value;
		}
		
		// repeated .selnero.message.GCUseItemAttrVO useItemAttrVO = 2;
		private PopsicleList<GCUseItemAttrVO> useItemAttrVO_ = new PopsicleList<GCUseItemAttrVO>();
		public const int useItemAttrVOFieldNumber = 2;
		public IList<GCUseItemAttrVO> useItemAttrVOList 
		{ 
			// Returns a read-only wrapper over the live list. Later additions show up in it, but
			// callers cannot add or remove through it.
			get { return Lists.AsReadOnly(useItemAttrVO_); }
		}
		public int useItemAttrVOCount { get { return useItemAttrVO_.Count; } }
		public GCUseItemAttrVO GetUseItemAttrVO(int index)
		{
			// index must lie in 0..useItemAttrVOCount-1.
			return useItemAttrVO_[index];
		}
		public void AddUseItemAttrVO(GCUseItemAttrVO value)
		{
			useItemAttrVO_.Add(value);
		}
		
		// repeated .selnero.message.GCUseItemCDVO useItemCDVO = 3;
		private PopsicleList<GCUseItemCDVO> useItemCDVO_ = new PopsicleList<GCUseItemCDVO>();
		public const int useItemCDVOFieldNumber = 3;
		public IList<GCUseItemCDVO> useItemCDVOList 
		{ 
			get { return Lists.AsReadOnly(useItemCDVO_); }
		}
		public int useItemCDVOCount { get { return useItemCDVO_.Count; } }
		public GCUseItemCDVO GetUseItemCDVO(int index)
		{
			return useItemCDVO_[index];
		}
		public void AddUseItemCDVO(GCUseItemCDVO value)
		{
			useItemCDVO_.Add(value);
		}
		
		// optional int64 itemId = 4;
		private long itemId_ = 0L;
		public const int itemIdFieldNumber = 4;
		private bool hasItemId;
		public bool HasItemId
		{
			get { return hasItemId; }
		}
		public long ItemId
		{
			get { return itemId_; }
			set { SetItemId(value); }
		}
		public void SetItemId(long value)
		{
			hasItemId = true;
			itemId_ = value;
		}
		
		// optional int32 count = 5;
		private int count_ = 0;
		public const int countFieldNumber = 5;
		private bool hasCount;
		public bool HasCount
		{
			get { return hasCount; }
		}
		public int Count
		{
			get { return count_; }
			set { SetCount(value); }
		}
		public void SetCount(int value)
		{
			hasCount = true;
			count_ = value;
		}

	    private int memoizedSerializedSize = -1;

        public override int SerializedSize()
        {
			int size = memoizedSerializedSize;
			if (size != -1) return size;
			
			size = 0;
    if (HasRetCode) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
				}
				// Each element costs its tag, a varint of its own length and its bytes. An element
				// of 4 bytes adds 1+1+4 = 6. One of 200 bytes needs a 2-byte length prefix, adding
				// 1+2+200 = 203. An empty list adds nothing.
				foreach (GCUseItemAttrVO element in useItemAttrVOList) {
					int psize = element.SerializedSize();
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) psize) + psize;
				}
				// Same framing for field 3; the tag is still one byte because field numbers up to
				// 15 fit in it.
				foreach (GCUseItemCDVO element in useItemCDVOList) {
					int psize = element.SerializedSize();
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) psize) + psize;
				}
				if (HasItemId) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(4, ItemId);
				}
				if (HasCount) {
					size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, Count);
				}
			memoizedSerializedSize = size;
			return size;
        }

        public override void WriteTo(CodedOutputStream output)
		{
			// The returned size is unused; the call fills this message's cache, and the loops
			// below read each element's cached size.
			int _ = SerializedSize();
    if (HasRetCode) {
				output.WriteInt32(1, RetCode);
			}
			foreach (GCUseItemAttrVO element in useItemAttrVOList) {
				// Length-delimited framing lets the reader find where this element ends, because a
				// nested message carries no end marker of its own.
				output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
				// The prefix comes from the element's cached size. The element must not change
				// between sizing and writing, or the prefix and the written bytes differ.
				output.WriteRawVarint32((uint) element.SerializedSize());
				element.WriteTo(output);
			}
			foreach (GCUseItemCDVO element in useItemCDVOList) {
				output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
				output.WriteRawVarint32((uint) element.SerializedSize());
				element.WriteTo(output);
			}
			if (HasItemId) {
				output.WriteInt64(4, ItemId);
			}
			if (HasCount) {
				output.WriteInt32(5, Count);
			}
		}

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
        GCUseItemRet item = (GCUseItemRet)_base;
        while (true)
        {
            // Tag 8 is field 1 as a varint, 32 is field 4 (4<<3|0) and 40 is field 5 (5<<3|0).
            uint tag = input.ReadTag();
            switch (tag)
            {
                case 0:
                    {
                        return item;
                    }
                case 8:
                    {
                        item.RetCode = input.ReadInt32();
                        break;
                    }
                // 18 is field 2 with length-delimited wire type (2<<3|2), and 26 below is field 3
                // the same way. Each occurrence yields a new element, so repeated entries
                // accumulate rather than overwrite.
                case 18:
                    {
                        GCUseItemAttrVO subItem = new GCUseItemAttrVO();
                        input.ReadMessage(subItem);
                        item.AddUseItemAttrVO(subItem);
                        break;
                    }
                case 26:
                    {
                        GCUseItemCDVO subItem = new GCUseItemCDVO();
                        input.ReadMessage(subItem);
                        item.AddUseItemCDVO(subItem);
                        break;
                    }
                case 32:
                    {
                        item.ItemId = input.ReadInt64();
                        break;
                    }
                case 40:
                    {
                        item.Count = input.ReadInt32();
                        break;
                    }
            }
        }
    }
		/// <summary>
		/// No field here is required, so the result rests only on the nested elements. Empty lists
		/// pass, and the first element that fails stops the check.
		/// </summary>
		public override bool IsInitialized() {
			foreach (GCUseItemAttrVO element in useItemAttrVOList) {
				if (!element.IsInitialized()) return false;
			}
			foreach (GCUseItemCDVO element in useItemCDVOList) {
				if (!element.IsInitialized()) return false;
			}
			return true;
		}
	}
}
