/*
 * Holds two optional ints, Day and RewardCondition, plus two ordered lists of nested messages,
 * Msg_SubActivity and Msg_LimitGood entries, and encodes them in protobuf format. Each list entry
 * is written as a length-delimited sub-message. SerializedSize asks every child for its size, and
 * WriteTo prefixes each child with that length before the child writes itself. MergeFrom builds a
 * fresh child for each tag 26 or 34 and appends it, and IsInitialized returns true only when every
 * child reports true.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;

namespace selnero.message
{
[Serializable]
public class Msg_SevenActInfo : PacketDistributed
{
    private int day_ = 0;
    public const int dayFieldNumber = 1;
    private bool hasDay;
    public bool HasDay
    {
        get { return hasDay; }
    }

    public int Day
    {
        get { return day_; }
        set { SetDay(value); }
    }

    public void SetDay(int value)
    {
        hasDay = true;
        day_ = value;
    }

    private int rewardCondition_ = 0;
    public const int rewardConditionFieldNumber = 2;
    private bool hasRewardCondition;
    public bool HasRewardCondition
    {
        get { return hasRewardCondition; }
    }

    public int RewardCondition
    {
        get { return rewardCondition_; }
        set { SetRewardCondition(value); }
    }

    public void SetRewardCondition(int value)
    {
        hasRewardCondition = true;
        rewardCondition_ = value;
    }

    /// <summary>
    /// Backing store for field 3; callers reach it only through the read-only activitysList view,
    /// GetActivitys and AddActivitys.
    /// </summary>
    private PopsicleList<Msg_SubActivity> activitys_ = new PopsicleList<Msg_SubActivity>();
    public const int activitysFieldNumber = 3;

    public IList<Msg_SubActivity> activitysList
    {
        get { return Lists.AsReadOnly(activitys_); }
    }

    public int activitysCount
    {
        get { return activitys_.Count; }
    }

    public Msg_SubActivity GetActivitys(int index)
    {
        return activitys_[index];
    }

    /// <summary>
    /// Appends to the end and keeps duplicates; list order is the order in which children are
    /// written and read back.
    /// </summary>
    public void AddActivitys(Msg_SubActivity value)
    {
        activitys_.Add(value);
    }

    private PopsicleList<Msg_LimitGood> goods_ = new PopsicleList<Msg_LimitGood>();
    public const int goodsFieldNumber = 4;

    public IList<Msg_LimitGood> goodsList
    {
        get { return Lists.AsReadOnly(goods_); }
    }

    public int goodsCount
    {
        get { return goods_.Count; }
    }

    public Msg_LimitGood GetGoods(int index)
    {
        return goods_[index];
    }

    public void AddGoods(Msg_LimitGood value)
    {
        goods_.Add(value);
    }

    /// <summary>
    /// -1 means no cached size; the first result of SerializedSize, including the children's sizes
    /// at that moment, is returned on later calls.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize()
    {
            int num = this.memoizedSerializedSize;
            if (num != -1)
            {
                return num;
            }
            num = 0;
            if (this.HasDay)
            {
                num += CodedOutputStream.ComputeInt32Size(1, this.Day);
            }
            if (this.HasRewardCondition)
            {
                num += CodedOutputStream.ComputeInt32Size(2, this.RewardCondition);
            }
            foreach (Msg_SubActivity current in this.activitysList)
            {
                int serializedSize = current.SerializedSize();
                // Each child costs its tag byte, a varint holding its length and the child's
                // bytes: a 5-byte activity adds 1 + 1 + 5 = 7, and one of 200 bytes adds 1 + 2 +
                // 200 = 203.
                num += CodedOutputStream.ComputeTagSize(3) + CodedOutputStream.ComputeRawVarint32Size((uint)serializedSize) + serializedSize;
            }
            foreach (Msg_LimitGood current2 in this.goodsList)
            {
                int serializedSize = current2.SerializedSize();
                num += CodedOutputStream.ComputeTagSize(4) + CodedOutputStream.ComputeRawVarint32Size((uint)serializedSize) + serializedSize;
            }
            this.memoizedSerializedSize = num;
            return num;
    }

    public override void WriteTo(CodedOutputStream output)
    {
        int num = this.SerializedSize();
        if (this.HasDay)
        {
            output.WriteInt32(1, this.Day);
        }
        if (this.HasRewardCondition)
        {
            output.WriteInt32(2, this.RewardCondition);
        }
        foreach (Msg_SubActivity current in this.activitysList)
        {
            // The length prefix must equal the number of bytes the child then writes, so the
            // child's SerializedSize and WriteTo have to agree.
            output.WriteTag(3, WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint)current.SerializedSize());
            current.WriteTo(output);
        }
        foreach (Msg_LimitGood current2 in this.goodsList)
        {
            output.WriteTag(4, WireFormat.WireType.LengthDelimited);
            output.WriteRawVarint32((uint)current2.SerializedSize());
            current2.WriteTo(output);
        }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
        // Values go into the caller's object; list entries are appended to what it already holds,
        // so merging into a non-empty instance grows the lists.
        Msg_SevenActInfo msg_package = (Msg_SevenActInfo)_base;
        while (true)
        {
            uint num = input.ReadTag();
            switch (num)
            {
                case 0u:
                    return msg_package;
                case 8u:
                    msg_package.Day = input.ReadInt32();
                    break;
                case 16u:
                    msg_package.RewardCondition = input.ReadInt32();
                    break;
                // Tag 26 is (3 << 3) | 2, field 3 as a length-delimited block, and 34 is field 4
                // encoded the same way.
                case 26u:
                {
                    // Each entry gets a new child, which ReadMessage fills from the
                    // length-prefixed block before it is appended.
                    Msg_SubActivity iMsgLite2 = new Msg_SubActivity();
                    input.ReadMessage(iMsgLite2);
                    msg_package.AddActivitys(iMsgLite2);
                    break;
                }
                case 34u:
                {
                    Msg_LimitGood iMsgLite = new Msg_LimitGood();
                    input.ReadMessage(iMsgLite);
                    msg_package.AddGoods(iMsgLite);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Stops at the first child that reports false; when both lists are empty it returns true.
    /// </summary>
    public override bool IsInitialized()
    {
        using (IEnumerator<Msg_SubActivity> enumerator = this.activitysList.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                Msg_SubActivity current = enumerator.Current;
                if (!current.IsInitialized())
                {
                    bool result = false;
                    return result;
                }
            }
        }
        using (IEnumerator<Msg_LimitGood> enumerator2 = this.goodsList.GetEnumerator())
        {
            while (enumerator2.MoveNext())
            {
                Msg_LimitGood current2 = enumerator2.Current;
                if (!current2.IsInitialized())
                {
                    bool result = false;
                    return result;
                }
            }
        }
        return true;
    }
}
}
