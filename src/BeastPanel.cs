/*
 * Runs the mount panel: a list of owned rides followed by ride types not yet owned, a 3D preview
 * of the selected ride, its stat rows, the summed combat power and the raise controls. Init
 * registers sub-objects by path and builds the list from PersonControl.Instance.BeastsObtained
 * plus the static BeastsDefaults, which OnHandleBeastList must fill first. One list index links
 * everything: GetTemplateID maps it to a ride template, and RefreshPanel redraws each section for
 * it and stores it in PersonControl.Instance.rideIndex, which raise and SetRemainTime read. The
 * raise buttons only send a level-up request; OnRaiseUpRide applies the reply and animates the new
 * numbers.
 */
using UnityEngine;
using System.Collections;
using SHJXCORE;
using selnero;
using selnero.message;
using System.Collections.Generic;
using System;
using SHJX_CORE;

/// <summary>
/// Each path constant below is the key for both AddSubObject in Init and FindSubObject later, so
/// renaming a node in the prefab means changing the matching string here.
/// </summary>
public class BeastPanel : PanelBase {

    private const string mDesc = "desc";
    /// <summary>
    /// Anchor for the preview model. Init reads its starting local z into modelZValue, and
    /// SetBeastModel moves it to the table's uiPos.
    /// </summary>
    private const string mModelPoint = "Model/ModelPoint/Anchor/Camera/Model";
    private const string mRideBtn = "Model/RideBtn";

    private const string mIconTex = "Model/Icon";
    private const string mNameLabel = "Model/Name";
    private const string mNameLabel2 = "Model/Name2";
    private const string mLevelLabel = "Model/Level";
    private const string mBeastSpeed = "Model/BeastSpeed";

    private const string mLevelGrid = "Raise/RaisePanel/Level";
    private const string mRaiseRate = "Raise/RaisePanel/Rate";
    private const string mRaiseConsume = "Raise/RaisePanel/Consume/Label";
    private const string mRaiseConsumeBg = "Raise/RaisePanel/Consume/0_Bg";
    private const string mRaiseConsumeIcon = "Raise/RaisePanel/Consume/1_Icon";
    private const string mRaiseBtn = "Raise/RaisePanel/RaiseBtn";
    private const string mRaiseBtnTips = "Raise/RaisePanel/RaiseBtn/Tips";
    private const string mRaiseBtn_OneKey = "Raise/RaisePanel/RaiseBtn_OneKey";
    private const string mRaiseBtnTips_OneKey = "Raise/RaisePanel/RaiseBtn_OneKey/Tips";

    private const string mPerformHint = "Perform/Hint";
    /// <summary>
    /// This relative path serves three lookups: the clickable hint button, its UILabel and its
    /// BoxCollider, which RefreshRaisePanel resizes to fit the text.
    /// </summary>
    private const string mPerformHintLabel = "GameObject/Label";
    private const string mRaisePanel = "Raise/RaisePanel";
    private const string mTopPanel = "Raise/TopPanel";
    private const string mTimeLimitPanel = "Raise/TimeLimitPanel";
    private const string mTimeLimitLabel = "Raise/TimeLimitPanel/Time";
    private const string mPerform = "Perform";
    private const string mRaise = "Raise";
    private const string mFightCapacityLabel = "FightCapacity/Value";

    private const string mBeastScrollView = "Beast/BeastList";
    private const string mBeastGrid = "Beast/BeastList/Grid";

    private const string mUpPageBtn = "Beast/UpArrow";
    private const string mDownPageBtn = "Beast/DownArrow";

    /// <summary>
    /// Resources path of the list button prefab. Each clone needs children named Icon, Fore, Tips,
    /// Default and UnObtain, which InitListPanel and RefreshBeastList look up by name.
    /// </summary>
    private const string mBeastBtnPrefab = "UI/Main/Partner/BeastBtn";

    /// <summary>
    /// Attribute rows are addressed by appending a slot number from 0 to 3 to these prefixes. The
    /// entries ending in 2 are a second copy of the name and value labels, and they are written
    /// with the same text.
    /// </summary>
    private const string mAttrName = "RideAttr/Attr_";
    private const string mAttrName2 = "GameObject/RideAttr/Attr_";
    private const string mAttrValue = "RideAttr/AttrValue_";
    private const string mAttrValue2 = "GameObject/RideAttr/AttrValue_";
    /// <summary>
    /// Overlay that is shown only while RaiseBeastAttribute counts up. Its RaiseValue_ labels show
    /// each stat's gain.
    /// </summary>
    private const string mRaiseUpObj = "RideAttr/RaiseUp";
    private const string mRaiseValue = "RideAttr/RaiseUp/RaiseValue_";

    /// <summary>
    /// Ride toggle under the preview. RefreshModelPanel sets it false only when the shown ride is
    /// the default one and the player is riding, RefreshRideBtn sets it from the riding state, and
    /// it is hidden for rides that are not owned.
    /// </summary>
    private UIToggle rideBtn;
    private GameObject rideModel;
    /// <summary>
    /// Item id of the current raise cost. RefreshRaisePanel sets it for raisable rides and
    /// OnCostIconClick hands it on. It keeps the last raisable ride's item while a timed, capped or
    /// unowned ride is selected.
    /// </summary>
    private int urlItemId = 0;

    private UIGrid grid;

    /// <summary>
    /// True when the selected index is an owned ride. RefreshRaisePanel sets it, and
    /// RefreshTipsAndPerform uses it to choose the Raise root or the Perform root.
    /// </summary>
    private bool HaveCurBest;

    /// <summary>
    /// Animator of the current preview model. It is null before a model loads or when the model has
    /// no Animator.
    /// </summary>
    private Animator beastAnim;
    /// <summary>
    /// Holds the buttons of owned rides only, in list order, so position i here is list index i and
    /// also key i of RideManager.showTipsList.
    /// </summary>
    private List<GameObject> ObtionRideObjList = new List<GameObject>();

    private float modelZValue = 2900f;
    private List<GameObject> childList = new List<GameObject>();


    /// <summary>
    /// Template ids of the ride types the player does not own, shown after the owned rides. The
    /// list is static, so every panel instance shares it.
    /// </summary>
    public static List<int> BeastsDefaults = new List<int>();

    /// <summary>
    /// Last tier (level[0]) seen by RefreshModelPanel; -1 means none has been seen yet.
    /// </summary>
    static int lastlevel = -1;
    /// <summary>
    /// Every sub-object is registered before the Init helpers run, because the helpers, and the
    /// RefreshPanel call inside InitListPanel, fetch them with FindSubObject.
    /// </summary>
    public override void Init()
    {
        base.Init();

        AddSubObject<UILabel>(mDesc);

        modelZValue = AddSubObject<Transform>(mModelPoint).localPosition.z;
        rideBtn = AddSubObject<UIToggle>(mRideBtn);
        AddSubObject<UIGrid>(mBeastGrid);

        AddSubObject<UILabel>(mNameLabel);
        AddSubObject<UILabel>(mNameLabel2);
        AddSubObject<UILabel>(mLevelLabel);
        AddSubObject<UITexture>(mIconTex);

        AddSubObject<Transform>(mLevelGrid);
        AddSubObject<UILabel>(mRaiseRate);
        AddSubObject<UILabel>(mRaiseConsume);
        AddSubObject<UISprite>(mRaiseConsumeBg);
        UITexture rci = AddSubObject<UITexture>(mRaiseConsumeIcon);
        // Uses = rather than +=, so this click handler replaces whatever the listener held. The
        // hint handlers below are added with +=.
        UIEventListener.Get(rci.gameObject).onClick = OnCostIconClick;

        UIButton label_hint = AddSubObject<UIButton>(mPerformHintLabel);
        UIEventListener.Get(label_hint.gameObject).onClick += onHintBtn;

        UIButton perform_hint = AddSubObject<UIButton>(mPerformHint);
        UIEventListener.Get(perform_hint.gameObject).onClick += onPHintBtn;

        AddSubObject<UIImageButton>(mRaiseBtn);
        AddSubObject<UISprite>(mRaiseBtnTips);

        AddSubObject<UIImageButton>(mRaiseBtn_OneKey);
        AddSubObject<UISprite>(mRaiseBtnTips_OneKey);

        // These two paths were already registered above as UIButton. They are registered again as
        // UILabel, the type RefreshRaisePanel later asks FindSubObject for.
        AddSubObject<UILabel>(mPerformHint);
        AddSubObject<UILabel>(mPerformHintLabel);

        AddSubObject<Transform>(mRaise);
        AddSubObject<Transform>(mPerform);

        AddSubObject<Transform>(mRaisePanel);
        AddSubObject<Transform>(mTopPanel);
        AddSubObject<Transform>(mTimeLimitPanel);
        AddSubObject<UILabel>(mTimeLimitLabel);

        AddSubObject<UILabel>(mFightCapacityLabel);

        AddSubObject<Transform>(mBeastSpeed);

        // Clears any pending ride change, because OnClickRideBtn and RefreshRideBtn ignore input
        // while this flag is set.
        RideManager.bDelayRide = false;

        // Order matters here: the attribute slots are hidden first, and then InitListPanel calls
        // RefreshPanel, which shows the used slots again for the selected ride.
        InitAttrPanel();
        InitRaisePanel();
        InitListPanel();
        InitModelPanel();
    }
  



    /// <summary>
    /// Runs after the frame's Update calls, so a preview that SetBeastModel left on the NGUI layer
    /// is moved to the UI model layer before it is rendered.
    /// </summary>
    void LateUpdate()
    {
        if (rideModel == null)
            return;

        // Checks every frame and puts the preview model and all its children back on the UI model
        // layer whenever its layer differs.
        if (rideModel.layer != LayerMask.NameToLayer(GameDefines.LayerUIModel))
        {
            rideModel.layer = LayerMask.NameToLayer(GameDefines.LayerUIModel);
            foreach (Transform trans in rideModel.gameObject.GetComponentsInChildren<Transform>())
            {
                trans.gameObject.layer = LayerMask.NameToLayer(GameDefines.LayerUIModel);
            }
        }
    }

    /// <summary>
    /// Runs at each enable. It sets the preview animator running again and stops coroutines from an
    /// earlier showing, such as a raise count-up or a pending openTargetRide.
    /// </summary>
    void OnEnable()
    {
        SetBeastAnim();
        StopAllCoroutines();
    }

    /// <summary>
    /// Runs the default list build and then the merge, in that order; InitListPanel and
    /// GetTemplateID both read the BeastsDefaults this leaves behind.
    /// </summary>
    public static void OnHandleBeastList()
    {
        // Only UnityException is caught and logged; an exception of any other type leaves the
        // method.
        try
        {
            InitDefaultBeasts();
            MergeBeasts();
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Static, so the default list can be prepared before any panel instance exists.
    /// </summary>
    static void InitDefaultBeasts()
    {
        try {
            // Rebuilt from the RideList table on each call, so MergeBeasts must run after this and
            // against the current obtained list.
            BeastsDefaults.Clear();
            // Adds one entry per RideList row, in the dictionary's enumeration order. That is also
            // the order of the unobtained buttons in the list.
            foreach (var i in RideList.m_dicValues) {
                RideList cfg = i.Value;
                BeastsDefaults.Add(cfg.origBeast);
            }
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    static void MergeBeasts()
    {
        try {
            IList<Msg_RideInfo> BeastsObtained = PersonControl.Instance.BeastsObtained;
            // Example: the defaults hold A (type 1) and B (type 2), and the player owns one type-2
            // ride. B is removed, so only A is shown as unobtained. A second owned type-2 ride
            // finds no match and removes nothing.
            for (int i = 0; i < BeastsObtained.Count; i++) {
                Msg_RideInfo ride = BeastsObtained[i];
                RideBase RideBase = Config.GetRideBase(ride.TempleteId);

                // For each obtained ride, the first default entry of the same rideType is removed,
                // so a type the player already owns is not shown again as unobtained. Only one
                // entry per obtained ride is removed.
                for (int k = 0; k < BeastsDefaults.Count; ++k) {
                    int id = BeastsDefaults[k];
                    RideBase temp = Config.GetRideBase(id);
                    if (temp.rideType == RideBase.rideType) {
                        BeastsDefaults.RemoveAt(k);
                        break;
                    }
                }
            }
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void InitModelPanel()
    {
        try {
            // Assigned with =, which replaces any earlier click handler on the ride toggle.
            UIEventListener.Get(rideBtn.gameObject).onClick = OnClickRideBtn;
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void InitRaisePanel() {
        try {
            // Both buttons are fetched by the paths registered in Init. The single raise and the
            // one-key raise both end in the same raise method.
            UIImageButton tempButton = FindSubObject<UIImageButton>(mRaiseBtn);
            UIEventListener.Get(tempButton.gameObject).onClick += OnClickRaiseBtn;
            UIImageButton onekeyButton = FindSubObject<UIImageButton>(mRaiseBtn_OneKey);
            UIEventListener.Get(onekeyButton.gameObject).onClick += OnClickRaiseBtn_OneKey;
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void InitAttrPanel()
    {
        try {
            // The raise overlay and all four attribute slots start hidden. _SetBeastAttribute
            // shows the name and value labels of the used slots, and only RaiseBeastAttribute
            // shows the RaiseValue_ labels.
            UIWidget raiseUpObj = AddSubObject<UIWidget>(mRaiseUpObj);
            NGUITools.SetActive(raiseUpObj.gameObject, false);

            for (int i = 0; i < 4; i++) {
                UILabel attrLabel = AddSubObject<UILabel>(string.Format("{0}{1}", mAttrName, i));
                UILabel valueLabel = AddSubObject<UILabel>(string.Format("{0}{1}", mAttrValue, i));
                UILabel raiseValueLabel = AddSubObject<UILabel>(string.Format("{0}{1}", mRaiseValue, i));
                NGUITools.SetActive(attrLabel.gameObject, false);
                NGUITools.SetActive(valueLabel.gameObject, false);
                NGUITools.SetActive(raiseValueLabel.gameObject, false);
            }
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// The total covers every owned ride, not only the selected one, so the same number is shown
    /// whichever list entry is selected.
    /// </summary>
    void RefeshFightValuePanel() {
        float combatPower = 0;
        UILabel label = FindSubObject<UILabel>(mFightCapacityLabel);

        IList<Msg_RideInfo> BeastsObtained = PersonControl.Instance.BeastsObtained;
        for (int i = 0; i < BeastsObtained.Count; i++)
        {
            Msg_RideInfo info = BeastsObtained[i];
            RideBase RideBase = Config.GetRideBase(info.TempleteId);

            if (null != RideBase)
            {
                float nAdd = AttrUtility.CalRideCombatPower(PersonControl.Instance.careerId, RideBase);
                // The ride flagged as default counts in full; every other owned ride counts at the
                // "beast_attr" constant3 ratio, or 0.3 when that constant is missing. Example:
                // 1000 default plus 500 other gives 1000 + 150 = 1150.
                if (info.DefFlag == 1)
                {
                    combatPower += nAdd;
                }
                else
                {
                    Constant cfg = Config.GetConstant("beast_attr");
                    if (cfg != null) {
                        combatPower += nAdd * cfg.constant3;
                    }
                    else {
                        combatPower += nAdd * 0.3f;
                    }
                }
            }
        }

        if (null != label)
        {
            // Rounded up, so 1150.2 shows as 1151. RaiseFightValue reads this label back with
            // int.Parse, so it must stay a plain integer.
            label.text = Mathf.CeilToInt(combatPower) + string.Empty;
        }
    }

    void RefeshFightValueLabel(int index)
    {
    }

    void InitListPanel() {
        try
        {
            // Set before any refresh runs; RefreshRaisePanel overwrites it for whichever index
            // ends up selected.
            HaveCurBest = true;
            UIImageButton upArrow = AddSubObject<UIImageButton>(mUpPageBtn);
            UIImageButton downArrow = AddSubObject<UIImageButton>(mDownPageBtn);

            // Cleared because the button list is rebuilt from scratch; RefreshTipsPanel reads the
            // new list.
            ObtionRideObjList.Clear();

            bool hasDefault = false;
            IList<Msg_RideInfo> BeastsObtained = PersonControl.Instance.BeastsObtained;
            AddSubObject<UIScrollView>(mBeastScrollView);
            grid = FindSubObject<UIGrid>(mBeastGrid);
            Transform[] gridChild = grid.GetComponentsInChildren<Transform>();
            // Index 0 is the grid's own transform, so only the children are destroyed before
            // rebuilding.
            for (int i = 1; i < gridChild.Length; i++)
            {
                Destroy(gridChild[i].gameObject);
            }
            GameObject rideBtnObj = Resources.Load(mBeastBtnPrefab) as GameObject;
			int l =0;
			l = BeastsObtained.Count;
            for (int i = 0; i < BeastsObtained.Count; i++)
            {
                // Buttons are named 00, 01 and so on. OnClickBeastBtn and RefreshBeastList get a
                // button's index from that name.
                GameObject rideBtn = NGUITools.AddChild(grid.gameObject, rideBtnObj);
                rideBtn.name = i.ToString("D02");
                Msg_RideInfo ride = BeastsObtained[i];
                RideBase RideBase = Config.GetRideBase(ride.TempleteId);
                UIEventListener.Get(rideBtn).onClick += OnClickBeastBtn;
                // Owned rides hide the UnObtain marker and the Tips badge. RefreshTipsPanel turns
                // Tips back on from RideManager.showTipsList.
                Transform unObtain = rideBtn.transform.FindChild("UnObtain");
                unObtain.gameObject.SetActive(false);
                Transform tTipsObj = rideBtn.transform.FindChild("Tips");
                tTipsObj.gameObject.SetActive(false);
				Transform icon = rideBtn.transform.FindChild("Icon");
				UISprite iSprite = icon.GetComponent<UISprite>();
				iSprite.spriteName = RideBase.rideIcon;
                Transform bg = rideBtn.transform.FindChild("Fore");
                UISprite bgSprite = bg.GetComponent<UISprite>();
                bgSprite.color = UIUtility.GetQualityColor(RideBase.rideQuality);
                // The default, pressed and hover colours are all set to the quality colour, so the
                // button keeps its tint in every state.
                UIButton button = rideBtn.GetComponent<UIButton>();
                if (button)
                {
                    button.defaultColor = UIUtility.GetQualityColor(RideBase.rideQuality);
                    button.pressedColor = UIUtility.GetQualityColor(RideBase.rideQuality);
                    button.hoverColor = UIUtility.GetQualityColor(RideBase.rideQuality);
                }
                // The default ride is refreshed into every section and its toggle is turned on.
                // updateSelf is false, so building the list does not touch the player's own mount
                // model.
                if (ride.DefFlag == 1)
                {
                    RefreshPanel(i, false);
                    hasDefault = true;
                    UIToggle uto = rideBtn.GetComponent<UIToggle>();
                    uto.value = true;
                }
                else
                {
                    // Only the default ride keeps its Default marker.
                    Transform defaultObj = rideBtn.transform.FindChild("Default");
                    defaultObj.gameObject.SetActive(false);
                }


                ObtionRideObjList.Add(rideBtn);
            }

            // The unobtained buttons are built like the owned ones, but UnObtain is left as the
            // prefab has it and they are not added to ObtionRideObjList. RefreshBeastList turns
            // UnObtain on for these indexes.
            for (int i = 0; i < BeastsDefaults.Count; i++)
            {
                GameObject rideBtn = NGUITools.AddChild(grid.gameObject, rideBtnObj);
                // Unobtained buttons are numbered on from the obtained count, so one index space
                // covers both lists; GetTemplateID subtracts the obtained count to reach
                // BeastsDefaults.
                rideBtn.name = (l + i).ToString("D02");
                RideBase RideBase = Config.GetRideBase(BeastsDefaults[i]);
                UIEventListener.Get(rideBtn).onClick += OnClickBeastBtn;
                // Unowned rides never show the Default marker.
                Transform Default = rideBtn.transform.FindChild("Default");
                Default.gameObject.SetActive(false);

                Transform icon = rideBtn.transform.FindChild("Icon");
                UISprite iSprite = icon.GetComponent<UISprite>();
                iSprite.spriteName = RideBase.rideIcon;

                Transform bg = rideBtn.transform.FindChild("Fore");
                UISprite bgSprite = bg.GetComponent<UISprite>();
                bgSprite.color = UIUtility.GetQualityColor(RideBase.rideQuality);
                UIButton button = rideBtn.GetComponent<UIButton>();
                if (button)
                {
                    button.defaultColor = UIUtility.GetQualityColor(RideBase.rideQuality);
                    button.pressedColor = UIUtility.GetQualityColor(RideBase.rideQuality);
                    button.hoverColor = UIUtility.GetQualityColor(RideBase.rideQuality);
                }
                Transform tTipsObj = rideBtn.transform.FindChild("Tips");
                tTipsObj.gameObject.SetActive(false);
            }


            // With no default ride, the first button, "00", is selected and shown.
            if (!hasDefault)
            {
                // Here updateSelf is true, unlike the default-ride path above, so a riding
                // player's own model is updated as well.
                RefreshPanel(0, true);
                Transform btn = grid.transform.FindChild("00");
                UIToggle uto = btn.GetComponent<UIToggle>();
                uto.value = true;
            }
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    /// <summary>
    /// 刷新tips提示显示，（在列表显示）
    /// </summary>
    public void RefreshTipsPanel()
    {
        if (ObtionRideObjList == null || ObtionRideObjList.Count == 0)
        {
            return;
        }

        for (int i = 0; i < ObtionRideObjList.Count; i++)
        {
            // An owned button's Tips badge is on only when showTipsList holds its index with a
            // true value; a missing key hides the badge.
            NGUITools.SetActive(ObtionRideObjList[i].transform.FindChild("Tips").gameObject, RideManager.showTipsList.ContainsKey(i) && RideManager.showTipsList[i]);
        }
    }
    /// <summary>
    /// Refreshes every section for the chosen index and records it as rideIndex. _RefreshPanel is
    /// the same except that it hides both the Raise and Perform roots first.
    /// </summary>
    public void RefreshPanel(int index, bool updateSelf = true)
    {
        try
        {
            RefreshModelPanel(index, updateSelf);
            RefreshRaisePanel(index, false);
			RefeshFightValuePanel();
            SetBeastAttribute(index, PersonControl.Instance);
            RefeshFightValueLabel(index);

            // Stored last. OnClickBeastBtn compares a clicked index with this value to skip
            // redrawing the entry already shown, and raise and SetRemainTime act on it.
            PersonControl.Instance.rideIndex = index;

        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
	
	public void _RefreshPanel(int index, bool updateSelf = true)
    {
        try
        {
            RefreshModelPanel(index, updateSelf);
            // Passing true hides both the Raise and the Perform roots. RefreshRaisePanel does not
            // show them again; RefreshTipsAndPerform does, using the HaveCurBest value this call
            // sets.
            RefreshRaisePanel(index, true);
			RefeshFightValuePanel();
            SetBeastAttribute(index, PersonControl.Instance);
            RefeshFightValueLabel(index);

            PersonControl.Instance.rideIndex = index;

        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Applies a raise result for index. bSuccess chooses between a full redraw with animation and
    /// a raise-panel redraw only.
    /// </summary>
    public void OnRaiseUpRide(int index, bool bSuccess)
    {
        // Stops any count-up still running from an earlier raise, so two coroutines never write
        // the same labels.
        StopAllCoroutines();

        try {
            if (bSuccess) {
                RefreshModelPanel(index, true);
                // Redrawn with the new template, so the stars, the cost and the button texts
                // reflect the new level.
                RefreshRaisePanel(index, false);
                // These coroutines animate the fight value and stats, so neither the fight value
                // nor SetBeastAttribute is refreshed directly on success.
                StartCoroutine(RaiseFightValue(index));
                StartCoroutine(RaiseBeastAttribute(index, PersonControl.Instance));

                PersonControl.Instance.rideIndex = index;
            }
            else {
                // On failure only the raise panel is redrawn, which updates the item count shown
                // in its consume label.
                RefreshRaisePanel(index, false);
            }
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    IEnumerator RaiseFightValue(int index)
    {
        float combatPower = 0;
        UILabel label = FindSubObject<UILabel>(mFightCapacityLabel);

        IList<Msg_RideInfo> BeastsObtained = PersonControl.Instance.BeastsObtained;
        for (int i = 0; i < BeastsObtained.Count; i++)
        {
            Msg_RideInfo info = BeastsObtained[i];
            RideBase RideBase = Config.GetRideBase(info.TempleteId);

            if (null != RideBase)
            {
				float nAdd = AttrUtility.CalRideCombatPower(PersonControl.Instance.careerId, RideBase);
                if (info.DefFlag == 1)
                {
					combatPower += nAdd;
                }
                else
                {
					Constant cfg = Config.GetConstant("beast_attr");
                    if (cfg != null) {
                        combatPower += nAdd * cfg.constant3;
                    }
                    else {
                        combatPower += nAdd * 0.3f;
                    }
                }
            }
        }
        // Starts from the number already on the label, so RefeshFightValuePanel must have filled
        // it first or the parse throws.
        int curPower = int.Parse(label.text);
        int targetPower = Mathf.CeilToInt(combatPower);
        // Ten steps 0.1 s apart take about one second. The last step's delta is the whole
        // remaining gap, rounded up, so the label ends on the target even when the power goes
        // down; for example, 130 to 100 steps by -3 each time.
        int addCount = 10;
        for (int i = 0; i < addCount; ++i)
        {
            // Each step covers the remaining gap split over the steps left, so the last step lands
            // on the target. Example: 100 to 130 over 10 steps adds 3 each time. The clamp keeps
            // rounding up from overshooting.
            float addDelta = (combatPower - curPower) / (addCount - i);
            curPower += Mathf.CeilToInt(addDelta);
            if (curPower > targetPower)
            {
                curPower = targetPower;
            }
            label.text = curPower.ToString();

            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Builds the same row list as SetBeastAttribute from the new template. It then counts each
    /// slot up from the value on screen to the new value and fades out the gain overlay.
    /// </summary>
    IEnumerator RaiseBeastAttribute(int i, SpritePlayer player)
    {
        int rideId = GetTemplateID(i);
        RideBase rideTbl = Config.GetRideBase(rideId);

        // At most four stat slots exist. The rows below are read in order, special rows first and
        // then common ones; a row counts only when its value, element 1, is positive.
        int AttrCount = 0;	
        // Sized six, the most rows that can pass: two special rows and four common ones.
        int[] AttrIds = new int[6];
        int[] AttrCurValue = new int[6];
        int[] AttrTargetValue = new int[6];

        /// 物理or魔法属性
        if (AttrUtility.IsPhysicalProfession(player.careerId))
        {
            if (rideTbl.specialPhyAttr1[1] > 0)
            {
                AttrIds[AttrCount] = rideTbl.specialPhyAttr1[0];
                AttrTargetValue[AttrCount] = rideTbl.specialPhyAttr1[1];
                AttrCount++;
            }
            if (rideTbl.specialPhyAttr2[1] > 0)
            {
                AttrIds[AttrCount] = rideTbl.specialPhyAttr2[0];
                AttrTargetValue[AttrCount] = rideTbl.specialPhyAttr2[1];
                AttrCount++;
            }
        }
        else
        {
            if (rideTbl.specialMagicAttr1[1] > 0)
            {
                AttrIds[AttrCount] = rideTbl.specialMagicAttr1[0];
                AttrTargetValue[AttrCount] = rideTbl.specialMagicAttr1[1];
                AttrCount++;
            }
            if (rideTbl.specialMagicAttr2[1] > 0)
            {
                AttrIds[AttrCount] = rideTbl.specialMagicAttr2[0];
                AttrTargetValue[AttrCount] = rideTbl.specialMagicAttr2[1];
                AttrCount++;
            }
        }
        if (rideTbl.commonAttr1[1] > 0)
        {
            AttrIds[AttrCount] = rideTbl.commonAttr1[0];
            AttrTargetValue[AttrCount] = rideTbl.commonAttr1[1];
            AttrCount++;
        }
        if (rideTbl.commonAttr2[1] > 0)
        {
            AttrIds[AttrCount] = rideTbl.commonAttr2[0];
            AttrTargetValue[AttrCount] = rideTbl.commonAttr2[1];
            AttrCount++;
        }
        if (rideTbl.commonAttr3[1] > 0)
        {
            AttrIds[AttrCount] = rideTbl.commonAttr3[0];
            AttrTargetValue[AttrCount] = rideTbl.commonAttr3[1];
            AttrCount++;
        }
        if (rideTbl.commonAttr4[1] > 0)
        {
            AttrIds[AttrCount] = rideTbl.commonAttr4[0];
            AttrTargetValue[AttrCount] = rideTbl.commonAttr4[1];
            AttrCount++;
        }


        // Only four slots exist on screen, so a fifth or sixth row is left out of the animation.
        AttrCount = Mathf.Min(AttrCount, 4);
        _SetAttributeName(AttrIds, AttrCount);

        /// 显示动画
        UIWidget raiseObj = FindSubObject<UIWidget>(mRaiseUpObj);
        NGUITools.SetActive(raiseObj.gameObject, true);
        // Alpha is reset to full in case an earlier fade was stopped part way.
        raiseObj.alpha = 1.0f;
        UILabel[] AttrValueLabel = new UILabel[4];
        UILabel[] AttrValueLabel2 = new UILabel[4];
        for (int item = 0; item < 4; ++item)
        {
            if (item < AttrCount)
            {
                AttrValueLabel[item] = FindSubObject<UILabel>(string.Format("{0}{1}", mAttrValue, item));
                // The second copy is registered by _SetBeastAttribute, so that method must already
                // have run for this slot, as RefreshPanel does, before this lookup.
                AttrValueLabel2[item] = FindSubObject<UILabel>(string.Format("{0}{1}", mAttrValue2, item));
                // The current value is parsed from the label SetBeastAttribute wrote, so these
                // labels must hold plain integers when the animation starts.
                AttrCurValue[item] = int.Parse(AttrValueLabel[item].text);
                UILabel addValueLabel = FindSubObject<UILabel>(string.Format("{0}{1}", mRaiseValue, item));
                NGUITools.SetActive(addValueLabel.gameObject, true);
                // Shows the gain as the target minus the value now on the label. Example: 120
                // shown with a target of 150 shows 30.
                addValueLabel.text = (AttrTargetValue[item] - AttrCurValue[item]).ToString();

            }
            else
            {
                // Unused slots hide their gain label.
                UILabel addValueLabel = FindSubObject<UILabel>(string.Format("{0}{1}", mRaiseValue, item));
                NGUITools.SetActive(addValueLabel.gameObject, false);
            }
        }

        int addCount = 10;
        int count = 0;
        while (count < addCount)
        {
            for (int item = 0; item < AttrCount; ++item)
            {
                // The same stepping as RaiseFightValue, per attribute: the remaining difference is
                // divided by the steps left and rounded up, then clamped at the target.
                float addDelta = (1.0f) * (AttrTargetValue[item] - AttrCurValue[item]) / (addCount - count);
                AttrCurValue[item] += Mathf.CeilToInt(addDelta);
                if (AttrCurValue[item] > AttrTargetValue[item])
                {
                    AttrCurValue[item] = AttrTargetValue[item];
                }
                AttrValueLabel[item].text = AttrCurValue[item].ToString();
                AttrValueLabel2[item].text = AttrCurValue[item].ToString();
            }
            yield return new WaitForSeconds(0.1f);
            count++;
        }

        // After the count-up, the raise overlay fades out at one alpha unit per second, then is
        // reset to full alpha and hidden for next time.
        while (raiseObj.alpha > 0)
        {
            raiseObj.alpha -= Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        // Restored so the next raise starts from a visible overlay.
        raiseObj.alpha = 1.0f;
        NGUITools.SetActive(raiseObj.gameObject, false);
    }

    /// <summary>
    /// Writes each used slot's name into both label copies. Unlike _SetBeastAttribute, it adds no
    /// colon and leaves the letter spacing as it was.
    /// </summary>
    void _SetAttributeName(int[] attrIds, int Count)
    {
        for (int i = 0; i < Count; i++)
        {
            int dId = 9200 + attrIds[i];
            string name = Config.GetDictionary(dId)._CN;
            UILabel attrLabel = FindSubObject<UILabel>(string.Format("{0}{1}", mAttrName, i));
            UILabel attrLabe2 = FindSubObject<UILabel>(string.Format("{0}{1}", mAttrName2, i));
            attrLabel.text = name;
            attrLabe2.text = name;
        }
    }

    /// <summary>
    /// Fills the name, level text, ride toggle, speed row and preview model for index. Unowned
    /// indexes reach their BeastsDefaults template through GetTemplateID.
    /// </summary>
    void RefreshModelPanel(int index, bool updateSelf = true)
    {
        try {
            // rideLevelTbl is the evolution row for this ride's rideLevel. Its level[0] and
            // level[1] are the two numbers shown in the second name label.
            int rideId = GetTemplateID(index);
            RideBase rideTbl = Config.GetRideBase(rideId);
            RideEvolution rideLevelTbl = Config.GetRideEvolution(rideTbl.rideLevel);

            /// 名字和等级
            int dId = 0;
            // Quality 1 to 5 picks a dictionary prefix 9001 to 9005, closed by entry 9000, around
            // the name. Any other quality leaves dId at 0.
            switch (rideTbl.rideQuality)
            {
                case 1: dId = 9001; break;
                case 2: dId = 9002; break;
                case 3: dId = 9003; break;
                case 4: dId = 9004; break;
                case 5: dId = 9005; break;
                default: break;
            }
            UILabel nameLabel = FindSubObject<UILabel>(mNameLabel);
            // Any label effect is removed from the name label on every refresh.
            nameLabel.effectStyle = UILabel.Effect.None;
            UILabel nameLabe2 = FindSubObject<UILabel>(mNameLabel2);
            nameLabel.text = Config.GetDictionary(dId)._CN + rideTbl.rideName + Config.GetDictionary(9000)._CN;
            UILabel levelLabel = FindSubObject<UILabel>(mLevelLabel);
            // Only owned rides get the ride toggle and the second name line. Unowned ones hide the
            // toggle and clear that line.
            if (index < PersonControl.Instance.BeastsObtained.Count)
            {
                rideBtn.gameObject.SetActive(true);
                // The toggle is false when this is the default ride and the player is riding, and
                // true otherwise. RefreshRideBtn sets it the same way from the riding state.
                if (index == PersonControl.Instance.DefaultBeast && RideManager.IsRiding(PersonControl.Instance))
                {
                    rideBtn.value = false;
                }
                else
                {
                    rideBtn.value = true;
                }
                // Timed rides show no tier text. The level label is hidden in both branches.
                if (rideTbl.activeTime > 0)
                {
                    NGUITools.SetActive(levelLabel.gameObject, false);
                    nameLabe2.text = string.Empty;
                }
                else
                {
                    NGUITools.SetActive(levelLabel.gameObject, false);
                    // lastlevel is static, so it carries across panel instances. A change in the
                    // tier (level[0]) stops any running one-key raise, so repeated raising halts
                    // when the tier changes.
                    if (lastlevel == -1)
                    {
                        lastlevel = rideLevelTbl.level[0];
                    }
                    else if (rideLevelTbl.level[0] != lastlevel)
                    {
                        lastlevel = rideLevelTbl.level[0];
                        CancelInvoke("raise");
                    }
                    // The second name line shows level[0] and then level[1], inside the format
                    // string's fixed text.
                    nameLabe2.text = string.Format("{0}阶{1}星", rideLevelTbl.level[0], rideLevelTbl.level[1]);    // 名字2
                }
            }
            else
            {
                nameLabe2.text = string.Empty;    // 名字2
                rideBtn.gameObject.SetActive(false);
                NGUITools.SetActive(levelLabel.gameObject, false);
            }

            SetBeastSpeed(rideTbl.speedRate, FindSubObject<Transform>(mBeastSpeed));

            // modelId[0] is the model to load. modelId[1] is passed as the level that
            // SetBeastModel gives to RideManager.SetRideModel. updateSelf decides whether the
            // player's own model is updated too.
            SetBeastModel(rideTbl.id, rideTbl.modelId[0], rideTbl.scaleParam, rideTbl.modelId[1], updateSelf);
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
      
    }

    /// <summary>
    /// 刷新PerformUI
    /// </summary>
    public void RefreshTipsAndPerform()
    {
        Transform raiseObj = FindSubObject<Transform>(mRaise);
        Transform perObj = FindSubObject<Transform>(mPerform);
        // Exactly one of the two roots is left active, chosen by the HaveCurBest value that the
        // last RefreshRaisePanel stored.
        if (HaveCurBest)
        {
            raiseObj.gameObject.SetActive(true);
            perObj.gameObject.SetActive(false);
        }
        else
        {
            raiseObj.gameObject.SetActive(false);
            perObj.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// When setactive is true, both section roots are hidden first. The rest fills in the hint
    /// text, then runs either the unowned branch or the owned one with its timed, capped and
    /// raisable cases.
    /// </summary>
    void RefreshRaisePanel(int index, bool setactive)
    {
        try
        {
            CancelInvoke("SetRemainTime");
            int rideId = GetTemplateID(index);
            RideBase rideTbl = Config.GetRideBase(rideId);
            RideEvolution rideLevelTbl = Config.GetRideEvolution(rideTbl.rideLevel);

            Transform raiseObj = FindSubObject<Transform>(mRaise);
            Transform perObj = FindSubObject<Transform>(mPerform);

            if (setactive)
            {
                raiseObj.gameObject.SetActive(false);
                perObj.gameObject.SetActive(false);
            }
            ///查找当前类型的坐骑，以此取得描述文字
            RideList cur = null;
            // Finds the RideList row whose origBeast shares this ride's rideType. If none matches,
            // cur is left at the last row looked at, and it is null when the table is empty.
            foreach (var i in RideList.m_dicValues)
            {
                cur = i.Value;
                int RideTblId = cur.origBeast;
                RideBase tempRideTbl = Config.GetRideBase(RideTblId);
                if (tempRideTbl.rideType == rideTbl.rideType)
                {
                    break;
                }
            }


            UILabel hintLabel = FindSubObject<UILabel>(mPerformHintLabel);
            // The [u] prefix is NGUI markup that underlines the text so it reads as a link.
            hintLabel.text = "[u]" + cur.describe;
            BoxCollider boxCollider = FindSubObject<BoxCollider>(mPerformHintLabel);
            // The click box is made 20 units larger than the label text on each side, so the
            // underlined link stays easy to tap as the text length changes.
            Vector3 boxSize = new Vector3(hintLabel.localSize.x + 20f, hintLabel.localSize.y + 20f, 1f);
            boxCollider.size = boxSize;
            //反着判断是为了处理没有最牛坐骑的情况
            if (index >= PersonControl.Instance.BeastsObtained.Count)
            {
                // For an unowned index, only the Perform hint text and its click box are
                // refreshed. The stars, costs and time-limit panel keep whatever they last showed.
                HaveCurBest = false;
                UILabel ideaLabel = FindSubObject<UILabel>(mPerformHint);
                ideaLabel.text = "[u]" + cur.describe;
                BoxCollider bc1 = FindSubObject<BoxCollider>(mPerformHint);
                Vector3 BoxSize1 = new Vector3(ideaLabel.localSize.x + 20f, ideaLabel.localSize.y + 20f, 1f);
                bc1.size = BoxSize1;
            }
            else
            {
                HaveCurBest = true;
                // Example: a level[1] of 3 fills the icons named 0, 1 and 2 and leaves the rest
                // empty.
                int level = rideLevelTbl.level[1];
                Transform levelGrid = FindSubObject<Transform>(mLevelGrid);
                for (int i = 0; i < levelGrid.childCount; i++)
                {
                    Transform trans = levelGrid.GetChild(i);
                    // Icon names must be plain integers. Otherwise Convert.ToInt32 throws
                    // FormatException, which the UnityException catch below does not handle.
                    int iLevel = Convert.ToInt32(trans.name);
                    // Star icons are named by number. Those numbered below the current star count
                    // (level[1]) are shown filled.
                    if (iLevel < level)
                    {
                        SetLevelIconActive(trans, true);
                    }
                    else
                    {
                        SetLevelIconActive(trans, false);
                    }
                }

                Transform raiseGameObj = FindSubObject<Transform>(mRaisePanel);
                Transform topPanelObj = FindSubObject<Transform>(mTopPanel);
                Transform timeLimitPanelObj = FindSubObject<Transform>(mTimeLimitPanel);
                // The star grid is shown by default and is hidden again only in the capped case
                // below.
                NGUITools.SetActive(FindSubObject<Transform>(mLevelGrid).gameObject, true);

                // Timed rides cannot be raised. They show only the time-limit panel, which
                // SetRemainTime refreshes every 60 seconds; the CancelInvoke at the top stops the
                // previous ride's timer.
                if (rideTbl.activeTime > 0)
                {
                    raiseGameObj.gameObject.SetActive(false);
                    topPanelObj.gameObject.SetActive(false);
                    timeLimitPanelObj.gameObject.SetActive(true);
                    InvokeRepeating("SetRemainTime", 0.0f, 60.0f);

                }
                else if (rideTbl.netxRideId <= 0)
                {
                    raiseGameObj.gameObject.SetActive(false);
                    topPanelObj.gameObject.SetActive(true);
                    timeLimitPanelObj.gameObject.SetActive(false);
                    NGUITools.SetActive(FindSubObject<Transform>(mLevelGrid).gameObject, false);
                }
                else
                {
                    raiseGameObj.gameObject.SetActive(true);
                    topPanelObj.gameObject.SetActive(false);
                    timeLimitPanelObj.gameObject.SetActive(false);
                    UIImageButton raiseBtn = FindSubObject<UIImageButton>(mRaiseBtn);
                    // Child 1 of each raise button is its label. The one-key label gets the same
                    // text with a fixed prefix.
                    UILabel raiseBtnTips = raiseBtn.transform.GetChild(1).GetComponent<UILabel>();

                    UIImageButton raiseBtnOneKey = FindSubObject<UIImageButton>(mRaiseBtn_OneKey);
                    UILabel raiseBtnTips_OneKey = raiseBtnOneKey.transform.GetChild(1).GetComponent<UILabel>();

                    // At 10 stars the button text switches to dictionary entry 8017 instead of
                    // 8018.
                    if (rideLevelTbl.level[1] == 10)
                    {
                        raiseBtnTips.text = Config.GetDictionary(8017)._CN;
                        raiseBtnTips_OneKey.text = "一键" + Config.GetDictionary(8017)._CN;
                    }
                    else
                    {
                        raiseBtnTips.text = Config.GetDictionary(8018)._CN;
                        raiseBtnTips_OneKey.text = "一键" + Config.GetDictionary(8018)._CN;
                    }

          
                    int[] tb_upgradewhite=null;
                    // The upgrade row depends on quality. Fields read here: [0] item id, [2] item
                    // count needed, [3] shown rate. A quality outside 1 to 5 leaves the row null.
                    switch (rideTbl.rideQuality)
                    {
                            
                        case 1:
                          
                            tb_upgradewhite = rideLevelTbl.upgradeWhite;
                            break;
                        case 2:
                            tb_upgradewhite = rideLevelTbl.upgradeBlue;
                            break;
                        case 3:
                            tb_upgradewhite = rideLevelTbl.upgradePurple;
                            break;
                        case 4:
                            tb_upgradewhite = rideLevelTbl.upgradeGolden;
                            break;
                        case 5:
                            tb_upgradewhite = rideLevelTbl.upgradeOrange;
                            break;
                        default:
                            break;
                    }
                    UILabel rateLabel = FindSubObject<UILabel>(mRaiseRate);
                    // Element 3 of the row is shown as the success percentage; for example, 35 is
                    // shown as 35%.
                    int rate = tb_upgradewhite[3];
                    rateLabel.text = rate.ToString() + "%";


                    int itemBy_id =  tb_upgradewhite[0];
                    int itemCost = tb_upgradewhite[2];

                    Item itemTbl = Config.GetItem(itemBy_id);
                    int itemNum = ItemHelper.GetItemCount(itemBy_id, true);

                    UILabel consumeLabel = FindSubObject<UILabel>(mRaiseConsume);
                    consumeLabel.text = string.Format("{0}/{1}", itemNum, itemCost);
                    // With enough items, the count is wrapped in dictionary entries 9011 and 9000
                    // and the tip sprites of both buttons are shown. With too few, entry 9010 is
                    // used and the sprites are hidden. Example: 3 held and 5 needed shows 3/5 with
                    // the 9010 prefix.
                    if (itemNum >= itemCost)
                    {
                        consumeLabel.text = Config.GetDictionary(9011)._CN + consumeLabel.text + Config.GetDictionary(9000)._CN;
                        NGUITools.SetActive(FindSubObject<UISprite>(mRaiseBtnTips).gameObject, true);
                        NGUITools.SetActive(FindSubObject<UISprite>(mRaiseBtnTips_OneKey).gameObject, true);
                    }
                    else
                    {
                        consumeLabel.text = Config.GetDictionary(9010)._CN + consumeLabel.text + Config.GetDictionary(9000)._CN;
                        NGUITools.SetActive(FindSubObject<UISprite>(mRaiseBtnTips).gameObject, false);
                        NGUITools.SetActive(FindSubObject<UISprite>(mRaiseBtnTips_OneKey).gameObject, false);
                    }
                    UISprite bgSprite = FindSubObject<UISprite>(mRaiseConsumeBg);
                    // The cost icon's frame takes the item's quality colour, and its texture comes
                    // from ItemHelper.
                    bgSprite.color = UIUtility.GetQualityColor(itemTbl.quality);
                    UITexture iconTexture = FindSubObject<UITexture>(mRaiseConsumeIcon);
                    iconTexture.mainTexture = ItemHelper.GetIconTexture(itemTbl);
                    // Remembered for OnCostIconClick, which opens the page for getting this item.
                    urlItemId = itemBy_id;
                }

            }


        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    /// <summary>
    /// The hint labels under Raise and under Perform both lead to the same text-based routing.
    /// </summary>
    void onHintBtn(GameObject go)
    {
        processGet(go);
    }

    void onPHintBtn(GameObject go)
    {
        processGet(go);
    }

    void processGet(GameObject go)
    {
        // go is the clicked label object. Its text holds the [u] prefix plus the ride type's
        // describe field, and Contains still matches inside it.
        UILabel tlb = go.GetComponent<UILabel>();
        Debug.LogError(tlb.text);
        // Hint labels are matched by the words in their text. Each match closes this panel and
        // opens the matching source; the first match, a main-quest hint, opens nothing.
        if (tlb.text.Contains("主线任务"))
        {            
            return;
        }
        // The checks run in this order and the first phrase found wins, so a text that contains
        // two phrases goes to the earlier branch. Each branch unloads PartnerPanel before opening
        // its target.
        if (tlb.text.Contains("荣誉商店"))
        {
            UnLoad(Panels.PartnerPanel);
            // The exchange shop panel is created only when it is not already loaded, and is then
            // opened with NPCFunctionType.ZhanHunShop.
            if (null == UIControl.GetPanel(Panels.ExchangeShopPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.ExchangeShop);
            }
            ExchangeShopPanel _panel = UIControl.GetPanel(Panels.ExchangeShopPanel) as ExchangeShopPanel;
            if (null != _panel)
            {
                _panel.ShowPanel(NPCFunctionType.ZhanHunShop);
            }
            return;
        }
        if (tlb.text.Contains("帮会积分商店"))
        {
            UnLoad(Panels.PartnerPanel);
            // Unlike the exchange shop, the score shop is initialised on every click, before
            // ShowPanel(16, true) is called.
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ScoreShopPanel);
            ScoreShopPanel _panel = UIControl.GetPanel(Panels.ScoreShopPanel) as ScoreShopPanel;
            if (null != _panel)
            {
                _panel.ShowPanel(16,true);
            }
            return;
        }
        if (tlb.text.Contains("首充礼包"))
        {
            UnLoad(Panels.PartnerPanel);
            if (null == UIControl.Instance.PanelManager.GetPanel(Panels.FirstChargePanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.FirstChargePanel);
            }
            UIControl.Instance.PanelManager.GetPanel(Panels.FirstChargePanel).Show(true);
            return;
        }
        if (tlb.text.Contains("帮战冠军"))
        {
            UnLoad(Panels.PartnerPanel);
            // This branch only sends the request through GangModel; no panel is opened here.
            GangModel.instance.ReqCGAskGangFightWinInfo();
            return;
        }
        if (tlb.text.Contains("第3天"))
        {
            UnLoad(Panels.PartnerPanel);
            if (null == UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel))
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.RewardPanel);
            }
            // The reward panel gets setLoginFirst(false), then Show, then SOpenType, in that
            // order.
            RewardPanel _RewardPanel = UIControl.Instance.PanelManager.GetPanel(Panels.RewardPanel) as RewardPanel;
            if (_RewardPanel != null)
            {
                _RewardPanel.setLoginFirst(false);
                _RewardPanel.Show(true);
                _RewardPanel.SOpenType();
            }
            return;
        }
        if (tlb.text.Contains("至尊vip"))
        {
            UnLoad(Panels.PartnerPanel);
            ChargeDataModel.Instance.OpenVipPanel(vipType.privilege);
            return;
        }
        if (tlb.text.Contains("超级坐骑包"))
        {
            UnLoad(Panels.PartnerPanel);
            IngotShopManager.Instance.OpenIngotShopByItem(4009);
            return;
        }
    }

    /// <summary>
    /// Updates the markers on every grid child, looking each button up by its name, so buttons are
    /// matched by index and not by child order.
    /// </summary>
    public void RefreshBeastList()
    {
        try
        {
            IList<Msg_RideInfo> BeastsObtained = PersonControl.Instance.BeastsObtained;
            UIGrid grid = FindSubObject<UIGrid>(mBeastGrid);
            for (int j = 0; j < grid.transform.childCount; j++)
            {
                Transform btnObj = grid.transform.FindChild(j.ToString("D02"));
                Transform unObtain = btnObj.FindChild("UnObtain");
                Transform defaultObj = btnObj.FindChild("Default");
                // Owned indexes show Default according to DefFlag and hide UnObtain; every later
                // index hides Default and shows UnObtain.
                if (j < BeastsObtained.Count)
                {
                    Msg_RideInfo ride = BeastsObtained[j];
                    if (ride.DefFlag == 1)
                    {
                        defaultObj.gameObject.SetActive(true);
                    }
                    else
                    {
                        defaultObj.gameObject.SetActive(false);
                    }
                    unObtain.gameObject.SetActive(false);
                }
                else
                {
                    defaultObj.gameObject.SetActive(false);
                    unObtain.gameObject.SetActive(true);
                }

            }
            // The fight value is recomputed because a change of default ride changes which ride
            // counts in full.
            RefeshFightValuePanel();
            RefeshFightValueLabel(PersonControl.Instance.rideIndex);
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public void OnClickBeastBtn(GameObject btn)
    {
        try
        {
            // A button's list index comes from its first two name characters, as set by the "D02"
            // names when the list is built; names past 99 would be three digits and read wrong
            // here.
            int index = Convert.ToInt32(btn.name.Substring(0, 2));
            // Clicking the entry already shown does nothing. Any other entry is redrawn with
            // updateSelf false, so browsing the list does not change the player's own mount model.
            if (PersonControl.Instance.rideIndex != index)
            {
                _RefreshPanel(index,false);
            }
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public void OnClickRideBtn(GameObject btn)
    {
        try
        {
            // Clicks are ignored while a ride change is still waiting, so the toggle and the ride
            // state stay in step.
            if (RideManager.bDelayRide)
            {
                return;
            }
            // The second argument is true when the selected list index differs from the player's
            // DefaultBeast.
            RideManager.ToggleRide(false, PersonControl.Instance.rideIndex != PersonControl.Instance.DefaultBeast);
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }




    public void OnClickRaiseBtn_OneKey(GameObject btn)
    {
        // Tries a raise every second until raise() cancels itself: on a timed ride, a capped ride
        // or too few items, or when a tier change is seen in RefreshModelPanel.
        InvokeRepeating("raise", 0.0f, 1.0f);
    }

    void raise()
    {
        try
        {

            // Always acts on the stored rideIndex, not on the clicked button, so it raises
            // whichever ride RefreshPanel last stored.
            int index = PersonControl.Instance.rideIndex;
            int rideId = GetTemplateID(index);
            RideBase rideTbl = Config.GetRideBase(rideId);
            RideEvolution rideLevelTbl = Config.GetRideEvolution(rideTbl.rideLevel);

            // The checks run in the same order as RefreshRaisePanel's branches: timed ride, then
            // capped ride, then item count. Each failure shows a red floating tip from the
            // dictionary and stops the one-key repeat.
            if (rideTbl.activeTime > 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8011)._CN, Color.red, 0.0f);
                CancelInvoke("raise");
                return;
            }
            // A zero or negative next id stops the raise here, matching RefreshRaisePanel, which
            // treats such a ride as capped and hides the button.
            if (rideTbl.netxRideId <= 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8012)._CN, Color.red, 0.0f);
                CancelInvoke("raise");
                return;
            }
            int[] tb_upgradewhite = null;
            // Uses the same quality-to-row choice as RefreshRaisePanel; element 0 is the item id
            // and element 2 the count needed.
            switch (rideTbl.rideQuality)
            {
                
                case 1:
                  
                    tb_upgradewhite = rideLevelTbl.upgradeWhite;
                    break;
                case 2:
                    tb_upgradewhite = rideLevelTbl.upgradeBlue;
                    break;
                case 3:
                    tb_upgradewhite = rideLevelTbl.upgradePurple;
                    break;
                case 4:
                    tb_upgradewhite = rideLevelTbl.upgradeGolden;
                    break;
                case 5:
                    tb_upgradewhite = rideLevelTbl.upgradeOrange;
                    break;
                default:
                    break;
            }
            int itemBy_id = tb_upgradewhite[0];
            int rate = tb_upgradewhite[1];
            int itemCost = tb_upgradewhite[2];

            int itemNum = ItemHelper.GetItemCount(itemBy_id, true);
            // Example: 5 items needed with 4 held shows tip 8013 and ends the repeat before any
            // request is sent.
            if (itemNum < itemCost)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8013)._CN, Color.red, 0.0f);
                CancelInvoke("raise");
                return;
            }

            // Only the request is sent, with IsAutoMoney 0; the result comes back through
            // OnRaiseUpRide.
            CGRideLevelUp mSend = new CGRideLevelUp();
            mSend.RideIndex = index;
            mSend.IsAutoMoney = 0;
            NetManager.Instance.SendToGameServer(mSend);
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    public void OnClickRaiseBtn(GameObject btn)
    {
        raise();
    }

    int GetTemplateID(int index)
    {
        try
        {
            // Owned indexes read the server-provided obtained list directly.
            if (index < PersonControl.Instance.BeastsObtained.Count)
            {
                return PersonControl.Instance.BeastsObtained[index].TempleteId;
            }
            else
            {
                // Indexes at or past the obtained count map into BeastsDefaults, e.g. with 3
                // obtained, index 5 reads BeastsDefaults[2].
                return BeastsDefaults[index - PersonControl.Instance.BeastsObtained.Count];
            }
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
            // -1 is returned only when a UnityException is caught.
            return -1;
        }
    }

    /// <summary>
    /// With updateSelf set and the player riding, the level is also applied to the player's dummy
    /// model. The level argument is modelId[1] from RefreshModelPanel.
    /// </summary>
    void SetBeastModel(int rideId, int modelId, float ModelSize, int level, bool updateSelf = true)
    {
        try
        {
            Debug.LogError("modelId: " + modelId);

            // Captured by the load callback, which parents the new model here and moves this
            // transform to the table position.
            Transform modelTrans = FindSubObject<Transform>(mModelPoint);
            // The model loads asynchronously. The callback checks that the panel still exists and
            // destroys the loaded object if not, so a model finishing after the panel closed is
            // not left behind.
            ResourceManager.Instance.CreateGameObjectAsync(modelId, delegate(int tblId, UnityEngine.Object obj, object param)
            {
                if (null != obj)
                {
                    PanelBase panel = UIControl.GetPanel(Panels.PartnerPanel);
                    if (null != panel && null != modelTrans)
                    {
                        if (rideModel != null)
                        {
                            // Only one preview model exists at a time; the earlier one is
                            // destroyed before the new one is attached.
                            DestroyImmediate(rideModel);
                        }
                        rideModel = null;
                        rideModel = obj as GameObject;
                        // The model is parented to the anchor and placed at the anchor's origin
                        // further down; the anchor's own local position is what uiPos sets.
                        rideModel.transform.parent = modelTrans;

                        // 设置图像位置
                        rideModel.transform.localRotation = Quaternion.identity;
                        // screem_bl is width divided by height; for example, 1920 by 1080 gives
                        // about 1.778.
                        float screem_bl = 1f * Screen.width / Screen.height;
                        RideList rideListTbl = null;
                        // Looks for the RideList row whose origBeast is this ride. If none
                        // matches, the last row looked at supplies uiPos.
                        foreach (var i in RideList.m_dicValues)
                        {
                            rideListTbl = i.Value;
                            if (rideListTbl.origBeast == rideId)
                            {
                                break;
                            }
                        }
                        if (rideListTbl != null && rideListTbl.uiPos != null)
                        {
                            // uiPos holds three comma-separated numbers, x, y and z, which are
                            // read with float.Parse.
                            string[] rideListTblUipos = rideListTbl.uiPos.Split(',');
                            if (rideListTblUipos[0] == null || rideListTblUipos[1] == null || rideListTblUipos[2] == null)
                            {
                                Debug.LogError("[Error] [BeastPanel] sp is NULL !");
                            }
                            else
                            {
                                float vx = float.Parse(rideListTblUipos[0]);
                                float vy = float.Parse(rideListTblUipos[1]);
                                float vz = float.Parse(rideListTblUipos[2]);

                                // The table depth is scaled by 1.775 divided by the current
                                // width/height ratio. Example: at 16:9 (1.778) the depth stays
                                // about the same, and at 4:3 (1.333) it grows by about 1.33 times,
                                // pushing the model back.
                                vz = vz * 1.775f / screem_bl;
                                modelTrans.localPosition = new Vector3(vx, vy, vz);
                            }
                        }
                        else
                        {
                            Debug.LogError("[Error] [BeastPanel] rideListTbl || uipos is NULL !");
                        }

                        rideModel.name = "beast";
                        // The model is put on the NGUI layer here. LateUpdate then moves it and
                        // its children to the UI model layer on the next frame.
                        Utility.SetLayer(rideModel.transform, LayerMask.NameToLayer(GameDefines.LayerNGUI));

                        // A DummyBeast component is added to every preview model that loads.
                        rideModel.AddComponent<DummyBeast>();

                        // The level is applied to the preview first. The player's dummy gets the
                        // same level only when updateSelf is set and the player is riding.
                        RideManager.SetRideModel(rideModel.transform, level);

                        if (updateSelf && null != PersonControl.Instance && RideManager.IsRiding(PersonControl.Instance))
                        {
                            RideManager.SetRideModel(PersonControl.Instance.dummyPlayer.transform, level);
                        }

                        // Position and scale are set after SetRideModel, so this call's values
                        // win.
                        rideModel.transform.localPosition = Vector3.zero;
                        rideModel.transform.localScale = new Vector3(ModelSize, ModelSize, ModelSize);

                        // GetComponent returns null when the model has no Animator, and
                        // SetBeastAnim then does nothing.
                        beastAnim = rideModel.GetComponent<Animator>();
                        SetBeastAnim();

                        // Ride effects are created on the UI model layer, the same layer
                        // LateUpdate enforces for the model.
                        Utility.InitRideEffect(rideId, rideModel, LayerMask.NameToLayer(GameDefines.LayerUIModel));
                    }
                    else
                    {
                        Destroy(obj);
                    }
                }
            }, null, modelTrans);
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void SetBeastAnim()
    {
        if (null != beastAnim)
        {
            // Sets the Animator's run bool to true on every call; nothing in this class sets it
            // back to false.
            beastAnim.SetBool("run", true);
        }
    }

    public void RefreshRideBtn(bool isRide)
    {
        try
        {
            if (RideManager.bDelayRide)
            {
                return;
            }
            // isRide true turns the toggle off, which matches RefreshModelPanel setting it false
            // while riding.
            rideBtn.value = !isRide;           
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void SetLevelIconActive(Transform trans, bool active)
    {
        try
        {
            if (active)
            {            
                // Only the full sprite's enabled flag changes; the icon object stays active, so
                // the grid layout does not shift.
                Transform full = trans.FindChild("full");
                UISprite fullSprite = full.GetComponent<UISprite>();
                fullSprite.enabled = true;
            }
            else
            {
                Transform full = trans.FindChild("full");
                UISprite fullSprite = full.GetComponent<UISprite>();                
                fullSprite.enabled = false;
            }
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void SetBeastAttribute(int i, SpritePlayer player)
    {
        try
        {
            int rideId = GetTemplateID(i);
            RideBase rideTbl = Config.GetRideBase(rideId);
            // count advances for every row with a positive value, even when _SetBeastAttribute
            // skips that row, so slot positions match the order RaiseBeastAttribute builds.
            int count = 0;
            /// 物理or魔法属性
            if (AttrUtility.IsPhysicalProfession(player.careerId))
            {
                if (rideTbl.specialPhyAttr1[1] > 0)
                {
                    _SetBeastAttribute(count++, rideTbl.specialPhyAttr1);
                }
                if (rideTbl.specialPhyAttr2[1] > 0)
                {
                    _SetBeastAttribute(count++, rideTbl.specialPhyAttr2);
                }
            }
            else
            {
                if (rideTbl.specialMagicAttr1[1] > 0)
                {
                    _SetBeastAttribute(count++, rideTbl.specialMagicAttr1);
                }
                if (rideTbl.specialMagicAttr2[1] > 0)
                {
                    _SetBeastAttribute(count++, rideTbl.specialMagicAttr2);
                }
            }
            if (rideTbl.commonAttr1[1] > 0)
            {
                _SetBeastAttribute(count++, rideTbl.commonAttr1);
            }
            if (rideTbl.commonAttr2[1] > 0)
            {
                _SetBeastAttribute(count++, rideTbl.commonAttr2);
            }
            if (rideTbl.commonAttr3[1] > 0)
            {
                _SetBeastAttribute(count++, rideTbl.commonAttr3);
            }
            if (rideTbl.commonAttr4[1] > 0)
            {
                _SetBeastAttribute(count++, rideTbl.commonAttr4);
            }
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void _SetBeastAttribute(int index, int[] value)
    {
        try
        {
            // Slots past the fourth and rows whose attribute id is 0 are skipped; the caller's
            // count still advances, so later rows can land in slots above 3 and be dropped.
            if (index < 4 && value[0] != 0)
            {
                // The stat's display name is looked up in the dictionary at 9200 plus the
                // attribute id.
                int dId = 9200 + value[0];
                string name = Config.GetDictionary(dId)._CN;
                string attrValue = value[1].ToString();
                UILabel attrLabel = FindSubObject<UILabel>(string.Format("{0}{1}", mAttrName, index));
                // The second copies are registered here, not in Init. RaiseBeastAttribute and
                // _SetAttributeName fetch them later with FindSubObject by the same paths.
                UILabel attrLabel2 = AddSubObject<UILabel>(string.Format("{0}{1}", mAttrName2, index));
                UILabel valueLabel = FindSubObject<UILabel>(string.Format("{0}{1}", mAttrValue, index));
                UILabel valueLabel2 = AddSubObject<UILabel>(string.Format("{0}{1}", mAttrValue2, index));
                NGUITools.SetActive(attrLabel.gameObject, true);
                NGUITools.SetActive(valueLabel.gameObject, true);
                attrLabel.text = name + "：";
                attrLabel2.text = name + "：";

                // Longer names get tighter letter spacing so they fit the same width.
                if (attrLabel.text.Length > 4)
                {
                    // The length includes the full-width colon. A three-character name gives 4 and
                    // keeps spacing 10, while a four-character name gives 5 and drops to 2.
                    attrLabel.spacingX = 2;
                }
                else
                {
                    attrLabel.spacingX = 10;
                }

                if (attrLabel2.text.Length > 4)
                {
                    attrLabel2.spacingX = 2;
                }
                else
                {
                    attrLabel2.spacingX = 10;
                }

                // Both value copies get the same text, and RaiseBeastAttribute later parses the
                // first one as an integer.
                valueLabel.text = attrValue;
                valueLabel2.text = attrValue;
            }
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void SetBeastSpeed(int value, Transform transform)
    {
        // The row name is dictionary entry 9257 and the value is speedRate as a percent, so 20
        // shows as +20%. Both are drawn in green.
        string name = Config.GetDictionary(9257)._CN;
        string attrValue = "+" + value +"%";

        // The speed row needs two direct children, named name and value.
        Transform attrLabel = transform.Find("name");
        Transform valueLabel = transform.FindChild("value");
        UILabel attrUILabel = attrLabel.GetComponent<UILabel>();
        UILabel valueUILabel = valueLabel.GetComponent<UILabel>();

        attrUILabel.text = name;        
        attrUILabel.color = Color.green;

        valueUILabel.text = attrValue;        
        valueUILabel.color = Color.green;
    }

    void SetRemainTime()
    {
        try
        {
            int index = 0;
            index = PersonControl.Instance.rideIndex;
            UILabel timeLabel = FindSubObject<UILabel>(mTimeLimitLabel);
            // Reads BeastsObtained at rideIndex. This timer is started only by RefreshRaisePanel,
            // for an owned timed ride.
            Msg_RideInfo ride = PersonControl.Instance.BeastsObtained[index];
            // RemainTime is read as Unix seconds in UTC and compared with the current UTC time.
            // The label shows the days, hours and minutes left.
            DateTime time = new DateTime(1970, 1, 1, 0, 0, 0);
            time = time.AddSeconds(Convert.ToDouble(ride.RemainTime));
            // Example: a RemainTime 90,000 seconds after the current UTC time leaves 1 day, 1 hour
            // and 0 minutes. A time already past gives negative parts.
            TimeSpan dtTimeSpan = time - DateTime.UtcNow;
            int day = dtTimeSpan.Days;
            int hour = dtTimeSpan.Hours;
            int min = dtTimeSpan.Minutes;
            timeLabel.text = day.ToString() + Config.GetDictionary(3034)._CN +
                hour.ToString() + Config.GetDictionary(3028)._CN +
                min.ToString() + Config.GetDictionary(3029)._CN;
        } catch (UnityException e) {
            // Failing here cancels the repeating timer so the error is not logged every minute.
            CancelInvoke("SetRemainTime");
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    string GetBeastNameWithColor(RideBase rideTbl)
    {
        // 9000 plus quality gives the same 9001 to 9005 prefixes as RefreshModelPanel; for
        // example, quality 4 reads entry 9004.
        return Config.GetDictionary(9000 + rideTbl.rideQuality)._CN +
               rideTbl.rideName +
               Config.GetDictionary(9000)._CN;
    }

    public void GuideCloseButton()
    {
    }

    public void OnCostIconClick(GameObject button)
    {
        int index = 0;

        UIGrid grid = FindSubObject<UIGrid>(mBeastGrid);
        // GetComponentsInChildren without the include-inactive flag returns only active toggles,
        // in hierarchy order, so index is a position among them.
        UIToggle[] toggleBtns = grid.GetComponentsInChildren<UIToggle>();
        for (int i = 0; i < toggleBtns.Length; i++)
        {
            // Takes the last checked toggle in the grid; index stays 0 if none is checked.
            if (toggleBtns[i].value)
            {
                index = i;
            }
        }
        // Opens the item-source panel for urlItemId at the icon's world position and passes the
        // selected list position.
        OpenUIFuncUtil.Instance.OpenItemGetPanel(urlItemId, button.transform.position, index);
    }

    public void OpenTargetRide(object param1 = null, object param2 = null)
    {
        StartCoroutine(openTargetRide(param1, param2));
    }

    IEnumerator openTargetRide(object param1 = null, object param2 = null)
    {
        yield return new WaitForSeconds(0.2f);
        // Waits 0.2 s before selecting, then picks the toggle at the given list position. param1
        // must be a boxed int or the cast throws.
        if ((int)param1 >= 0)
        {
            // grid is the field set in InitListPanel. The toggle at position param1 is clicked as
            // if tapped and then checked; an index past the end matches nothing.
            UIToggle[] children = grid.GetComponentsInChildren<UIToggle>();
            for (int i = 0; i < children.Length; i++)
            {
                if (i == (int)param1)
                {
                    OnClickBeastBtn(children[i].gameObject);
                    children[i].GetComponent<UIToggle>().value = true;
                }
            }
        }
    }
    public void OnClickUpArrow(GameObject btn)
    {
        try
        {
            UIScrollView scrollView = FindSubObject<UIScrollView>(mBeastScrollView);
            // Scrolls by one button's share of the list, so each arrow click moves about one
            // entry.
            scrollView.Scroll((-1.0f) / grid.transform.childCount);
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public void OnClickDownArrow(GameObject btn)
    {
        try
        {
            UIScrollView scrollView = FindSubObject<UIScrollView>(mBeastScrollView);
            // A positive amount scrolls the opposite way from the up arrow. With 10 buttons, each
            // click scrolls by 0.1.
            scrollView.Scroll((1.0f) / grid.transform.childCount);
        } catch (UnityException e) {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
}
