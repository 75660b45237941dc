/*
 * Runs the soul screen: a tabbed panel with a list of soul buttons on the left and fight,
 * attribute, skill, defence and shop sub-panels, plus a defence-position popup. Init finds and
 * wires the children and picks the starting soul. Start hooks the back button and opens the tab
 * named by the static CurOpenPanelType. Show builds the button list once and re-highlights
 * SelectedSoulID. Clicking a soul updates SelectedSoulID and refreshes the red dots from
 * SoulManager and each sub-panel. Clicking a tab sets CurOpenPanelType and switches which children
 * are visible.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using SHJXCORE;
using System.Linq;

public class SoulPanel : PanelBase
{
    /// <summary>
    /// Each value names one tab; CurOpenPanelType holds the one currently open.
    /// </summary>
    public enum OpenPanelType
    {
        SoulFight = 0,
        SoulAttr,
        SoulSkill,
        SoulDefence,
        SoulShop,
    }

    /// <summary>
    /// Static, so a value set before the panel loads is read by OpenTargetPanel in Start. The tab
    /// toggle handlers overwrite it when a tab turns on.
    /// </summary>
    public static SoulPanel.OpenPanelType CurOpenPanelType = SoulPanel.OpenPanelType.SoulFight;
    //Options child GO Name
    private const string fightTogglePath = "Options/FightToggle";
    private const string attrTogglePath = "Options/AttrToggle";
    private const string skillTogglePath = "Options/SkillToggle";
    private const string defenceTogglePath = "Options/DefenceToggle";
    private const string shopTogglePath = "Options/ShopToggle";
    
    //PanelBase child GO Name
    private const string mBackBtn = "BackBtn";
    private const string mSoulList = "SoulsList/Grid";
    private const string mFightPanel = "SoulFightPanel";
    private const string mAttrPanel = "SoulAttrPanel";
    private const string mSkillPanel = "SoulSkillPanel";
    private const string mDefencePanel = "SoulDefencePanel";
    private const string mDefencePosPanel = "SoulDefencePosPanel";
    private const string mShopPanel = "SoulShopPanel";
    
    private const string mSoulsListPath = "SoulsList";
    private const string mSoulInfoRoot = "Info";
    private const string mFightNum = "Info/Fight";
    private const string mDefenseNum = "Info/Defense";
    private const string mBg = "BG";
    public static readonly string mUseSoulExpItemPanel = "UseSoulExpItemPanel";
    
    private UIToggle fightToggle;
    private UIToggle attrToggle;
    private UIToggle skillToggle;
    private UIToggle defenceToggle;
    private UIToggle shopToggle;

    private SoulFightPanel fightPanel;
    private SoulAttrPanel attrPanel;
    private SoulSkillPanel skillPanel;
    private SoulDefencePanel defencePanel;
    private SoulDefencePosPanel defencePosPanel;
    private SoulShopPanel shopPanel;
    
    private GameObject soulsListObj;
    private Transform soulInfoRoot;
    private UILabel fightNumLabel;
    private UILabel defenseNumLabel;
    
    /// <summary>
    /// Soul buttons keyed by soul table id, filled by InitSoulList. Show rebuilds the list only
    /// while this is empty, and Init clears it.
    /// </summary>
    private Dictionary<int, SoulBtnItem> soulbtnItems = new Dictionary<int, SoulBtnItem>();
 
	/// <summary>
	/// The BG child, hidden together with the soul list and info block while the shop tab is open.
	/// </summary>
	private Transform leftBag;
    /// <summary>
    /// Static and shared with other code. Init sets it, OnClickSoulBtn changes it, and Show and
    /// UpdateTabs read it to highlight the button and pick the tab red dots.
    /// </summary>
    public static int SelectedSoulID = 0;

    public override void Init()
    {
        try
        {
            base.Init();
            
            // SoulManager is initialised before FightSoulId and SoulsInfo are read further down.
            SHJXCORE.Singleton<SoulManager>.Instance.Init();
            // Emptied so that the next Show builds the button list again.
            soulbtnItems.Clear();

            AddSubObject<UIButton>(SoulPanel.mBackBtn);
            AddSubObject<UIGrid>(SoulPanel.mSoulList);
			leftBag = AddSubObject<Transform>(mBg); 

            fightToggle = AddSubObject<UIToggle>(fightTogglePath);
            EventDelegate.Add(fightToggle.onChange, OnFightToggleClick);
            attrToggle = AddSubObject<UIToggle>(attrTogglePath);
            EventDelegate.Add(attrToggle.onChange, OnAttrToggleClick);
            skillToggle = AddSubObject<UIToggle>(skillTogglePath);
            EventDelegate.Add(skillToggle.onChange, OnSkillToggleClick);
            defenceToggle = AddSubObject<UIToggle>(defenceTogglePath);
            EventDelegate.Add(defenceToggle.onChange, OnDefenceToggleClick);
            shopToggle = AddSubObject<UIToggle>(shopTogglePath);
            EventDelegate.Add(shopToggle.onChange, OnShopToggleClick);

            fightPanel = AddSubObject<SoulFightPanel>(mFightPanel);
            attrPanel = AddSubObject<SoulAttrPanel>(mAttrPanel);
            skillPanel = AddSubObject<SoulSkillPanel>(mSkillPanel);
            defencePanel = AddSubObject<SoulDefencePanel>(mDefencePanel);
            defencePosPanel = AddSubObject<SoulDefencePosPanel>(mDefencePosPanel);
            shopPanel = AddSubObject<SoulShopPanel>(mShopPanel);

            // Each sub-panel is initialised only after all of them have been found.
            fightPanel.Init();
            attrPanel.Init();
            skillPanel.Init();
            defencePanel.Init();
            defencePosPanel.Init();
            shopPanel.Init();

            soulsListObj = AddSubObject<Transform>(mSoulsListPath).gameObject;
            soulInfoRoot = AddSubObject<Transform>(mSoulInfoRoot);
            fightNumLabel = AddSubObject<UILabel>(mFightNum);
            defenseNumLabel = AddSubObject<UILabel>(mDefenseNum);

			// A positive FightSoulId becomes the selection. Otherwise the first entry of SoulsInfo
			// is chosen, so that list needs at least one entry here.
			if (SHJXCORE.Singleton<SoulManager>.Instance.FightSoulId > 0)
			{
				SelectedSoulID = SHJXCORE.Singleton<SoulManager>.Instance.FightSoulId;
			}
			else
			{
				SelectedSoulID = SHJXCORE.Singleton<SoulManager>.Instance.SoulsInfo[0].SoulId;
			}

            InitTabPos();
			// The defence-position popup starts hidden and opens only through
			// OpenSoulDefencePosPanel.
			defencePosPanel.Hide (true);

        }
        catch (UnityException e)
        {
            // Only UnityException is caught and logged; any other exception type leaves Init.
            LogManager.Log(e.ToString(), LogType.Exception);
        }

    }
    public override void OnFinishTweenScale()
    { 
		base.OnFinishTweenScale();
             
    }


    /// <summary>
    /// Queues the local positions of all five toggles in order and hands them back in the same
    /// order. With level 30 or higher, each toggle gets its own position back. Below level 30 the
    /// defence and shop toggles are hidden and the last two positions stay unused. It ends by
    /// recomputing red dots through UpdateTabs(true).
    /// </summary>
    private void InitTabPos()
    {
        Queue<Vector3> tempPos = new Queue<Vector3>();
        tempPos.Enqueue(fightToggle.transform.localPosition);
        tempPos.Enqueue(attrToggle.transform.localPosition);
        tempPos.Enqueue(skillToggle.transform.localPosition);
        tempPos.Enqueue(defenceToggle.transform.localPosition);
        tempPos.Enqueue(shopToggle.transform.localPosition);

        fightToggle.transform.localPosition = tempPos.Dequeue();
        attrToggle.transform.localPosition = tempPos.Dequeue();
        skillToggle.transform.localPosition = tempPos.Dequeue();

        //reOrder
        if (PersonControl.Instance.level < 30)
        {
            // The same level-30 gate hides the defence count label in UpdateSoulsListSummary.
            defenceToggle.gameObject.SetActive(false);
        }
        else
        { 
            defenceToggle.transform.localPosition = tempPos.Dequeue();

        }
        if (PersonControl.Instance.level < 30)
        {
            shopToggle.gameObject.SetActive(false);
        }
        else
        {
            shopToggle.transform.localPosition = tempPos.Dequeue();
        }

        UpdateTabs(true);
    }

    /// <summary>
    /// The back button closes the panel through UnLoad. OpenTargetPanel then switches a tab on,
    /// which fires that tab's handler and sets which sub-panels are visible.
    /// </summary>
    void Start()
    {
        UIButton backBtn = FindSubObject<UIButton>(SoulPanel.mBackBtn);
        UIEventListener.Get(backBtn.gameObject).onClick += Back2FuncPanelBtn;

        OpenTargetPanel();
        GetComponent<UIPlaySound>().Play();
    }

    /// <summary>
    /// Setting a toggle's value to true raises its onChange, so the matching On…ToggleClick handler
    /// runs UpdatePanelShowStatus. A value with no branch here turns on no tab.
    /// </summary>
    private void OpenTargetPanel()
    {
        if (CurOpenPanelType == SoulPanel.OpenPanelType.SoulFight)
        {
            fightToggle.value = true;
        }
        else if (CurOpenPanelType == SoulPanel.OpenPanelType.SoulAttr)
        {
            attrToggle.value = true;
        }
        else if (CurOpenPanelType == SoulPanel.OpenPanelType.SoulSkill)
        {
            skillToggle.value = true;
        }
        else if (CurOpenPanelType == SoulPanel.OpenPanelType.SoulShop)
        {
            shopToggle.value = true;
        }
    }

    public override void Show(bool enable)
    {
        base.Show(enable);
        // The scale tween is shown without animation, then UIUtility.SwitchUI(false) is called.
        ShowTweenScale(false);
        UIUtility.SwitchUI(false);

        // The list must be built before the selected soul's button is looked up below; it is
        // built once (LoadPanel and OpenSoulPanel both show the panel).
        if (soulbtnItems.Count == 0)
            InitSoulList();

        SoulFightPanel panel = FindSubObject<SoulFightPanel>(mFightPanel);
        panel.InitAttribute();

        // Turning on the selected soul's button toggle highlights it in the list. An id with no
        // button, such as a soul whose table row has displayPos other than 1, is skipped.
        if (SelectedSoulID >= 0 && soulbtnItems.ContainsKey(SelectedSoulID))
        {
            SoulBtnItem pItem = soulbtnItems[SelectedSoulID];
            pItem.SoulItem.GetComponent<UIToggle>().value = true;
        }

        UpdateSoulsListSummary();
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(false, true);
    }

    public void Back2FuncPanelBtn(GameObject btn)
    {
        UnLoad(Panels.SoulPanel);
    }

    /// <summary>
    /// Builds the two count labels. Pos 100 counts as fighting, Pos 0 is skipped, and Pos 1..32
    /// counts as defending. Any other Pos is not counted. Open defence slots are the entries of
    /// DefencePosLevel[0..31] above 0. The fight limit is fixed at 1.
    /// </summary>
    private void UpdateSoulsListSummary()
    {
        if (fightNumLabel != null && defenseNumLabel != null)
        {
            int fightNum = 0;
            int defenseMaxNum = 1;
            int defenseNum = 0;
            int defenseOpenNum = 0;

            for (int i = 0; i < 32; i++)
            {
                if (SHJXCORE.Singleton<SoulManager>.Instance.DefencePosLevel[i] > 0)
                {
                    defenseOpenNum += 1;
                }
            }

            for (int i = 0; i < SHJXCORE.Singleton<SoulManager>.Instance.SoulsInfo.Count; i++)
            {
                SoulData pSoulInfo = SHJXCORE.Singleton<SoulManager>.Instance.SoulsInfo[i];
                if (pSoulInfo.Pos == 100)
                {
                    fightNum = fightNum + 1;
                }
                else if (pSoulInfo.Pos == 0)
                {
                    continue;
                }
                else if (pSoulInfo.Pos > 0 && pSoulInfo.Pos <= 32)
                {
                    defenseNum = defenseNum + 1;
                }
            }
            // Format order is colour, count, limit. For example, 2 defenders with 3 open slots
            // gives " [FF0000]2 / 3[-]", red because the numbers differ. 1 fighter out of 1 gives
            // a white "1 / 1". [-] ends the NGUI colour.
            fightNumLabel.text = Config.GetDictionary(523014)._CN +
                string.Format(" {2}{0} / {1}[-]", fightNum,defenseMaxNum, fightNum == defenseMaxNum ? "[FFFFFF]" : "[FF0000]");
            if (PersonControl.Instance.level >= 30)
            {
                defenseNumLabel.text = Config.GetDictionary(523015)._CN +
                string.Format(" {2}{0} / {1}[-]", defenseNum, defenseOpenNum, defenseNum == defenseOpenNum ? "[FFFFFF]" : "[FF0000]");
            }
            else
            {
                defenseNumLabel.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Adds one button per soul table row with displayPos 1. Each button's listener parameter holds
    /// its SoulBtnItem, which OnClickSoulBtn reads back. Owned souls are filled from their
    /// SoulsInfo entry plus the SoulList red-dot bit; unowned souls are filled from the table row
    /// only.
    /// </summary>
    public void InitSoulList()
    {
        try
        {
            UIGrid Grid = FindSubObject<UIGrid>(mSoulList);
            // Grid sorting is off, so buttons keep the order the query produces.
            Grid.sorted = false;
            GameObject prefabBtn = Resources.Load("UI/Main/Soul/SoulBtn") as GameObject;
            // Sorted by Value_CanObtainORRank, then Value_Pos, both descending. For example, an
            // owned rankable fighter scores (1,100), an unowned obtainable soul (1,-1), an owned
            // soul that cannot rank (0,Pos), and an unobtainable soul (-1,-1). They appear in that
            // order.
            var soulTbls = from SoulBase d in SoulBase.m_dicValues.Values where d.displayPos == 1 orderby Value_CanObtainORRank(d) descending, Value_Pos(d) descending select d;
            foreach (SoulBase pSoulTbl in soulTbls)
            {
                int iSoulId = pSoulTbl.id;
                GameObject btnObj = NGUITools.AddChild(Grid.gameObject, prefabBtn);
                UIEventListener pListener = UIEventListener.Get(btnObj);
                pListener.onClick += OnClickSoulBtn;
                //show player Soul Info
                SoulBtnItem pSoulItem = new SoulBtnItem();
                pListener.parameter = pSoulItem;
                // Dictionary.Add throws if the same id appears twice.
                soulbtnItems.Add(iSoulId, pSoulItem);
                pSoulItem.Init(iSoulId, btnObj.transform);
                if (SHJXCORE.Singleton<SoulManager>.Instance.ContainsSoul(iSoulId))
                {
                    for (int i = 0; i < SHJXCORE.Singleton<SoulManager>.Instance.SoulCount; i++)
                    {
                        if (SHJXCORE.Singleton<SoulManager>.Instance.SoulsInfo[i].SoulId == iSoulId)
                        {
                            bool hasRedTip = SHJXCORE.Singleton<SoulManager>.Instance.SoulRedDots.ContainsKey(iSoulId) && (SHJXCORE.Singleton<SoulManager>.Instance.SoulRedDots[iSoulId] & (int)SoulManager.SoulRedDotPos.SoulList) > 0;
                            pSoulItem.SetSoulBtnInfo(SHJXCORE.Singleton<SoulManager>.Instance.SoulsInfo[i], pSoulTbl, hasRedTip);
                            break;
                        }
                    } 
                }
                else
                {
                    pSoulItem.SetSoulBtnInfo(pSoulTbl);
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }


    }


    /// <summary>
    /// Ranks a soul as 1 if owned and able to rank or unowned and obtainable, 0 if owned and not
    /// rankable, or -1 if unowned and not obtainable.
    /// </summary>
    private int Value_CanObtainORRank(SoulBase soulTbl)
    {
        if (SHJXCORE.Singleton<SoulManager>.Instance.ContainsSoul(soulTbl.id))
        {
            return SHJXCORE.Singleton<SoulManager>.Instance.CanRank(soulTbl.id) == true ? 1 : 0;   //can rank 1 first
        }
        else
        {
            return SHJXCORE.Singleton<SoulManager>.Instance.CanObtain(soulTbl.id) == true ? 1 : -1;    //can obtain 1, can not obtain -1
        }
    }

    /// <summary>
    /// Unowned souls get -1, so they fall below every owned soul whose Pos is 0 or more.
    /// </summary>
    private int Value_Pos(SoulBase soulTbl)
    {
        if (SHJXCORE.Singleton<SoulManager>.Instance.ContainsSoul(soulTbl.id)) 
        {
            SoulData soulData = SHJXCORE.Singleton<SoulManager>.Instance.GetSoulById(soulTbl.id);
            return soulData.Pos;
        }
        return -1;
    }
    
    /// <summary>
    /// Recomputes red dots, then walks SoulsInfo by index and looks for a grid child named after
    /// that index, skipping indexes with no such child. The first soul whose RaiseBtn bit is set
    /// gets OnClick sent to its button, which runs the click listener as if the user had tapped it.
    /// </summary>
    private void OpenCanRaiseSoulItem()
    {
        UpdateRedTips();
        UIGrid Grid = FindSubObject<UIGrid>(mSoulList);
        for (int i = 0; i < SHJXCORE.Singleton<SoulManager>.Instance.SoulsInfo.Count; i++)
        {
            Transform btnTransform = Grid.transform.FindChild(i.ToString());
            if (btnTransform == null)
            {
                continue;
            }
            int soulId = SoulManager.Instance.SoulsInfo[i].SoulId;
            if (SoulManager.Instance.SoulRedDots.ContainsKey(soulId) && (SoulManager.Instance.SoulRedDots[soulId] & (int)SoulManager.SoulRedDotPos.RaiseBtn) > 0)
            {
                btnTransform.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                break;
            }
        }
    }


    /// <summary>
    /// Refreshes every existing button from the current SoulManager data. Each item reuses its
    /// stored table row; nothing is added or removed.
    /// </summary>
    private void UpdateSoulList()
    {
        foreach (int soulId in soulbtnItems.Keys)
        {
            if (SHJXCORE.Singleton<SoulManager>.Instance.ContainsSoul(soulId))
            {
                for (int i = 0; i < SHJXCORE.Singleton<SoulManager>.Instance.SoulCount; i++)
                {
                    if (SHJXCORE.Singleton<SoulManager>.Instance.SoulsInfo[i].SoulId == soulId)
                    {
                        bool hasRedTip = SHJXCORE.Singleton<SoulManager>.Instance.SoulRedDots.ContainsKey(soulId) && (SHJXCORE.Singleton<SoulManager>.Instance.SoulRedDots[soulId] & (int)SoulManager.SoulRedDotPos.SoulList) > 0;
                        SoulBtnItem soulItem = soulbtnItems[soulId];
                        soulItem.SetSoulBtnInfo(SHJXCORE.Singleton<SoulManager>.Instance.SoulsInfo[i], soulItem.soulBaseTbl, hasRedTip);
                        break;
                    }
                } 
            }
            else
            {
                SoulBtnItem soulItem = soulbtnItems[soulId];
                soulItem.SetSoulBtnInfo(soulItem.soulBaseTbl);
            }
        }
    }

    /// <summary>
    /// Takes an index into SoulsInfo, not a soul id. The button is then found by that entry's soul
    /// id, so InitSoulList must already have made one for it.
    /// </summary>
    public void SetSoulBtnInfo(int soulIndex)
    {
        try
        {
            SoulData pSoulInfo = SHJXCORE.Singleton<SoulManager>.Instance.SoulsInfo[soulIndex];
            SoulBase pSoulTbl = Config.GetSoulBase(pSoulInfo.SoulId);
            SoulBtnItem pSoulItem = soulbtnItems[pSoulInfo.SoulId];
            bool hasRedTip = SHJXCORE.Singleton<SoulManager>.Instance.SoulRedDots.ContainsKey(pSoulInfo.SoulId) && (SHJXCORE.Singleton<SoulManager>.Instance.SoulRedDots[pSoulInfo.SoulId] & (int)SoulManager.SoulRedDotPos.SoulList) > 0;

            pSoulItem.SetSoulBtnInfo(pSoulInfo, pSoulTbl,hasRedTip);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }

    }

    /// <summary>
    /// The button's listener parameter was set to its SoulBtnItem in InitSoulList. The new
    /// selection is stored before UpdatePanel so that every refresh reads it.
    /// </summary>
    public void OnClickSoulBtn(GameObject btn)
    {
        try
        {
            UIEventListener idBox = UIEventListener.Get(btn);
            SoulBtnItem pItem = (SoulBtnItem)idBox.parameter;
            SelectedSoulID = pItem.SoulId;

            UpdatePanel();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }

    }


    private void UpdateRedTips()
    {
        SoulManager.Instance.CalSoulRedDotsPos(); 
    }

    /// <summary>
    /// Sets the attribute and skill tab red dots from the RaiseTab and SkillTab bits of the
    /// selected soul's mask. Both stay off when the soul has no mask entry. Passing true first
    /// recomputes all masks.
    /// </summary>
    private void UpdateTabs(bool update = false)
    {
        if (update)
        {
            SoulManager.Instance.CalSoulRedDotsPos(); 
        }
        if (attrToggle != null)
        {
            NGUITools.SetActive(attrToggle.transform.FindChild("RedDot").gameObject, 
                    SoulManager.Instance.SoulRedDots.ContainsKey(SelectedSoulID) 
                    && (SoulManager.Instance.SoulRedDots[SelectedSoulID] & (int)SoulManager.SoulRedDotPos.RaiseTab) > 0);
        }

        if (skillToggle != null)
        {
            NGUITools.SetActive(skillToggle.transform.FindChild("RedDot").gameObject, 
                SoulManager.Instance.SoulRedDots.ContainsKey(SelectedSoulID) 
                && (SoulManager.Instance.SoulRedDots[SelectedSoulID] &  (int)SoulManager.SoulRedDotPos.SkillTab) > 0);
        }
    }

    /// <summary>
    /// Masks are recomputed once here, then the tabs, list and sub-panels read them without
    /// recomputing.
    /// </summary>
    public void UpdateRedDots()
    {
        UpdateRedTips();
        UpdateTabs();
        UpdateSoulList();
        if (null != attrPanel)
        {
            attrPanel.UpdateRedDot();
        }
        if (null != skillPanel)
        {
            skillPanel.UpdateRedDot();
        }
    }

    /// <summary>
    /// Runs after the selection changes: red dots, count labels, then each sub-panel that can be
    /// found reloads for SelectedSoulID. The shop panel is not refreshed here.
    /// </summary>
    public void UpdatePanel()
    {
        UpdateRedDots();

        // These locals hide the same-named fields and are found again by path on every call.
        SoulFightPanel fightPanel = FindSubObject<SoulFightPanel>(mFightPanel);
        SoulAttrPanel attrPanel = FindSubObject<SoulAttrPanel>(mAttrPanel);
        SoulSkillPanel skillPanel = FindSubObject<SoulSkillPanel>(mSkillPanel);
        SoulDefencePanel defencePanel = FindSubObject<SoulDefencePanel>(mDefencePanel);
        SoulDefencePosPanel defencePosPanel = FindSubObject<SoulDefencePosPanel>(mDefencePosPanel);

        UpdateSoulsListSummary();

        if (null != fightPanel)
        {
            fightPanel.InitAttribute();
        }

        if (null != attrPanel)
        {
            attrPanel.InitAttribute();
        }

        if (null != skillPanel)
        {
            skillPanel.InitAttribute();
        }

        if (null != defencePanel)
        {
            defencePanel.InitAttribute();
        }

        if (null != defencePosPanel)
        {
            defencePosPanel.InitSouls();
        }

    }

    /// <summary>
    /// Refreshes the fight panel and the button list without recomputing red-dot masks.
    /// </summary>
    public void UpdateFightPanel()
    {
        if (null != fightPanel)
        {
            fightPanel.InitAttribute();
        }
        UpdateSoulList();
    }


	public SoulAttrPanel GetAttrPanel(){
		return FindSubObject<SoulAttrPanel>(mAttrPanel);
	}

    /// <summary>
    /// The shop tab hides the BG, soul list and info block. Each of the other tabs activates just
    /// its own content panel. The shop panel uses Show/Hide instead of SetActive. Opening the
    /// attribute tab also auto-selects the first soul that can be raised.
    /// </summary>
    private void UpdatePanelShowStatus()
    {
	 	NGUITools.SetActive(leftBag.gameObject,CurOpenPanelType != SoulPanel.OpenPanelType.SoulShop);
		NGUITools.SetActive(soulsListObj.gameObject, CurOpenPanelType != SoulPanel.OpenPanelType.SoulShop);
		NGUITools.SetActive(soulInfoRoot.gameObject, CurOpenPanelType != SoulPanel.OpenPanelType.SoulShop);

        NGUITools.SetActive(fightPanel.gameObject, CurOpenPanelType == SoulPanel.OpenPanelType.SoulFight);
        NGUITools.SetActive(attrPanel.gameObject, CurOpenPanelType == SoulPanel.OpenPanelType.SoulAttr);
        NGUITools.SetActive(skillPanel.gameObject, CurOpenPanelType == SoulPanel.OpenPanelType.SoulSkill);
        NGUITools.SetActive(defencePanel.gameObject, CurOpenPanelType == SoulPanel.OpenPanelType.SoulDefence);

        if (CurOpenPanelType == SoulPanel.OpenPanelType.SoulShop)
        {
            shopPanel.Show(true);
        }
        else
        {
            shopPanel.Hide(true);
        }

        if (CurOpenPanelType == SoulPanel.OpenPanelType.SoulAttr)
        {
            OpenCanRaiseSoulItem ();
        }
    }

    /// <summary>
    /// UIToggle.current is the toggle firing the event. Handlers act only when it turns on, so the
    /// off event from the previously active tab changes nothing.
    /// </summary>
    private void OnFightToggleClick()
    {
        if (UIToggle.current.value)
        {
            CurOpenPanelType = SoulPanel.OpenPanelType.SoulFight;

            UpdatePanelShowStatus();
        }
    }

    private void OnAttrToggleClick()
    {
        if (UIToggle.current.value)
        {
            CurOpenPanelType = SoulPanel.OpenPanelType.SoulAttr;

            UpdatePanelShowStatus();
        }
    }

    private void OnSkillToggleClick()
    {
        if (UIToggle.current.value)
        {
            CurOpenPanelType = SoulPanel.OpenPanelType.SoulSkill;
            UpdatePanelShowStatus();
        }
    }

    private void OnDefenceToggleClick()
    {
        if (UIToggle.current.value)
        {
            CurOpenPanelType = SoulPanel.OpenPanelType.SoulDefence;
            UpdatePanelShowStatus();
        }
    }

    private void OnShopToggleClick()
    {
		if (UIToggle.current.value)
        {
            CurOpenPanelType = SoulPanel.OpenPanelType.SoulShop;
            UpdatePanelShowStatus();
        }
    }

    /// <summary>
    /// Forwards to the shop panel when it exists.
    /// </summary>
    public void RefeshShopCellList()
    {
        if (shopPanel != null)
        {
            shopPanel.RefeshShopCellList();
        }
    }

    public void RefeshMoneyLabel()
    {
        if (shopPanel != null)
        {
            shopPanel.RefeshMoneyLabel();
        }
    }

    /// <summary>
    /// Runs after a 0.2-second delay. The soul is found by grid child name, taken from
    /// param1.ToString(). It is clicked and then highlighted.
    /// </summary>
    public void OpenTargetSoul(object param1 = null, object param2 = null)
    {
        StartCoroutine(openTargetSoul(param1,param2));
    }

    IEnumerator openTargetSoul(object param1 = null, object param2 = null)
    {
        yield return new WaitForSeconds(0.2f);
        
        UIGrid soulGrid = FindSubObject<UIGrid>(mSoulList);
        GameObject btn = soulGrid.transform.FindChild(param1.ToString()).gameObject;

        OnClickSoulBtn(btn);
        btn.GetComponent<UIToggle>().value = true;
    }

    public void OpenTargetSoulSkill(object param1 = null, object param2 = null)
    {
        StartCoroutine(openTargetSoulSkill(param1, param2));
    }

    /// <summary>
    /// param1 must be a boxed int soul id, or the cast throws. The button is found through
    /// soulbtnItems rather than by child name. After selecting it, both parameters go to the skill
    /// panel.
    /// </summary>
    IEnumerator openTargetSoulSkill(object param1 = null, object param2 = null)
    {
        yield return new WaitForSeconds(0.2f);
        UIGrid soulGrid = FindSubObject<UIGrid>(mSoulList);
        int soulId = (int)param1;
        GameObject btn = soulbtnItems[soulId].SoulItem.gameObject;

        OnClickSoulBtn(btn);
        btn.GetComponent<UIToggle>().value = true;

        SoulSkillPanel skillPanel = FindSubObject<SoulSkillPanel>(mSkillPanel);
        if (null != skillPanel)
        {
            skillPanel.OpenTargetSoulSkill(param1, param2);
        }
    }

    /// <summary>
    /// Static hook that only acts when the soul panel exists and is shown. It reloads the fight
    /// panel and that soul's button. The red tip is read from the current masks without recomputing
    /// them, and index is not used.
    /// </summary>
    public static void OnSoulRank(SoulData soulData, int index)
    {
        SoulPanel panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
        if (null != panel && panel.IsShown)
        {
            panel.fightPanel.InitAttribute();
            SoulBtnItem pSoulItem = panel.soulbtnItems[soulData.SoulId];
            SoulBase pSoulTbl = Config.GetSoulBase(soulData.SoulId);
            bool hasRedTip = SHJXCORE.Singleton<SoulManager>.Instance.SoulRedDots.ContainsKey(soulData.SoulId) && (SHJXCORE.Singleton<SoulManager>.Instance.SoulRedDots[soulData.SoulId] & (int)SoulManager.SoulRedDotPos.SoulList) > 0;
            pSoulItem.SetSoulBtnInfo(soulData, pSoulTbl, hasRedTip);
        }
    }

    /// <summary>
    /// Reloads only the defence panel.
    /// </summary>
    public void RefreshDefencePanel()
    {
        defencePanel.InitAttribute();
    }

    /// <summary>
    /// The slot is assigned before the popup is shown.
    /// </summary>
    public void OpenSoulDefencePosPanel(int pos)
    {
        SoulDefencePosPanel panel = FindSubObject<SoulDefencePosPanel>(mDefencePosPanel);
        if (null != panel)
        {
            panel.Pos = pos;
            panel.Show(true);
        }
    }

    /// <summary>
    /// Forwards the camera switch to the fight sub-panel, if it is found.
    /// </summary>
    public void SetModelCamera(bool active)
    {
        SoulFightPanel soulFightPanel = FindSubObject<SoulFightPanel>(mFightPanel);
        if (null != soulFightPanel)
        {
            soulFightPanel.OpenModelCamera(active);
        }
    }
}
