/*
 * Caches ranking data for the ranking screens in one eagerly created instance: the table rows from
 * construction, and per ranking type the latest entry list and like-flag list from server replies.
 * GetRandList sends the request, and the network handler passes the reply to setRandList, which
 * stores it and asks the open ranking panel to refresh that type. Like replies go through
 * RefreshTopThree, which clears one flag. Panels read dicRandList, canLikeList and likeCount
 * directly, so those hold data only after a reply has been stored; Reset empties both per-type
 * maps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;
using SHJXCORE;

public class RandListDataModle
{
    //榜单表格数据
    public List<RandList> RandTblList = new List<RandList>();
    /// <summary>
    /// Keyed by the ranking type number from the server reply; each reply replaces the whole list
    /// for its type.
    /// </summary>
    public Dictionary<int, IList<Msg_StandData>> dicRandList= new Dictionary<int, IList<Msg_StandData>>();
    /// <summary>
    /// One flag per ranked position for each ranking type; a nonzero value lets the sub panel
    /// enable that position's like button.
    /// </summary>
    public Dictionary<int, List<int>> canLikeList = new Dictionary<int, List<int>>();
    /// <summary>
    /// A single shared count, overwritten by every list reply and every like reply whatever their
    /// type.
    /// </summary>
    public int likeCount;

    public Color[] colorList = new Color[3] { new Color(1f, 0.6f, 0.01f), new Color(1f, 0.96f, 0.00f), new Color(1f,0.216f,0.882f)};

    /// <summary>
    /// Copies every non-null row of the ranking table and orders the rows by uiSort ascending; the
    /// ranking panel builds its tabs in this order.
    /// </summary>
    private RandListDataModle()
    {
        foreach (KeyValuePair<int, RandList> pv in RandList.m_dicValues)
        {
            RandList tbl = pv.Value;
            if (tbl != null)
            {
                RandTblList.Add(tbl);
            }
        }
        RandTblList.Sort((a,b) => {
            return a.uiSort.CompareTo(b.uiSort);});
    }

    private static RandListDataModle _instance = new RandListDataModle();

    public static RandListDataModle Instance
    {
        get { return RandListDataModle._instance; }
    }

    public void setRandList(GCStandListRet ret)
    {
        if (ret == null)
        {
            return;
        }
     
        if (!dicRandList.ContainsKey(ret.StandType))
        {
            dicRandList.Add(ret.StandType, ret.infosList);
        }
        else
        {
            dicRandList[ret.StandType] = ret.infosList;
        }
        
        // The like list is merged rather than replaced: positions present in the reply are
        // overwritten, extra ones are appended, and trailing stored entries stay, so stored
        // [1,1,0] and reply [0,1] give [0,1,0].
        if (!canLikeList.ContainsKey(ret.StandType))
        {
            List<int> tlist = new List<int>();
            for (int i = 0; i < ret.canLikeList.Count; i++)
            {
                tlist.Add(ret.canLikeList[i]);
            }
            canLikeList.Add(ret.StandType, tlist);
        }
        else 
        {
            IList<int> tlist = canLikeList[ret.StandType];
            for (int i = 0; i < ret.canLikeList.Count; i++)
            {
                if (i >= tlist.Count)
                {
                    tlist.Add(ret.canLikeList[i]);
                }
                else 
                {
                    tlist[i] = ret.canLikeList[i];
                }
            }
            canLikeList[ret.StandType] = (List<int>)tlist;

        }
        likeCount = ret.LikeCount;
        // Runs after both maps are updated, so the panel redraws from the new data.
        RefreshUI(ret.StandType);
    }

    //至少一个
    public bool haveStandLike() 
    {
        bool have = false;
        if (canLikeList.ContainsKey((int)StandType.STAND_POWER))
        {
            List<int> likeList = canLikeList[(int)StandType.STAND_POWER];
            if (likeList != null)
            { 
                for (int i = 0 ; i < likeList.Count;i++)
                { 
                    if (likeList[i] == (int)StandType.STAND_POWER)
                    {
                        have = true;
                        break;
                    }
                }
            }
        }
        return have;
    }

    public void Reset() 
    { 
        // likeCount and the table rows are left as they are.
        dicRandList.Clear();
        canLikeList.Clear();
    }

    //刷新榜单
    public void RefreshUI(int standType)
    {
        // Only a currently loaded panel is refreshed; with no panel nothing is redrawn.
        RandListPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel) as RandListPanel;
        if (panel != null)
        {
            panel.RefreshCurIndex(standType);
        }
    }

    //点赞后刷新
    public void RefreshTopThree(GCStandLikeRet ret)
    {
        if (ret != null && canLikeList.ContainsKey(ret.StandType))
        {
            // Rank is 1-based, so a like on rank 2 clears index 1 of that ranking's stored flags.
            canLikeList[ret.StandType][ret.Rank-1] = 0;
        }
        likeCount = ret.LikeCount;

        RandListPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel) as RandListPanel;
        if (panel != null)
        {
            panel.RefreshTopThree(ret.StandType);
        }
    }

    /// <summary>
    /// 点击获取一个榜单列表
    /// </summary>
    /// <param name="type"></param>
    public void GetRandList(int type)
    {
        // The reply arrives as GCStandListRet and reaches setRandList through the network handler.
        CGStandList tcg = new CGStandList();
        tcg.StandType = type;
        NetManager.Instance.SendToGameServer(tcg);
    }

    /// <summary>
    /// 榜单
    /// </summary>
    public enum StandType
    {
        STAND_POWER = 1,    //战力
        STAND_GANG = 2,     //帮会
        STAND_LEVEL = 3,    //等级
        STAND_SMZT = 4,     //演武之巅
        STAND_GEM = 5,      //宝石
        STAND_FABAO = 6,    //法宝
        STAND_SOUL = 7,     //元神
        STAND_RIDE = 8,     //坐骑
        STAND_CHARM = 9,    //魅力
        STAND_ACHIEVEMENT = 10,    //成就榜
        STAND_ANSWER = 11, //进士答案
        STAND_GANGHONOR = 12, //帮会声望
    }
}
