/*
 * Shows one mission's details: its title, up to five career-specific reward slots, a description
 * and button text chosen by mission state, and the related NPC's name and 3D model.
 * InitMissionDetailInfo fills everything from the mission config and then shows the panel. It
 * stores missionId and missionState, which AddMissionAwardItem and MissionBtnClick read later, so
 * it must run before either of them. Showing the panel hides the main UI and top bar, and UnLoad
 * restores the main UI. The mission button, or the AutoBtnClick component added in Start, unloads
 * the panel and reports the stored mission and state to QuestManager.
 */
using System;
using SHJXCORE;
using UnityEngine;

/// <summary>
/// 界面上会有多个入口会打开任务界面，所以在打开任务界面前需要判断是否界面已经被打开了，如果是，则刷新UI显示，否在再打开
/// </summary>
public class MissionDetailPanel : PanelBase
{
    /// <summary>
    /// Child paths under the panel root; each is registered in Init and looked up again with
    /// FindSubObject.
    /// </summary>
    private const string mMissionTitle = "Title/Label";
    private const string mMissionTitleBg = "Title/Labelbg";
    private const string mMissionDescribe = "MissionInfo/DetailInfo";
    private const string mAwardRoot = "MissionInfo/Award";
    private const string mMissionButton = "MissionInfo/MissionButton";
    private const string mMissionButtonLabel = "MissionInfo/MissionButton/Label";
    private const string mCloseButton = "BtnClose";
    private const string mNpcName = "Npc/Name";
    private const string mHalfPhoto = "Npc/Texture";
    private const string mAutoCloseTime = "MissionInfo/AutoCloseTime";
    /// <summary>
    /// Fixed number of reward slots; the three path arrays and itemTblList are all sized by it.
    /// </summary>
    private const int MaxAwardNum = 5;

    public static bool IsWaitingToShow = false;

    public static int MissionId = 0;
    public static int MissionState = 0;

    /// <summary>
    /// Set by InitMissionDetailInfo only after the mission config lookup succeeds, so a failed init
    /// keeps the previous mission.
    /// </summary>
    private int missionId;
    private int missionState;

    /// <summary>
    /// The one NPC model this panel currently shows; LoadModel destroys it before it attaches a
    /// newly loaded one.
    /// </summary>
    private GameObject TempModel = null;
    private Animator ModelAnim;

    /// <summary>
    /// Countdown shown in the AutoCloseTime label, lowered by SelfUpdatePreSecond.
    /// </summary>
    private int ShowTime = 3;

    /// <summary>
    /// The three arrays below are parallel: index i is reward slot i (button, icon texture and
    /// count label), matching the itemIndex given to AddMissionAwardItem.
    /// </summary>
    private string[] mItemBtn = new string[MaxAwardNum]
    {
        "MissionInfo/Award/ItemBox01",
        "MissionInfo/Award/ItemBox02",
        "MissionInfo/Award/ItemBox03",
        "MissionInfo/Award/ItemBox04",
        "MissionInfo/Award/ItemBox05"
    };

    private string[] mItem = new string[MaxAwardNum]
    {
        "MissionInfo/Award/ItemBox01/Item",
        "MissionInfo/Award/ItemBox02/Item",
        "MissionInfo/Award/ItemBox03/Item",
        "MissionInfo/Award/ItemBox04/Item",
        "MissionInfo/Award/ItemBox05/Item"
    };

    private string[] mItemNum = new string[MaxAwardNum]
    {
        "MissionInfo/Award/ItemBox01/Num",
        "MissionInfo/Award/ItemBox02/Num",
        "MissionInfo/Award/ItemBox03/Num",
        "MissionInfo/Award/ItemBox04/Num",
        "MissionInfo/Award/ItemBox05/Num"
    };

    /// <summary>
    /// Item config shown in each slot, filled by AddMissionAwardItem and read by IconClick to open
    /// the tip for the clicked slot.
    /// </summary>
    private Item[] itemTblList = new Item[MaxAwardNum];

    /// <summary>
    /// Registers every child widget so later FindSubObject calls can resolve them.
    /// </summary>
    public override void Init()
    {
        base.Init();

        AddSubObject<UIButton>(mCloseButton);
        AddSubObject<UILabel>(mMissionTitle);
        AddSubObject<UILabel>(mMissionTitleBg);
        AddSubObject<UILabel>(mMissionDescribe);
        AddSubObject<Transform>(mAwardRoot);
        // Each reward button starts hidden and is shown only when AddMissionAwardItem fills its
        // slot; all five share IconClick, which tells them apart by the button's name.
        for (int index = 0; index < MaxAwardNum; index++)
        {
            var mbutton = AddSubObject<UIButton>(mItemBtn[index]);
            NGUITools.SetActive(mbutton.gameObject, false);
            UIEventListener.Get(mbutton.gameObject).onClick = IconClick;
            AddSubObject<UITexture>(mItem[index]);
            AddSubObject<UILabel>(mItemNum[index]);
        }
        AddSubObject<UIImageButton>(mMissionButton);
        AddSubObject<UILabel>(mMissionButtonLabel);
        AddSubObject<UILabel>(mNpcName);
        AddSubObject<GUITexture>(mHalfPhoto);
        AddSubObject<UILabel>(mAutoCloseTime);
    }

    /// <summary>
    /// Hides the rest of the main UI and the top bar while the panel is visible.
    /// </summary>
    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false, false);
        UIUtility.SetTopBarVisible(false);
    }

    /// <summary>
    /// Brings the main UI back; the top bar hidden in Show is not restored here.
    /// </summary>
    public override void UnLoad(string panelName)
    {
		base.UnLoad(panelName);
		UIUtility.SwitchUI(true, false);
	}

    void Start()
    {
        try
        {
            var button = FindSubObject<UIButton>(mCloseButton);
            if (null != button)
            {
                UIEventListener.Get(button.gameObject).onClick += CloseBtnClick;
            }

            var imageButton = FindSubObject<UIImageButton>(mMissionButton);
            if (null != imageButton)
            {
                UIEventListener.Get(imageButton.gameObject).onClick += MissionBtnClick;
            }
            // Passes MissionBtnClick and 3f to an AutoBtnClick component, so the panel can be
            // confirmed without a tap.
            gameObject.AddComponent<AutoBtnClick>().AutoWorking(MissionBtnClick, 3f);

            // Restarts the countdown at 3, the same value the label counts down from.
            ShowTime = 3;
        }
        catch (UnityException e)
        {
            LogManager.Log("MissionDetailPanel,Start Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Unloads first, so the panel closes even when the mission config is missing and nothing is
    /// reported.
    /// </summary>
    public void MissionBtnClick(GameObject button)
    {
        UnLoad(Panels.MissionDetailPanel);

        MissionBase missionBase = Config.GetMissionBase(missionId);
        if (null == missionBase)
        {
            return;
        }

        // Uses the id and state stored by InitMissionDetailInfo, not any button data.
        Singleton<QuestManager>.Instance.UpdateMissionList(missionId, missionState);
    }

    /// <summary>
    /// Entry point: ratio is passed through to the level-based reward scaling in
    /// AddMissionAwardItem and has no effect unless the mission's rewardRatio is 1.
    /// </summary>
    public void InitMissionDetailInfo(int mId, int state, float ratio = 1.0f)
    {
        try
        {
            // Both early returns happen before any field or widget changes, so the previous
            // display stays as it was.
            if (null == PersonControl.Instance)
            {
                return;
            }

            MissionBase missionBase = Config.GetMissionBase(mId);
            if (null == missionBase)
            {
                return;
            }

            // Must be stored before the reward calls, because AddMissionAwardItem looks the
            // mission up again through missionId.
            missionId = mId;
            missionState = state;

            //任务名称
            var missionTitle = FindSubObject<UILabel>(mMissionTitle);
            if (null != missionTitle)
            {
                missionTitle.text = missionBase.taskName;
            }
            var missionTitleBg = FindSubObject<UILabel>(mMissionTitleBg);
            if (null != missionTitleBg)
            {
                missionTitleBg.text = missionBase.taskName;
            }

            //任务奖励
            bool flag = AddMissionAwardItem(DConfig.GetIntArray(missionBase.rewardType1), DConfig.GetIntArray(missionBase.rewardCount1), 0, PersonControl.Instance.careerId, ratio);
            // OR-accumulates over all five slots: the award root is shown if at least one slot
            // reported true, for example slot 0 filled and slots 1–4 empty still gives true.
            flag |= AddMissionAwardItem(DConfig.GetIntArray(missionBase.rewardType2), DConfig.GetIntArray(missionBase.rewardCount2), 1, PersonControl.Instance.careerId, ratio);
            flag |= AddMissionAwardItem(DConfig.GetIntArray(missionBase.rewardType3), DConfig.GetIntArray(missionBase.rewardCount3), 2, PersonControl.Instance.careerId, ratio);
            flag |= AddMissionAwardItem(DConfig.GetIntArray(missionBase.rewardType4), DConfig.GetIntArray(missionBase.rewardCount4), 3, PersonControl.Instance.careerId, ratio);
            flag |= AddMissionAwardItem(DConfig.GetIntArray(missionBase.rewardType5), DConfig.GetIntArray(missionBase.rewardCount5), 4, PersonControl.Instance.careerId, ratio);
            this.FindSubObject<Transform>(mAwardRoot).gameObject.SetActive(flag);

            //任务内容和按钮文字
            UILabel missionDescribe = FindSubObject<UILabel>(mMissionDescribe);
            UILabel missionButtonlabel = FindSubObject<UILabel>(mMissionButtonLabel);

            // Default target used for any state other than 1 or 3; those two cases replace it with
            // the mission's receive or complete NPC id.
            int targetSceneID = Singleton<QuestManager>.Instance.GetMissionTarget();
            #region 任务状态的判断分三个，可以接取之前的，包含接任务和不可领取的情况
            switch (state)
            {
                case 1:
                    missionButtonlabel.text = Config.GetDictionary(9709)._CN;
                    missionDescribe.text = missionBase.taskReceiveDesc;
                    targetSceneID = missionBase.receiveNPC;
                    break;
                case 3:
                    missionButtonlabel.text = Config.GetDictionary(9710)._CN;
                    missionDescribe.text = missionBase.taskDesc;
                    targetSceneID = missionBase.completeNpc;
                    break;
                default:
                    break;
            }
            #endregion
            //NPC名称和形象
            var npcName = FindSubObject<UILabel>(mNpcName);
            var halfPhoto = FindSubObject<UITexture>(mHalfPhoto);
            // Cleared first so that a missing NPC config leaves an empty name and no texture
            // rather than the previous NPC.
            npcName.text = string.Empty;
            halfPhoto.mainTexture = null;

            // targetSceneID is used as an NPC config id here.
            NpcBase npcBase = Config.GetNpcBase(targetSceneID);
            if (null != npcBase)
            {
                npcName.text = npcBase.monsterName;
                LoadModel(npcBase.modelResID, halfPhoto.transform,npcBase.modelSize);
            }
            else
            {
                Debug.LogError("[error]npcBase 不能为空！");
            }

            // Hides the other second-level panels, excluding this one, before showing it.
            UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.MissionDetailPanel);
            Show(true);
        }
        catch (UnityException e)
        {
            LogManager.Log("MissionDetailPanel,InitMissionDetailInfo Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Puts the loaded model's Animator into its idle state when it has one.
    /// </summary>
    void SetModelAnim()
    {
        if (null != ModelAnim)
        {
            ModelAnim.SetBool("idle", true);
        }
    }

    /// <summary>
    /// 加载模型
    /// </summary>
    /// <param name="modelId"></param>
    /// <param name="Parent"></param>
    void LoadModel(int modelId, Transform Parent, float size)
    {
        try
        {
            // The callback runs when loading finishes; Parent is captured and also passed as the
            // last argument. Within a single load it replaces TempModel only when both the object
            // and Parent are present, otherwise it destroys the object or logs.
            ResourceManager.Instance.CreateGameObjectAsync(modelId, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    if (null != Parent)
                    {
                        if (TempModel != null)
                            GameObject.DestroyImmediate(TempModel);
                        TempModel = null;
                        TempModel = obj as GameObject;

                        TempModel.transform.parent = Parent;
                        TempModel.name = "ResID " + modelId;
                        Utility.SetLayer(TempModel.transform, LayerMask.NameToLayer(GameDefines.LayerNGUI));
                        ModelAnim = TempModel.GetComponent<Animator>();
                        SetModelAnim();

                        TempModel.transform.localPosition = new Vector3(-138, -542.5f, -100);
                        TempModel.transform.localEulerAngles = new Vector3(0, 180f, 0);
                        // The table size is multiplied by 240 to get the local scale, for example
                        // modelSize 1.5 gives a scale of 360 on every axis.
                        size = size * 240;
                        TempModel.transform.localScale = new Vector3(size, size, size);
                    }
                    else
                    {
                        GameObject.Destroy(obj);
                        Debug.LogError("null != Parent");
                    }
                }
                else
                {
                    Debug.LogError("null != obj");
                }
            }, null, Parent);
        }
        catch (UnityException e)
        {
            Debug.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Fills reward slot itemIndex for the given career; iteamAward and itemCount hold one entry
    /// per profession, and careerId is 1-based, so career 2 reads index 1. Returns true when the
    /// slot is displayed or its count works out to zero, and false when it is hidden or a check
    /// fails.
    /// </summary>
    bool AddMissionAwardItem(int[] iteamAward, int[] itemCount, int itemIndex, int careerId, float ratio)
    {
        if (null == iteamAward || null == itemCount)
        {
            return false;
        }

        // Only the item-id array's length is checked; itemCount is indexed with the same careerId
        // - 1.
        if (iteamAward.Length != (int)GameDefines.ProfessionType.MAX)
        {
            return false;
        }

        if (itemIndex < 0 || itemIndex >= MaxAwardNum)
        {
            return false;
        }

        MissionBase missionBase = Config.GetMissionBase(missionId);
        if (null == missionBase)
        {
            return false;
        }

        string itemPath = mItem[itemIndex];
        string itemCountPath = mItemNum[itemIndex];
        string itembuttonPath = mItemBtn[itemIndex];

        var itemAward = FindSubObject<UITexture>(itemPath);
        if (null == itemAward)
        {
            return false;
        }

        // Cleared before the id check so that a slot hidden below does not keep an old icon.
        itemAward.mainTexture = null;

        // An id of 0 means no reward for this career, which leads to the hide path at the end.
        int id = iteamAward[careerId - 1];
        if (id != 0)
        {
            //职业有区分
            Item itemTbl = Config.GetItem(id);
            if (null != itemTbl)
            {
                itemAward.mainTexture = ItemHelper.GetIconTexture(itemTbl);
            }

            // Stored even when the config lookup gave null; IconClick skips null entries.
            itemTblList[itemIndex] = itemTbl;
            var awardCount = FindSubObject<UILabel>(itemCountPath);
            if (null == awardCount)
            {
                return false;
            }
            int count = itemCount[careerId - 1];

            // When the mission's rewardRatio is 1, the count is scaled through QuestTool with the
            // item id and ratio; any other value keeps the table count.
            count = (missionBase.rewardRatio == 1) ? QuestTool.AutoAdjustByLevel(id, count, ratio)
                                                   : count;

            // A zero count clears the label and icon but still returns true, so the award root
            // stays visible; the slot's button keeps whatever active state it already had.
            if (0 == count)
            {
                awardCount.text = string.Empty;
                itemAward.mainTexture = null;
                return true;
            }

            //经验显示‘万’
            if (null != itemTbl && itemTbl.type == (int)GameDefines.ItemType.IT_EXP)
            {
                // Experience rewards use GameUtility's number formatting, while other items show
                // the plain count, and a negative count shows nothing.
                awardCount.text = GameUtility.GetNumberString(count);
            }
            else if (count > 0)
            {
                awardCount.text = count.ToString();
            }
            else
            {
                awardCount.text = string.Empty;
            }

            // The slot button is shown, and its FG and Quality sprites are both tinted with the
            // item's quality colour.
            var itemSprite = FindSubObject<UIButton>(itembuttonPath);
            NGUITools.SetActive(itemSprite.gameObject,true);
            UISprite FGcolor = itemSprite.transform.FindChild("FG").gameObject.GetComponent<UISprite>();
            if (null != itemTbl)
                FGcolor.color = UIUtility.GetQualityColor(itemTbl.quality);
            UISprite Itemcolor = itemSprite.transform.FindChild("Quality").gameObject.GetComponent<UISprite>();
            if (null != itemTbl)
                Itemcolor.color = UIUtility.GetQualityColor(itemTbl.quality);

            return true;
        }

        // Hide path for an id of 0: the button is disabled, its FG and Quality children are turned
        // off, and the button itself is hidden.
        var itemAward2 = FindSubObject<UIButton>(itembuttonPath);
        itemAward2.isEnabled = false;
        itemAward2.transform.FindChild("FG").gameObject.SetActive(false);
        itemAward2.transform.FindChild("Quality").gameObject.SetActive(false);
        NGUITools.SetActive(itemAward2.gameObject, false);

        return false;
    }

    private void CloseBtnClick(GameObject button)
    {
        UnLoad(Panels.MissionDetailPanel);
    }

    /// <summary>
    /// 点击图片,显示详细信息
    /// </summary>
    /// <param name="button"></param>
    private void IconClick(GameObject button)
    {
        // The listener sits on a slot button object, for example one named ItemBox03; characters
        // 7–8 of that name are "03", which gives 3, and after the decrement it gives index 2.
        try
        {
            //目前我们约定Item是几开始，结尾就是几
            int SelectedIndex = Convert.ToInt32(button.name.Substring(7, 2));

            //显示内部index和预制中不一样
            SelectedIndex--;

            // Guards against a name that parses outside 1–5.
            if (SelectedIndex < 0 || SelectedIndex >= MaxAwardNum)
            {
                return;
            }

            if (null == itemTblList[SelectedIndex])
            {
                return;
            }

            // Opens the item tip for the item config stored in that slot.
            Singleton<BagTipsManager>.Instance.OnAwardItemShow(itemTblList[SelectedIndex]);
        }
        catch (UnityException e)
        {
            LogManager.Log("MissionDetailPanel,IconClick Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Each call lowers the countdown by one and clamps it at zero, so the label shows 2, 1, 0, 0,
    /// … starting from 3.
    /// </summary>
    protected override void SelfUpdatePreSecond()
    {
        base.SelfUpdatePreSecond();
        var autoCloseTime = FindSubObject<UILabel>(mAutoCloseTime);
        if (null == autoCloseTime)
        {
            return;
        }
        ShowTime--;
        if (ShowTime < 0)
        {
            ShowTime = 0;
        }
        autoCloseTime.text = string.Format("{0}", ShowTime);
    }
}
