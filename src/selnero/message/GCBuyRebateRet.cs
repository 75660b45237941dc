/*
 * Carries an optional int32 return code (field 1) and a repeated int32 list (field 2) in protobuf
 * form. Values are appended with AddStatuList or by MergeFrom and read through a read-only view.
 * SerializedSize counts them into a cached size, and WriteTo writes one tagged element at a time,
 * so the list goes out unpacked with a tag per entry.
 */
#pragma warning disable 1591, 0612
using System.Collections.Generic;
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCBuyRebateRet : PacketDistributed
{
    #region Nested message types


    #endregion

    #region Field numbers
    public const int retCodeFieldNumber = 1;
    public const int statuListFieldNumber = 2;
    #endregion

    #region Fields

    private bool hasRetCode;

    private int retCode_ = 0;

    /// <summary>
    /// Backing store for field 2; the public list property wraps it read-only, so AddStatuList is
    /// the member here that adds entries.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<int> statuList_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();



    #endregion

    public bool HasRetCode
    {
        get { return hasRetCode; }
    }

    public int RetCode
    {
        get { return retCode_; }
        set
        {
            SetRetCode(value);
        }
    }

    public void SetRetCode(int value)
    {
        hasRetCode = true;
        retCode_ = value;
    }

    public System.Collections.Generic.IList<int> statuListList
    {
        get
        {
            return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(statuList_);
        }
    }

    public int statuListCount
    {
        get { return statuList_.Count; }
    }

    public int GetStatuList(int index)
    {
        return statuList_[index];
    }

    public void AddStatuList(int value)
    {
        statuList_.Add(value);
    }


    /// <summary>
    /// -1 marks the size as not yet computed. Neither the setter nor AddStatuList resets it, so
    /// finish filling the message before the first size or write call.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize()
    {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasRetCode)
        {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        {
            int dataSize = 0;
            foreach (int element in statuListList)
            {
                dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // Adds one byte per element for the field-2 tag, which fits in a single byte. For the
            // list {1, 300} the values take 1 + 2 bytes and the tags 2, giving 5.
            size += statuList_.Count;
        }
        memoizedSerializedSize = size;

        return size;

    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
    {
        int size = SerializedSize();
        if (HasRetCode)
        {
            output.WriteInt32(1, RetCode);
        }
        if (statuList_.Count > 0)
        {
            foreach (int element in statuListList)
            {
                output.WriteInt32(2, element);
            }
        }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
    {
        GCBuyRebateRet tmpHandler = (GCBuyRebateRet)_base;
        while (true)
        {
            uint tmpTagFieldNumber = input.ReadTag();
            switch (tmpTagFieldNumber)
            {
                case 0:
                    {
                        return _base;
                    }
                case 8:
                    {
                        tmpHandler.RetCode = input.ReadInt32();
                        break;
                    }
                // Tag 16 is field 2 as a varint, so each occurrence appends one element, and
                // repeated tags build the list in stream order.
                case 16:
                    {
                        tmpHandler.AddStatuList(input.ReadInt32());
                        break;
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
