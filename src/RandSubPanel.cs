/*
 * Shows one ranking type inside the ranking window: a top-three block, a paged list of 20 rows,
 * and the player's own value, rank and like count. InitSubPanel stores the type and binds child
 * objects. setTbl then stores the table row, SetInfo loads the row prefab and picks the title, and
 * UpdateInfo fills everything from RandListDataModle, so these calls must come in that order
 * before data is shown. Gang rankings (ids 2 and 12) compare entries against the player's gang id,
 * and their like buttons are hidden by setTbl and skipped by the refresh methods. curPage and
 * sumPage drive Refresh, which the arrow buttons also call.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using selnero.message;

public class RandSubPanel : PanelBase
{
    //领域点击时的提示信息
    private const string mTiltleLvl = "Other/RandExtroInfoLvl";

    //战力，帮派等信息
    private const string mTiltleNormal = "Other/RandExtroInfoNormal";
    private const string mTiltleGang = "Other/RandExtroInfoGang";
    //演武之巅 
    private const string mTiltleArena = "Other/RandExtroInfoArena";
    private const string mMainInfo = "Main";

    //战力的前三名
    private const string mTopThreeNormal = "TopThree/Normal";
    //帮会的前三名
    private const string mTopThreeGang = "TopThree/Gang";

    //仅有一个个item的父物体
    private const string mList = "ScrollPanel/List";
    //展示自己信息的界面
    private const string mMyInfo = "MyInfo";
    //他的文本标签
    private const string mleftText = "MyInfo/MainText";

    //他的文本内容
    private const string mRightText = "MyInfo/RankText";

    //贴出的自己提示
    private const string mMainTip = "Other/RandExtroInfo/Main";
    //帮派的信息
    private const string mGangTip = "Other/RandExtroInfoNormal/Gang";
    //总战力
    private const string mTotalFightTip = "Other/RandExtroInfoNormal/TotalFight";
    //周数

    private const string mExtWeek = "Other/RandExtroInfoNormal/ExtWeek";
    //主信息的左小标题
    private const string mMyInfoLeft = "MyInfo/Main";
    //主信息的右小标题

    private const string mMyInfoRight = "MyInfo/Rank";

    private const string mSorry = "MyInfo/Sorry";
    //翻页的左右按钮

    private const string mBtnLeft = "Btns/LRClick/Left";

    private const string mBtnRight = "Btns/LRClick/Right";
    //当前页

    private const string mPageLabel = "Btns/LRClick/Label";

    private const string mLikeAmount = "MyInfo/LikeAmount";

    private const string mLikeAmountText = "MyInfo/LikeAmountText";

    private const string mTip = "Tip";

    //称号标签，因为不同的等级有不同的备注
    private Transform tiltleLvl;
    //称号标签
    private Transform tiltleNormal;
    //帮派专属称号标签
    private Transform tiltleGang;
    //称号标签
    private Transform tiltleArena;
    //临时称号，为了给其他界面用
    private Transform tempTitle;


    //当前页及总页
    private UILabel page;

    //战力前三界面
    private Transform topThreeNormal;
    //帮会前三界面
    private Transform topThreeGang;
    //通用的前三界面transform
    private Transform topThree;
    /// <summary>
    /// Parent of the reusable row items; ReSort and Refresh reposition it.
    /// </summary>
    private UIGrid gridList;
    //我的信息界面
    private Transform myInfo;
    //总战力标签
    private UILabel totalFightLabel;
    //帮派, 王城攻略届时打开
    private UILabel gangLabel;
    //周数
    private UILabel extWeekLabel;
    //主信息左
    private UILabel myInfoLeft;
    //主信息右
    private UILabel myInfoRight;
    //主信息点赞
    private UILabel myInfoLikeAmount;
    /// <summary>
    /// Row prefab that SetInfo loads from the table's subResourcePath and that UpdateInfo
    /// instantiates.
    /// </summary>
    private GameObject prefab;
    //主信息左的文本
    private UILabel leftText;
    //主信息右的文本
    private UILabel RightText;
    //点赞的点赞数量
    private UILabel likeAmountText;
    //如果排名没在前20，则显示此标签
    private UILabel sorry;
    //榜单说明的tips
    private Transform tipTran;

    /// <summary>
    /// 当前选择的榜单类别
    /// </summary>
    private RandList myTbl;
    /// <summary>
    /// 排名前三的列表
    /// </summary>
    private List<RandTopN> RandList = new List<RandTopN>();

    /// <summary>
    /// 当前类型
    /// </summary>
    private int type;
    //当前页的榜单子项
    private List<RankExoItem> randItemList = new List<RankExoItem>();
    /// <summary>
    /// Zero-based index of the page being shown.
    /// </summary>
    private int curPage = 0;
    /// <summary>
    /// Starts at 1 and is recomputed by each UpdateInfo.
    /// </summary>
    private int sumPage = 1;
    /// <summary>
    /// True for the gang ranking (value 2, the same as STAND_GANG) and for the gang honor ranking.
    /// </summary>
    bool IsGangPanel(int id) 
    {
        if (id == 2 || id == (int)RandListDataModle.StandType.STAND_GANGHONOR)
        {
            return true;
        }
        return false;
    }

   /// <summary>
   /// type is stored before base.Init and picks the gang or the normal top-three block, and only
   /// that block is activated. Each child of the block must carry a RandTopN. Child order becomes
   /// rank order, because UpdateInfo gives slot i rank i + 1.
   /// </summary>
   public void InitSubPanel(int type)
   {
       this.type = type;
       base.Init();

       topThreeNormal = AddSubObject<Transform>(mTopThreeNormal);
       topThreeGang = AddSubObject<Transform>(mTopThreeGang);
       //默认无，在SetTbl里面设置会这里面的东西
       topThree = IsGangPanel(type) ? topThreeGang : topThreeNormal;
       NGUITools.SetActive(topThree.gameObject, true);
       for (int i = 0; i < topThree.childCount; i++ )
       {
           Transform item = topThree.GetChild(i);
           RandTopN top = item.GetComponent<RandTopN>();
           top.Init();
           RandList.Add(top);
       }
       gridList = AddSubObject<UIGrid>(mList);
       myInfo = AddSubObject<Transform>(mMyInfo);
       myInfoLeft = AddSubObject<UILabel>(mMyInfoLeft);
       myInfoRight = AddSubObject<UILabel>(mMyInfoRight);
       myInfoLikeAmount = AddSubObject<UILabel>(mLikeAmount);
       leftText = AddSubObject<UILabel>(mleftText);
       RightText = AddSubObject<UILabel>(mRightText);
       likeAmountText = AddSubObject<UILabel>(mLikeAmountText);
       sorry = AddSubObject<UILabel>(mSorry);
       //按照不同的标题设置

       tiltleLvl = AddSubObject<Transform>(mTiltleLvl);
       tiltleNormal = AddSubObject<Transform>(mTiltleNormal);
       tiltleGang = AddSubObject<Transform>(mTiltleGang);
       tiltleArena = AddSubObject<Transform>(mTiltleArena);
       totalFightLabel = AddSubObject<UILabel>(mTotalFightTip);
       gangLabel = AddSubObject<UILabel>(mGangTip);
       extWeekLabel = AddSubObject<UILabel>(mExtWeek);
       //右侧参数

       page = AddSubObject<UILabel>(mPageLabel);
       tipTran = AddSubObject<Transform>(mTip);

       // The tip stays hidden until SetInfo decides the table needs it.
       NGUITools.SetActive(tipTran.gameObject, false);

       //添加按钮事件

       EventDelegate.Add(AddSubObject<UIButton>(mBtnLeft).onClick, pageLeft);
       EventDelegate.Add(AddSubObject<UIButton>(mBtnRight).onClick, pageRight);
   }

    //打开或者关闭
    public void Show(bool active)
    {
        base.Show(active);
    }
    //隐藏或者关闭，disable true代表隐藏
    public void Hide(bool disable)
    {
        base.Hide(disable);
    }
    /// <summary>
    /// 设置当前界面的表
    /// </summary>
    /// <param name="tbl"></param>
    public void setTbl(RandList tbl)
    {
        // Gang tables get their like buttons and like-count labels hidden. Other tables change
        // nothing here; RefreshTopThree and UpdateInfo show their buttons later.
        myTbl = tbl;
        //如果是帮会界面
        if (IsGangPanel(tbl.id))
        {
            for (int i = 0; i < RandList.Count; i++)
            {
                RandList[i].isCanLike(false, false);
            }
            NGUITools.SetActive(myInfoLikeAmount.gameObject, false);
            NGUITools.SetActive(likeAmountText.gameObject, false);
        }
    }
    /// <summary>
    /// 设置基本不怎么变的信息
    /// </summary>
    public void SetInfo() 
    {
        if (myTbl != null)
        {
            myInfoLeft.text = myTbl.myInfo+":";

            // UpdateInfo instantiates rows from this prefab, so SetInfo must run before it.
            prefab = Resources.Load(myTbl.subResourcePath) as GameObject;
            // Gang ids use the gang title, and level and arena each have their own; all other ids
            // share the normal title. The chosen title's Main child label gets the table's
            // mainInfo.
            if (IsGangPanel(myTbl.id))
            {
                tempTitle = tiltleGang;
            }
            else if (myTbl.id == (int)RandListDataModle.StandType.STAND_LEVEL)
            {
                tempTitle = tiltleLvl;
            }
            else if (myTbl.id == (int)RandListDataModle.StandType.STAND_SMZT)
            {
                tempTitle = tiltleArena;
            }
            else 
            {
                tempTitle = tiltleNormal;
            }
            tempTitle.FindChild(mMainInfo).GetComponent<UILabel>().text = myTbl.mainInfo;
            NGUITools.SetActive(tempTitle.gameObject, true);
            //演武之巅显示总战力
            if (totalFightLabel != null)
            {
                // The total power label appears only on the arena ranking; the week and gang
                // labels are hidden for every table.
                NGUITools.SetActive(totalFightLabel.gameObject, (myTbl.id == (int)RandListDataModle.StandType.STAND_SMZT));
            }
            if (extWeekLabel != null)
            {
                NGUITools.SetActive(extWeekLabel.gameObject, false);
            }
            if (gangLabel != null)
            {
                NGUITools.SetActive(gangLabel.gameObject, false);
            }
            if (sorry != null)
            {
                sorry.text = myTbl.NotReach;
            }
            // Only the level, power and charm tables show the tip, and each of them gets its own
            // object name. For other tables the name is left unchanged and the tip stays hidden.
            bool needTip = (myTbl.id == (int)RandListDataModle.StandType.STAND_LEVEL || 
                            myTbl.id == (int)RandListDataModle.StandType.STAND_POWER ||
                            myTbl.id == (int)RandListDataModle.StandType.STAND_CHARM);
            NGUITools.SetActive(tipTran.gameObject, needTip);
            if (myTbl.id == (int)RandListDataModle.StandType.STAND_LEVEL)
            {
                tipTran.gameObject.name = "9967";
            }
            else if (myTbl.id == (int)RandListDataModle.StandType.STAND_POWER)
            {
                tipTran.gameObject.name = "9966";
            }
            else if (myTbl.id == (int)RandListDataModle.StandType.STAND_CHARM)
            {
                tipTran.gameObject.name = "9968";
            }


        }
      
    }

    public void RefreshTopThree()
    {
        // With no stored flags for this type the like buttons are left alone. The loop stops at
        // the shorter of the slots and the flags, so three slots and two flags update only the
        // first two.
        if (RandListDataModle.Instance.canLikeList.ContainsKey(type))
        {
            IList<int> likeList = RandListDataModle.Instance.canLikeList[type];
            for (int i = 0; i < RandList.Count; i++)
            {
                if (i >= likeList.Count)
                {
                    break;
                }
                if (!IsGangPanel(type))
                {
                    // The button is shown and becomes clickable only when the flag is nonzero.
                    RandList[i].isCanLike(true, likeList[i] == 0 ? false : true);
                }
            }
        }
        // The like count label is refreshed even when no flags are stored.
        RefreshLikeAmount();
    }

    /// <summary>
    /// 刷新UIGrid
    /// </summary>
    public void ReSort() 
    {
        gridList.repositionNow = true;
        gridList.Reposition();
        
    }
    /// <summary>
    /// 更新信息
    /// </summary>
    public void UpdateInfo() 
    {
        // Does nothing until a list reply for this type is stored. The list is read by myTbl.id
        // and the flags by type, so both must refer to the same ranking, and flags must be stored
        // for it.
        if (RandListDataModle.Instance.dicRandList.ContainsKey(type))
        {
            IList<Msg_StandData> alteList = RandListDataModle.Instance.dicRandList[myTbl.id];
            IList<int> likeList = RandListDataModle.Instance.canLikeList[type];
            for (int i = 0; i < topThree.childCount; i++)
            {
                // Slots past the end of the list hide their rank and like button; with two
                // entries, the third slot is hidden.
                if (i >= alteList.Count)
                {
                    RandList[i].ShowRank(false);
                    RandList[i].isCanLike(false,true);
                    continue;
                }
                RandList[i].SetInfo(alteList[i] ,i + 1,type);
                RandList[i].ShowRank(true);
                if (!IsGangPanel(type))
                {
                    RandList[i].isCanLike(true, likeList[i] == 0 ? false : true);
                }

            }

            //除去前三的为20个
            for (int i = randItemList.Count; i < 20; i++)
            {
                GameObject newItem = NGUITools.AddChild(gridList.gameObject, prefab);
                if (newItem != null)
                {
                    RankExoItem sItem = newItem.GetComponent<RankExoItem>();
                    sItem.SelfInit(myTbl.id);
                    randItemList.Add(sItem);
                }
            }
            //计算出总页数
            sumPage = Mathf.CeilToInt(((float)alteList.Count/ 20f));
            //是否在榜单中找到自己
            bool loop = false;
            // Gang rankings match on the player's gang id and others on the player's guid; the
            // first match supplies the value and the 1-based rank.
            long selfGuid = IsGangPanel(type) ? PersonControl.Instance.gangId : PersonControl.Instance.guid;
            //遍历列表，找出第一个有和这个Id匹配的内容，
            for (int i = 0; i < alteList.Count; i++)
            {
                Msg_StandData data = alteList[i];
                if (data.Guid == selfGuid)
                {
                    loop = true;
                    leftText.text = data.Value + "";
                    RightText.text = (i + 1 ) + "";
                    break;
                }
            }
            // When the player is not found, the value and rank labels are cleared and hidden and
            // the table's NotReach text is shown instead.
            if (!loop)
            {
                RightText.text = string.Empty;
                NGUITools.SetActive(myInfoLeft.gameObject,false);
                leftText.text = string.Empty;
                NGUITools.SetActive(myInfoRight.gameObject, false);
                NGUITools.SetActive(sorry.gameObject, true);
            }
            else 
            {
                NGUITools.SetActive(myInfoLeft.gameObject, true);
                NGUITools.SetActive(myInfoRight.gameObject, true);
                NGUITools.SetActive(sorry.gameObject, false);
            }
            RefreshLikeAmount();
            // Redraws the page kept in curPage from earlier calls.
            Refresh();
        }

    }

    public void RefreshLikeAmount()
    {
        // The label is likeCount followed by a text from the config dictionary.
        likeAmountText.text = RandListDataModle.Instance.likeCount + Config.GetDictionary(3124)._CN;
    }

    private void Refresh() 
    {
        // Needs a stored list for myTbl.id and 20 row items, since index runs from 0 to 19 into
        // randItemList.
        IList<Msg_StandData> alteList = RandListDataModle.Instance.dicRandList[myTbl.id];

        int index = 0;

        // Page p covers list indices p*20 to p*20+19, shown as ranks i + 1, so page 1 shows ranks
        // 21 to 40.
        for (int i = curPage * 20 ; i < (curPage+1)*20  ; i++)
        {
            if (i < alteList.Count)
            {
                Msg_StandData data = alteList[i];
                RankExoItem item = randItemList[index];
                NGUITools.SetActive(item.gameObject,true);
                if (item != null)
                {
                    item.UpdateInfo(i + 1, data);
                }
                long selfGuid = 0;
                if (IsGangPanel(type))
                {
                    selfGuid = PersonControl.Instance.gangId;
                }
                else 
                {
                    selfGuid = PersonControl.Instance.guid;
                }

                // Marks the player's own row using the same gang id or guid rule as UpdateInfo.
                if (data.Guid == selfGuid)
                {
                    item.IsMe(true);
                }
                else
                {
                    item.IsMe(false);
                }
            }
            else 
            {
                // Slots beyond the end of the list get null data and are hidden.
                RankExoItem item = randItemList[index];
                item.UpdateInfo(i + 1, null);
                NGUITools.SetActive(item.gameObject,false);
            }
            index++;
        }
        // An empty list still shows 1/1 rather than 1/0.
        if (alteList == null || alteList.Count == 0)
        {
            this.page.text = "1/1";
        }
        else 
        {
            // curPage 1 with 3 pages shows "2/3".
            this.page.text = (curPage+1) + "/" + sumPage;
        }
       
        gridList.repositionNow = true;
        gridList.Reposition();
    }
    //左移
    void pageLeft() 
    {
        // Paging reads only the stored list, so no request is sent; page 0 is the lower bound.
        if (curPage > 0)
        {
            curPage --;
            Refresh();
        }
    }
    //右移
    void pageRight() 
    {
        // The upper bound is sumPage - 1, so with 3 pages curPage stays between 0 and 2.
        if (curPage < sumPage - 1)
        {
            curPage++;
            Refresh();
        }
    }  
}
