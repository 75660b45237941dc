/*
 * FabaoSkillItem draws one fabao skill row and sends activate or level-up requests, while
 * FabaoSkillPanel_New creates one row per skill slot from a prefab and refreshes them. A slot
 * index i ties three things together: HeroSkillManager.FabaoSkillInitArray[i] gives the initial
 * skill id, PersonControl.Instance.fabaoSkillIDArray[i] gives the skill held on the server (a
 * value above 0 means learned), and the same index goes into CGActiveOrLevelUpFabaoSkill. Each row
 * shows one of three states: learned and at max level (next below 0), learned with a further
 * level, or not learned. The static OnSkillLevelUpHandle shows a tip for a new skill id and, if
 * the fabao panel is shown, re-renders every row.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;

/// <summary>
/// Component on each instantiated skill prefab. InitItemInfo must run first, because it registers
/// the widgets with AddSubObject that RefreshItemInfo and the tween callbacks later fetch with
/// FindSubObject, and it stores the slot index.
/// </summary>
public class FabaoSkillItem : PanelBase
{
    #region 组件名称
    private const string mName = "BaseInfo/Name";
    private const string mLevel = "BaseInfo/Level";
    private const string mSkillIcon = "BaseInfo/Icon";
    private const string mSkillInfo = "BaseInfo/Info";
    private const string mSkillNeededFabaoLevel = "BaseInfo/Needed/FabaoLevel";
    private const string mSkillNeededCoin = "BaseInfo/Needed/Coin";
    private const string mSkillNeededItemNum = "BaseInfo/Needed/Item";
    private const string mSkillNeededItemName = "BaseInfo/Needed/Item/Item";
    private const string mSkillHasItem = "BaseInfo/Needed/Item/Has";
    private const string mSkillRaiseBtn = "BaseInfo/RaiseBtn";
    private const string mSkillRaiseBtnLabel = "BaseInfo/RaiseBtn/Label";
    private const string mSkillFullLv = "BaseInfo/FullLv";
    #endregion
    #region 关联组件
    private const string mTweenRoot = "Tween";
    private const string mContent = "Tween/Content";
    private const string mCdLabel = "Tween/Content/CDLabel";
    private const string mMpLabel = "Tween/Content/MPLabel";
    private const string mCurDesc = "Tween/Content/CurDesc";
    private const string mNextDesc = "Tween/Content/NextDesc";
    #endregion

    /// <summary>
    /// Slot position into FabaoSkillInitArray and fabaoSkillIDArray, and the value sent to the
    /// server on raise.
    /// </summary>
    int index;
    UIToggle toggleBtn;

    public FabaoSkillItem()
    {
    }

    /// <summary>
    /// skillId is the slot's initial skill and serverSkillId the learned one (0 or less when none).
    /// The panel calls this once per row, and each call adds another click listener to the raise
    /// button.
    /// </summary>
    public void InitItemInfo(int skillId, int serverSkillId, int index)
    {
        this.index = index;

        UILabel nameLabel = AddSubObject<UILabel>(mName);
        UILabel levelLabel = AddSubObject<UILabel>(mLevel);
        UISprite iconSprite = AddSubObject<UISprite>(mSkillIcon);
        UILabel descLable = AddSubObject<UILabel>(mSkillInfo);
        UILabel neededPlayerLevel = AddSubObject<UILabel>(mSkillNeededFabaoLevel);
        UILabel neededCoin = AddSubObject<UILabel>(mSkillNeededCoin);
        UILabel neededItemNum = AddSubObject<UILabel>(mSkillNeededItemNum);
        UILabel neededItemName = AddSubObject<UILabel>(mSkillNeededItemName);
        UILabel haveItemNum = AddSubObject<UILabel>(mSkillHasItem);
        UIImageButton levelupBtn = AddSubObject<UIImageButton>(mSkillRaiseBtn);
        UIEventListener.Get(levelupBtn.gameObject).onClick += OnClickRaiseBtn;
        UILabel levelupBtnLabel = AddSubObject<UILabel>(mSkillRaiseBtnLabel);
        Transform fullLevelFlag = AddSubObject<Transform>(mSkillFullLv);
        Transform flagTween = AddSubObject<Transform>(mTweenRoot);
        Transform content = AddSubObject<Transform>(mContent);
        UILabel cd = AddSubObject<UILabel>(mCdLabel);

        UILabel mp = AddSubObject<UILabel>(mMpLabel);
        UILabel skillDesc = AddSubObject<UILabel>(mCurDesc);
        UILabel nextSkillDesc = AddSubObject<UILabel>(mNextDesc);

        // The toggle sits on the row's own object. Its onChange is hooked to OnCurItemClick, whose
        // body is empty.
        toggleBtn = GetComponent<UIToggle>();
        EventDelegate.Add(toggleBtn.onChange, OnCurItemClick);

        if (serverSkillId > 0)//服务器有技能
        {
            FabaoSkill fbSkill = Config.GetFabaoSkill(serverSkillId);
            SkillBase skillBase = Config.GetSkillBase(fbSkill.skillBaseID);

            // A next value below 0 marks max level. The raise button and the coin and item costs
            // are hidden and the full-level flag is shown. Both the requirement label and the
            // next-level description show dictionary text 6801, prefixed with the #Green# and
            // #Red# tags respectively.
            if (fbSkill.next < 0)//满级了
            {
                NGUITools.SetActive(levelupBtn.gameObject, false);
                NGUITools.SetActive(fullLevelFlag.gameObject, true);

                nameLabel.text = skillBase.skillName;
                // The level number shown is the first element of skillLevel.
                levelLabel.text = skillBase.skillLevel[0].ToString();
                iconSprite.spriteName = skillBase.icon;
                descLable.text = skillBase.detailInfo;

                NGUITools.SetActive(neededCoin.gameObject, false);
                NGUITools.SetActive(neededItemNum.gameObject, false);

                levelupBtn.isEnabled = false;
                neededPlayerLevel.text = "#Green#" + Config.GetDictionary(6801)._CN;

                // CD is divided by 1000 for display, so a value of 1500 shows as "1.5".
                cd.text = (skillBase.CD / 1000f).ToString();
                mp.text = skillBase.combatPower.ToString();
                skillDesc.text = skillBase.description;
                nextSkillDesc.text = "#Red#" + Config.GetDictionary(6801)._CN;
            }
            else
            {
                NGUITools.SetActive(levelupBtn.gameObject, true);
                NGUITools.SetActive(fullLevelFlag.gameObject, false);

                // The requirements shown (open level, money and item) come from the next level's
                // row, not the current one.
                FabaoSkill fbNextSkill = Config.GetFabaoSkill(fbSkill.next);
                SkillBase nextSkillBase = Config.GetSkillBase(fbNextSkill.skillBaseID);

                nameLabel.text = skillBase.skillName;
                levelLabel.text = skillBase.skillLevel[0].ToString();
                iconSprite.spriteName = skillBase.icon;
                descLable.text = skillBase.detailInfo;

                NGUITools.SetActive(neededPlayerLevel.gameObject, true);
                
                NGUITools.SetActive(neededCoin.gameObject, true);

                neededPlayerLevel.text = string.Format(Config.GetDictionary(301422)._CN, fbNextSkill.skillOpenLevel);
                neededCoin.text = fbNextSkill.needMoneyNum.ToString();

                NGUITools.SetActive(neededItemNum.gameObject, true);
                // needItemNum is a pair: index 0 is the item table id and index 1 is the count
                // needed.
                int itemTblId = fbNextSkill.needItemNum[0];
                int needNum = fbNextSkill.needItemNum[1];

                Item itm = Config.GetItem(itemTblId);
                neededItemNum.text = needNum.ToString();
                neededItemName.text = itm.name;

                // The owned count is only displayed. The button stays enabled whatever the count,
                // and the real checks happen in IsAbleToLevelUp when it is clicked.
                int itemCount = ItemHelper.GetItemCount(itemTblId, true);
                haveItemNum.text = itemCount.ToString();

                levelupBtn.isEnabled = true;
                levelupBtnLabel.text = Config.GetDictionary(1177)._CN;

                cd.text = (skillBase.CD / 1000f).ToString();
                mp.text = skillBase.combatPower.ToString();
                skillDesc.text = skillBase.description;
                nextSkillDesc.text = nextSkillBase.description;
            }
        }
        else//服务器没有技能
        {
            NGUITools.SetActive(levelupBtn.gameObject, true);
            NGUITools.SetActive(fullLevelFlag.gameObject, false);

            // When the skill is not learned, the initial skill's own row supplies the activation
            // cost. The level label and the current description show dictionary text 301423 in
            // red, and the next description shows what the initial skill does.
            FabaoSkill fbInitSkill = Config.GetFabaoSkill(skillId);
            SkillBase baseInitSkill = Config.GetSkillBase(fbInitSkill.skillBaseID);

            nameLabel.text = baseInitSkill.skillName;
            levelLabel.text = "#Red#" + Config.GetDictionary(301423)._CN;
            iconSprite.spriteName = baseInitSkill.icon;
            descLable.text = baseInitSkill.detailInfo;
            
            NGUITools.SetActive(neededPlayerLevel.gameObject, true);
            neededPlayerLevel.text = string.Format(Config.GetDictionary(301422)._CN, fbInitSkill.skillOpenLevel);
            levelupBtnLabel.text = Config.GetDictionary(301424)._CN;

            FabaoBase baseFabao = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);
            // Activation is possible when the fabao config is found and its level reaches
            // skillOpenLevel. For example, open level 10 with fabao level 9 disables the button
            // and hides both costs.
            if (baseFabao != null && fbInitSkill.skillOpenLevel <= baseFabao.fabaoLevel)   //可以激活
            {
                levelupBtn.isEnabled = true;
                NGUITools.SetActive(neededCoin.gameObject, true);
                neededCoin.text = fbInitSkill.needMoneyNum.ToString();

                NGUITools.SetActive(neededItemNum.gameObject, true);
                int itemTblId = fbInitSkill.needItemNum[0];
                int needNum = fbInitSkill.needItemNum[1];

                Item itm = Config.GetItem(itemTblId);
                neededItemNum.text = needNum.ToString();
                neededItemName.text = itm.name;

                int itemCount = ItemHelper.GetItemCount(itemTblId, true);
                haveItemNum.text = itemCount.ToString();
            }
            else
            {
                levelupBtn.isEnabled = false;
                NGUITools.SetActive(neededCoin.gameObject, false);
                NGUITools.SetActive(neededItemNum.gameObject, false);
            }

            cd.text = (baseInitSkill.CD / 1000f).ToString();
            mp.text = baseInitSkill.combatPower.ToString();
            skillDesc.text = "#Red#" + Config.GetDictionary(301423)._CN;
            nextSkillDesc.text = baseInitSkill.description;
        }        
    }

    /// <summary>
    /// Redraws the same three states from widgets registered by InitItemInfo. It differs from
    /// InitItemInfo in three ways: it takes the initial skill from FabaoSkillInitArray[index]
    /// instead of a parameter, the max-level next description uses #Green#, and the next-level
    /// requirement label is formatted with dictionary text 301419 instead of 301422.
    /// </summary>
    public void RefreshItemInfo(int serverSkillId)
    {
        UILabel nameLabel = FindSubObject<UILabel>(mName);
        UILabel levelLabel = FindSubObject<UILabel>(mLevel);
        UISprite iconSprite = FindSubObject<UISprite>(mSkillIcon);
        UILabel descLable = FindSubObject<UILabel>(mSkillInfo);
        UILabel neededPlayerLevel = FindSubObject<UILabel>(mSkillNeededFabaoLevel);
        UILabel neededCoin = FindSubObject<UILabel>(mSkillNeededCoin);
        UILabel neededItemNum = FindSubObject<UILabel>(mSkillNeededItemNum);
        UILabel neededItemName = FindSubObject<UILabel>(mSkillNeededItemName);
        UILabel haveItemNum = FindSubObject<UILabel>(mSkillHasItem);
        UIImageButton levelupBtn = FindSubObject<UIImageButton>(mSkillRaiseBtn);
        UILabel levelupBtnLabel = FindSubObject<UILabel>(mSkillRaiseBtnLabel);
        Transform fullLevelFlag = FindSubObject<Transform>(mSkillFullLv);
        Transform flagTween = FindSubObject<Transform>(mTweenRoot);
        Transform content = FindSubObject<Transform>(mContent);
        UILabel cd = FindSubObject<UILabel>(mCdLabel);

        UILabel mp = FindSubObject<UILabel>(mMpLabel);
        UILabel skillDesc = FindSubObject<UILabel>(mCurDesc);
        UILabel nextSkillDesc = FindSubObject<UILabel>(mNextDesc);

        if (serverSkillId > 0)//服务器有技能
        {
            FabaoSkill fbSkill = Config.GetFabaoSkill(serverSkillId);
            SkillBase skillBase = Config.GetSkillBase(fbSkill.skillBaseID);

            if (fbSkill.next < 0)//满级了
            {
                NGUITools.SetActive(levelupBtn.gameObject, false);
                NGUITools.SetActive(fullLevelFlag.gameObject, true);

                nameLabel.text = skillBase.skillName;
                levelLabel.text = skillBase.skillLevel[0].ToString();
                iconSprite.spriteName = skillBase.icon;
                descLable.text = skillBase.detailInfo;

                NGUITools.SetActive(neededCoin.gameObject, false);
                NGUITools.SetActive(neededItemNum.gameObject, false);

                levelupBtn.isEnabled = false;
                neededPlayerLevel.text = "#Green#" + Config.GetDictionary(6801)._CN;

                cd.text = (skillBase.CD / 1000f).ToString();
                mp.text = skillBase.combatPower.ToString();
                skillDesc.text = skillBase.description;
                nextSkillDesc.text = "#Green#" + Config.GetDictionary(6801)._CN;
            }
            else
            {
                NGUITools.SetActive(levelupBtn.gameObject, true);
                NGUITools.SetActive(fullLevelFlag.gameObject, false);

                FabaoSkill fbNextSkill = Config.GetFabaoSkill(fbSkill.next);
                SkillBase nextSkillBase = Config.GetSkillBase(fbNextSkill.skillBaseID);

                nameLabel.text = skillBase.skillName;
                levelLabel.text = skillBase.skillLevel[0].ToString();
                iconSprite.spriteName = skillBase.icon;
                descLable.text = skillBase.detailInfo;

                NGUITools.SetActive(neededPlayerLevel.gameObject, true);
                NGUITools.SetActive(neededCoin.gameObject, true);
                neededPlayerLevel.text = string.Format(Config.GetDictionary(301419)._CN, fbNextSkill.skillOpenLevel);
                neededCoin.text = fbNextSkill.needMoneyNum.ToString();

                NGUITools.SetActive(neededItemNum.gameObject, true);
                int itemTblId = fbNextSkill.needItemNum[0];
                int needNum = fbNextSkill.needItemNum[1];

                Item itm = Config.GetItem(itemTblId);
                neededItemNum.text = needNum.ToString();
                neededItemName.text = itm.name;

                int itemCount = ItemHelper.GetItemCount(itemTblId, true);
                haveItemNum.text = itemCount.ToString();

                levelupBtn.isEnabled = true;
                levelupBtnLabel.text = Config.GetDictionary(1177)._CN;

                cd.text = (skillBase.CD / 1000f).ToString();
                mp.text = skillBase.combatPower.ToString();
                skillDesc.text = skillBase.description;
                nextSkillDesc.text = nextSkillBase.description;
            }
        }
        else//服务器没有技能
        {
            NGUITools.SetActive(levelupBtn.gameObject, true);
            NGUITools.SetActive(fullLevelFlag.gameObject, false);

            // Uses the index stored by InitItemInfo, so this call depends on that one having run.
            int initSkillId = HeroSkillManager.FabaoSkillInitArray[index];
            FabaoSkill fbInitSkill = Config.GetFabaoSkill(initSkillId);
            SkillBase baseInitSkill = Config.GetSkillBase(fbInitSkill.skillBaseID);

            nameLabel.text = baseInitSkill.skillName;
            levelLabel.text = "#Red#" + Config.GetDictionary(301423)._CN;
            iconSprite.spriteName = baseInitSkill.icon;
            descLable.text = baseInitSkill.detailInfo;            

            NGUITools.SetActive(neededPlayerLevel.gameObject, true);
            neededPlayerLevel.text = string.Format(Config.GetDictionary(301422)._CN, fbInitSkill.skillOpenLevel);
            levelupBtnLabel.text = Config.GetDictionary(301424)._CN;

            FabaoBase baseFabao = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);
            if (baseFabao != null && fbInitSkill.skillOpenLevel <= baseFabao.fabaoLevel)   //可以激活
            {
                levelupBtn.isEnabled = true;        
                NGUITools.SetActive(neededCoin.gameObject, true);
                neededCoin.text = fbInitSkill.needMoneyNum.ToString();
        
                NGUITools.SetActive(neededItemNum.gameObject, true);
                int itemTblId = fbInitSkill.needItemNum[0];
                int needNum = fbInitSkill.needItemNum[1];

                Item itm = Config.GetItem(itemTblId);
                neededItemNum.text = needNum.ToString();
                neededItemName.text = itm.name;

                int itemCount = ItemHelper.GetItemCount(itemTblId, true);
                haveItemNum.text = itemCount.ToString();
            }
            else
            {
                levelupBtn.isEnabled = false;
                NGUITools.SetActive(neededCoin.gameObject, false);
                NGUITools.SetActive(neededItemNum.gameObject, false);
            }

            cd.text = (baseInitSkill.CD / 1000f).ToString();
            mp.text = baseInitSkill.combatPower.ToString();
            skillDesc.text = "#Red#" + Config.GetDictionary(301423)._CN;
            nextSkillDesc.text = baseInitSkill.description;
        }
    }
    
    //是否选中
    public void SetToggleState(bool clicked)
    {
        // Does nothing until InitItemInfo has fetched the toggle.
        if(null != toggleBtn)
        {
            toggleBtn.value = clicked;
        }
    }

    //当选中时触发，切换选中状态时两个item都会触发
    void OnCurItemClick()
    {
    }

    public void OnTweenFinishForward()
    {
        // Shows the detail content, while OnTweenFinishBackward hides it. Both look up the node
        // registered in InitItemInfo.
        Transform content = FindSubObject<Transform>(mContent);
        content.gameObject.SetActive(true);
    }

    public void OnTweenFinishBackward()
    {
        Transform content = FindSubObject<Transform>(mContent);
        content.gameObject.SetActive(false);
    }

    #region 升级技能
    private bool IsAbleToLevelUp()
    {
        // Works out the target skill id: the next level of the learned skill, or the initial skill
        // when nothing is learned. The checks then run in order: max level, config rows, fabao
        // level, gold, items. The first one that fails shows a red floating tip and returns false.
        int serverSkillId = PersonControl.Instance.fabaoSkillIDArray[index];
        int nextSkillId = 0;

        if (serverSkillId > 0)//服务器有技能
        {         
            FabaoSkill fbSkill = Config.GetFabaoSkill(serverSkillId);
            nextSkillId=fbSkill.next;
        }
        else//服务器没有技能
        {
            nextSkillId = HeroSkillManager.FabaoSkillInitArray[index];
        }
        
        // Only exactly -1 is treated as max level here, while the display code tests for next
        // below 0.
        if (nextSkillId == -1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                    Config.GetDictionary(9601)._CN,
                                    Color.red);
            return false;
        }

        FabaoSkill fbNextSkill = Config.GetFabaoSkill(nextSkillId);
        SkillBase nextSkillBase = Config.GetSkillBase(fbNextSkill.skillBaseID);

        // Missing config rows return false without showing a tip.
        if (nextSkillBase == null || fbNextSkill == null)
        {
            return false;
        }

        FabaoBase fabao = Config.GetFabaoBase(PersonControl.Instance.FabaoInfo.FabaoId);
        // For example, fabao level 9 against open level 10 fails, and the tip is formatted with
        // nextSkillBase.level.
        if (fabao.fabaoLevel < fbNextSkill.skillOpenLevel)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                    string.Format(Config.GetDictionary(301408)._CN, nextSkillBase.level),
                                    Color.red);
            return false;
        }

        // A cost of 0 skips the gold check entirely.
        if (fbNextSkill.needMoneyNum != 0 && PersonControl.Instance.gold < fbNextSkill.needMoneyNum)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                    string.Format(Config.GetDictionary(9603)._CN, fbNextSkill.needMoneyNum),
                                    Color.red);
            return false;
        }

        // Likewise, a needed count of 0 skips the item check. Otherwise the owned count of item
        // needItemNum[0] must reach needItemNum[1].
        if (fbNextSkill.needItemNum[1] != 0 && ItemHelper.GetItemCount(fbNextSkill.needItemNum[0], true) < fbNextSkill.needItemNum[1])
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                    string.Format(Config.GetDictionary(9605)._CN, ItemHelper.GetItemName(fbNextSkill.needItemNum[0])),
                                    Color.red);
            return false;
        }

        return true;
    }
    /// <summary>
    /// Sends only the slot index. The row is not changed here; it is redrawn once the panel's
    /// refresh methods are called.
    /// </summary>
    public void OnClickRaiseBtn(GameObject btn)
    {
        if (IsAbleToLevelUp())
        {
            CGActiveOrLevelUpFabaoSkill ms = new CGActiveOrLevelUpFabaoSkill();
            ms.Index = index;

            NetManager.Instance.SendToGameServer(ms);
        }
    }
    #endregion
}

/// <summary>
/// Holds one FabaoSkillItem per skill slot, built when Init runs.
/// </summary>
public class FabaoSkillPanel_New : PanelBase
{
    #region 组件名称
    private const string mSkillListView = "ScrollView/SkillList";

    /// <summary>
    /// Resources path of the row prefab, cloned once per slot.
    /// </summary>
    private const string mSkillPrefab = "UI/Main/Fabao/FabaoSkillItem";
    #endregion

    /// <summary>
    /// List position equals the slot index, which both refresh methods depend on when they read the
    /// server arrays by i.
    /// </summary>
    List<FabaoSkillItem> skillItemList = new List<FabaoSkillItem>();


    public FabaoSkillPanel_New()
    {

    }

    public override void Init()
    {
        base.Init();

        AddSubObject<Transform>(mSkillListView);

        InitFabaoSkillInfo();
    }                

    #region //初始化      
    //初始化技能
    void InitFabaoSkillInfo()
    {
        Transform skillParent = FindSubObject<Transform>(mSkillListView);        
        // The prefab is loaded once and then cloned under the list node with NGUITools.AddChild
        // for each slot.
        GameObject old = Resources.Load(mSkillPrefab) as GameObject;

        selnero.message.Msg_FabaoInfo info = PersonControl.Instance.FabaoInfo;
        // The row count comes from the server's skillListCount. FabaoSkillInitArray and
        // fabaoSkillIDArray must each have at least that many entries.
        for (int i = 0; i < info.skillListCount; i++)
        {
            GameObject obj = NGUITools.AddChild(skillParent.gameObject, old);            

            FabaoSkillItem skillItem = obj.GetComponent<FabaoSkillItem>();
            int initSkillId = HeroSkillManager.FabaoSkillInitArray[i];
                        
            int serverSkillId = PersonControl.Instance.fabaoSkillIDArray[i];

            skillItem.InitItemInfo(initSkillId, serverSkillId, i);

            skillItemList.Add(skillItem);
        }
    }
    #endregion
   
    #region//刷新
    public void RefreshFabaoSkillInfo(int fabaoId)
    {   
        // Redraws only when the fabao config row exists and its fabaoSubLvl is 0, and it reads
        // skill ids from FabaoInfo.skillListList rather than fabaoSkillIDArray.
        FabaoBase fabao = Config.GetFabaoBase(fabaoId);
        if (fabao != null && fabao.fabaoSubLvl == 0)
        {
            for(int i=0;i<skillItemList.Count;i++)
            {
                FabaoSkillItem skillItem = skillItemList[i];
                skillItem.RefreshItemInfo( PersonControl.Instance.FabaoInfo.skillListList[i]);
            }
        }
    }

    public void RefreshFabaoSkillInfo(int index, int skillId)
    {
        // Ignores both arguments and redraws every row from fabaoSkillIDArray.
        for (int i = 0; i < skillItemList.Count; i++)
        {
            FabaoSkillItem skillItem = skillItemList[i];
            skillItem.RefreshItemInfo(PersonControl.Instance.fabaoSkillIDArray[i]);
        }
    }
    #endregion    

    #region 技能提示
    
    public static void OnSkillLevelUpHandle(int index, int fabaoSkillID)
    {
        FabaoSkill fbSkill = Config.GetFabaoSkill(fabaoSkillID);
        SkillBase skillBase = Config.GetSkillBase(fbSkill.skillBaseID);

        // A skill whose first skillLevel is 1 gets the text of dictionary entry 301425 before its
        // name, and any other level gets 301426. Both tips are green.
        if (skillBase.skillLevel[0] == 1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                    Config.GetDictionary(301425)._CN+skillBase.skillName,
                                    Color.green);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                    Config.GetDictionary(301426)._CN + skillBase.skillName,
                                    Color.green);
        }

        //刷新
        FabaoPanel fbPanel = UIControl.GetPanel<FabaoPanel>(Panels.FabaoPanel);
        // The rows are refreshed only when the fabao panel exists and is shown.
        if (null != fbPanel && fbPanel.IsShown)
        {
            fbPanel.GetFabaoSkillPanel().RefreshFabaoSkillInfo(index, fabaoSkillID);
        }
    }
    #endregion
}
