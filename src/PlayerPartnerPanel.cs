/*
 * Shows the ride beasts owned by the player in playerInfo and lets the user pick one to inspect.
 * Init registers the panel's widgets by path and wires the arrow buttons. The first ShowInfor call
 * builds one button per beast and selects the default beast, or the first if none is flagged. Each
 * selection goes through RefreshPanel, which loads the beast's 3D model asynchronously and fills
 * in the name, speed, combined fight value and attribute rows. curIndex, rideModel and beastAnim
 * carry the current selection and model between the click handlers, the load callback, LateUpdate
 * and OnEnable.
 */
using UnityEngine;
using selnero.message;
using System;
using System.Collections.Generic;
using SHJXCORE;

public class PlayerPartnerPanel : PanelBase
{
    /// <summary>
    /// Widget paths relative to the panel root; Init registers them with AddSubObject and later
    /// methods fetch them with FindSubObject using the same constants.
    /// </summary>
    private const string mModelPoint = "Model/ModelPoint/Anchor/Camera/Model";
    private const string mNameLabel = "Model/Name";
    private const string mBeastSpeed = "Model/BeastSpeed";
    private const string mBeastLv = "Model/Level";
    private const string mFightCapacityLabel = "FightCapacity/Value";
    private const string mBeastScrollView = "Beast/BeastList";
    private const string mBeastGrid = "Beast/BeastList/Grid";
    private const string mUpPageBtn = "Beast/UpArrow";
    private const string mDownPageBtn = "Beast/DownArrow";
    /// <summary>
    /// Prefixes for the four attribute rows; an index from 0 to 3 is appended, e.g.
    /// "RideAttr/Attr_2" and "RideAttr/AttrValue_2".
    /// </summary>
    private const string mAttrName = "RideAttr/Attr_";
    private const string mAttrValue = "RideAttr/AttrValue_";

    /// <summary>
    /// Supplies BeastsObtained and careerId; it must be assigned before the first ShowInfor,
    /// because InitListPanel and RefeshFightValuePanel read it without a null check.
    /// </summary>
    public SpritePlayer playerInfo;

    /// <summary>
    /// The model instance currently on screen. The load callback destroys it before putting a new
    /// one in its place, and LateUpdate keeps its layer.
    /// </summary>
    private GameObject rideModel = null;
    private int urlItemId;
    private const string mBeastBtnPrefab = "UI/Main/Partner/BeastBtn";
    /// <summary>
    /// Beast buttons in BeastsObtained order; InitListPanel clears it before rebuilding.
    /// </summary>
    private List<GameObject> ObtionRideObjList = new List<GameObject>();
    /// <summary>
    /// Index into playerInfo.BeastsObtained of the selected beast; OnClickBeastBtn compares against
    /// it to skip refreshing the beast that is already shown.
    /// </summary>
    private int curIndex = 0;
    /// <summary>
    /// Animator of the current model, kept so OnEnable can restart the run animation without
    /// reloading.
    /// </summary>
    private Animator beastAnim = null;
    /// <summary>
    /// Lets the list be built only on the first ShowInfor call; later calls leave the buttons and
    /// selection as they are.
    /// </summary>
    private bool isFirstTime = true;
    private List<GameObject> childList = new List<GameObject>();

    public override void Init()
    {
        base.Init();
        AddSubObject<Transform>(mModelPoint);
        AddSubObject<UIGrid>(mBeastGrid);
        AddSubObject<UILabel>(mNameLabel);
        AddSubObject<UILabel>(mFightCapacityLabel);
        AddSubObject<Transform>(mBeastSpeed);
        AddSubObject<UILabel>(mBeastLv);
        try
        {
            // All four attribute rows start hidden; RefeshFightValuePanel shows only as many as
            // the selected beast has. Only UnityException is caught, so other exception types
            // still propagate out of Init.
            for (int rideAttribute = 0; rideAttribute < 4; rideAttribute++)
            {
                UILabel attrName = AddSubObject<UILabel>(string.Format("{0}{1}", mAttrName, rideAttribute));
                UILabel attrValue = AddSubObject<UILabel>(string.Format("{0}{1}", mAttrValue, rideAttribute));
                NGUITools.SetActive(attrName.gameObject, false);
                NGUITools.SetActive(attrValue.gameObject, false);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
        // The arrow buttons scroll the beast list, one button's share per click (see
        // OnClickUpArrow).
        UIImageButton upBtn = AddSubObject<UIImageButton>(mUpPageBtn);
        UIEventListener.Get(upBtn.gameObject).onClick += OnClickUpArrow;
        UIImageButton downBtn = AddSubObject<UIImageButton>(mDownPageBtn);
        UIEventListener.Get(downBtn.gameObject).onClick += OnClickDownArrow;
        AddSubObject<UIScrollView>(mBeastScrollView);
        InitVariable();
    }

    /// <summary>
    /// Must come after Init and after playerInfo is set.
    /// </summary>
    public void ShowInfor()
    { 
        if(isFirstTime)
        {
            InitListPanel();
        }
        // Cleared after the first call, so reopening the panel keeps the list and selection built
        // the first time.
        isFirstTime = false;
    }

    /// <summary>
    /// Runs every frame after Update. When the model's root is not on the UI model layer, it moves
    /// the root and every descendant there; GetComponentsInChildren includes the root itself.
    /// SetBeastModel puts a fresh model on the NGUI layer, so the first LateUpdate after a load
    /// moves the whole hierarchy to the UI model layer.
    /// </summary>
    private void LateUpdate()
    {
        if (null == rideModel)
            return;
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
    /// Sets the run flag again each time the panel becomes active, so the beast is running again
    /// after the panel is shown.
    /// </summary>
    private void OnEnable()
    {
        SetBeastAnim();
    }

    private void InitVariable()
    { 
        curIndex = 0;
    }

    /// <summary>
    /// Computes the fight value from all owned beasts, then fills the attribute rows for the
    /// selected one. A beast with DefFlag 1 counts in full; every other beast is scaled by
    /// constant3 of the "beast_attr" constant, or by 0.3 if that constant is missing. Example with
    /// the fallback: a default beast worth 1000 plus two others worth 500 each gives 1000 + 150 +
    /// 150 = 1300, and the label shows the ceiling.
    /// </summary>
    private void RefeshFightValuePanel(int index)
    {
        curIndex = index;
        float totalFightValue = 0;
        UILabel fightValue = FindSubObject<UILabel>(mFightCapacityLabel);

        IList<Msg_RideInfo> rides = playerInfo.BeastsObtained;

        
        for (int i = 0; i < rides.Count; i++)
        {
            Msg_RideInfo ride = rides[i];
            RideBase template = Config.GetRideBase(ride.TempleteId);
            if (template != null)
            {
                float value = AttrUtility.CalRideCombatPower(playerInfo.careerId, template);
                if (ride.DefFlag == 1)
                {
                    totalFightValue += value;
                }
                else
                {
                    Constant constant = Config.GetConstant("beast_attr");
                    if (constant != null)
                    {
                        totalFightValue += value * constant.constant3;
                    }
                    else
                    {
                        totalFightValue += value * 0.3f;
                    }
                }
            }
        }


        if (null != fightValue)
        {
            fightValue.text = Mathf.CeilToInt(totalFightValue) + string.Empty;
        }

        // Builds the selected beast's attribute slots in order: the two career-specific entries
        // (physical or magic), then commonAttr1 to commonAttr4. Each entry holds the attribute id
        // at [0] and the value at [1], and it is kept only if the value is positive. Example:
        // physical attr1 with value 0, attr2 with value 20 and commonAttr1 with value 15 fill
        // slots 0 and 1 with values 20 and 15.
        RideBase tbl = Config.GetRideBase(rides[curIndex].TempleteId);
        int count = 0;
        int[] commonAttrIds = new int[4];
        int[] commonAttrValues = new int[4];
        if (AttrUtility.IsPhysicalProfession(playerInfo.careerId))//物理
        {
            if (tbl.specialPhyAttr1[1] > 0)
            {
                commonAttrIds[count] = tbl.specialPhyAttr1[0];
                commonAttrValues[count] = tbl.specialPhyAttr1[1];
                count++;
            }
            if (tbl.specialPhyAttr2[1] > 0)
            {
                commonAttrIds[count] = tbl.specialPhyAttr2[0];
                commonAttrValues[count] = tbl.specialPhyAttr2[1];
                count++;
            }
        }
        else//魔法
        {
            if (tbl.specialMagicAttr1[1] > 0)
            {
                commonAttrIds[count] = tbl.specialMagicAttr1[0];
                commonAttrValues[count] = tbl.specialMagicAttr1[1];
                count++;
            }
            if (tbl.specialMagicAttr2[1] > 0)
            {
                commonAttrIds[count] = tbl.specialMagicAttr2[0];
                commonAttrValues[count] = tbl.specialMagicAttr2[1];
                count++;
            }
        }
        if(tbl.commonAttr1[1] > 0)
        {
            commonAttrIds[count] = tbl.commonAttr1[0];
            commonAttrValues[count] = tbl.commonAttr1[1];
            count++;
        }
        if (tbl.commonAttr2[1] > 0)
        {
            commonAttrIds[count] = tbl.commonAttr2[0];
            commonAttrValues[count] = tbl.commonAttr2[1];
            count++;
        }
        if (tbl.commonAttr3[1] > 0)
        {
            commonAttrIds[count] = tbl.commonAttr3[0];
            commonAttrValues[count] = tbl.commonAttr3[1];
            count++;
        }
        if (tbl.commonAttr4[1] > 0)
        {
            commonAttrIds[count] = tbl.commonAttr4[0];
            commonAttrValues[count] = tbl.commonAttr4[1];
            count++;
        } 
        _SetAttributeName(commonAttrIds, count);

        // Value rows at or beyond count are hidden, matching the name rows that _SetAttributeName
        // hides.
        for (int i = 0; i < 4; i++)
        {
            UILabel attrValue = FindSubObject<UILabel>(string.Format("{0}{1}", mAttrValue, i));
            if (i < count)
            {
                NGUITools.SetActive(attrValue.gameObject, true);
                attrValue.text = commonAttrValues[i].ToString(); 
            }
            else
            {
                NGUITools.SetActive(attrValue.gameObject, false); 
            }
        } 

        // The level label changes only when an evolution row exists for rideLevel; otherwise it
        // keeps the previous beast's text.
        RideEvolution evolutionTbl = Config.GetRideEvolution(tbl.rideLevel);
        if (null != evolutionTbl)
            FindSubObject<UILabel>(mBeastLv).text = evolutionTbl.desc;
    }

    /// <summary>
    /// Shows the first Count name rows and hides the rest. Each name is the dictionary text at 9200
    /// plus the attribute id, e.g. id 3 reads key 9203.
    /// </summary>
    void _SetAttributeName(int []attrIds,int Count)
    {
        for (int i = 0; i < 4; i++)
        {
            if (i < Count)
            {
                int dicId = 9200 + attrIds[i];
                string des = Config.GetDictionary(dicId)._CN;
                UILabel attrName = FindSubObject<UILabel>(string.Format("{0}{1}", mAttrName, i));
                NGUITools.SetActive(attrName.gameObject, true);
                attrName.text = des;
            }
            else
            {
                UILabel attrName = FindSubObject<UILabel>(string.Format("{0}{1}", mAttrName, i));
                NGUITools.SetActive(attrName.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Rebuilds the button grid from BeastsObtained and selects the default beast. Errors are
    /// logged only when they are UnityException.
    /// </summary>
    private void InitListPanel()
    {
        try
        {
            ObtionRideObjList.Clear();
            bool haveDefaultObj = false;
            IList<Msg_RideInfo> rides = playerInfo.BeastsObtained;

            UIGrid grid = FindSubObject<UIGrid>(mBeastGrid);
            //Deletes all childrens
            Transform[] childrens = grid.GetComponentsInChildren<Transform>();
            // Starts at 1 because GetComponentsInChildren also returns the grid's own transform,
            // which must survive.
            for (int i = 1; i < childrens.Length; i++)
            {
                GameObject.Destroy(childrens[i].gameObject);
            }

            GameObject prefab = Resources.Load(mBeastBtnPrefab) as GameObject;
            int showNum = 0;
            showNum = rides.Count;
            for (int i = 0; i < rides.Count; i++)
            {
                GameObject go = NGUITools.AddChild(grid.gameObject, prefab);
                // Two-digit zero-padded name, e.g. 7 becomes "07"; OnClickBeastBtn parses the
                // first two characters back into the list index.
                go.name = (i.ToString("D02"));
                Msg_RideInfo ride = rides[i];
                RideBase tblRide = Config.GetRideBase(ride.TempleteId);

                UIEventListener.Get(go).onClick += OnClickBeastBtn;
                Transform unObtainTr = go.transform.FindChild("UnObtain");
                unObtainTr.gameObject.SetActive(false);

                Transform tipsTr = go.transform.FindChild("Tips");

                tipsTr.gameObject.SetActive(false);
                //Icon
                Transform iconTrans = go.transform.FindChild("Icon");
                UISprite icon = iconTrans.GetComponent<UISprite>();
                icon.spriteName = tblRide.rideIcon;

                //Quality  color configs
                Transform foreTrans = go.transform.FindChild("Fore");
                UISprite fore = foreTrans.GetComponent<UISprite>();
                fore.color = UIUtility.GetQualityColor(tblRide.rideQuality);

                // The default beast refreshes the panel and gets its toggle ticked; every other
                // button hides its Default marker.
                if (ride.DefFlag == 1)
                {
                    RefreshPanel(i);
                    haveDefaultObj = true;
                    UIToggle toggle =go.GetComponent<UIToggle>();
                    toggle.value = true;
                }
                else
                {
                    Transform defaultTrans = go.transform.FindChild("Default");
                    defaultTrans.gameObject.SetActive(false);
                }
                ObtionRideObjList.Add(go);
            }
            // With no beast flagged as default, the first button (named "00") is selected and
            // shown.
            if (!haveDefaultObj)
            {
                RefreshPanel(0);
                Transform go = grid.transform.FindChild("00");
                UIToggle toggle = go.GetComponent<UIToggle>();
                toggle.value = true;
            }

            // Lays out the new buttons once all of them are added.
            grid.repositionNow = true;
            grid.Reposition();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Updates the model and name first, then the fight value and attributes. curIndex is also set
    /// inside RefeshFightValuePanel.
    /// </summary>
    public void RefreshPanel(int index)
    {
        try
        {
            RefreshModelPanel(index);
            RefeshFightValuePanel(index);
            curIndex = index;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Looks up the template for the list index and fills the name, the speed row and the model.
    /// modelId[0] picks the model asset and modelId[1] goes to SetBeastModel as the level.
    /// </summary>
    private void RefreshModelPanel(int index)
    {
        try
        {
            int modelID = GetTemplateID(index);

            RideBase tmpl = Config.GetRideBase(modelID);

            RideEvolution evolutionTmpl = Config.GetRideEvolution(tmpl.rideLevel);
            UILabel nameLabel = FindSubObject<UILabel>(mNameLabel);
            nameLabel.text = GetBeastNameWithColor(tmpl);

            SetBeastSpeed(tmpl.speedRate, FindSubObject<Transform>(mBeastSpeed));
            SetBeastModel(tmpl.id, tmpl.modelId[0], tmpl.modelId[1]);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Turns the button name back into a list index ("07" gives 7). Clicking the current selection
    /// does nothing.
    /// </summary>
    public void OnClickBeastBtn(GameObject btn)
    {
        try
        {
            int index = Convert.ToInt32(btn.name.Substring(0, 2));
            if (curIndex != index)
            {
                RefreshPanel(index);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Returns the template id at index, or -1 when index is at or past the end of BeastsObtained.
    /// </summary>
    private int GetTemplateID(int index)
    {
        try
        {
            if (index < playerInfo.BeastsObtained.Count)
            {
                return playerInfo.BeastsObtained[index].TempleteId;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
        return -1;
    }

    /// <summary>
    /// Requests the model asynchronously; the callback runs later, so it checks again that
    /// PlayerPanel and the anchor still exist. If they do, the old model is destroyed immediately
    /// and the new one takes its place under the anchor. If not, the loaded object is destroyed so
    /// it doesn't linger.
    /// </summary>
    private void SetBeastModel(int rideId, int modelId, int level)
    {
        try
        {
            Transform modelTrans = FindSubObject<Transform>(mModelPoint);
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(modelId, (tblId, obj, param) =>
            {
                if (null != obj)
                { 
                    PanelBase sPanel = UIControl.GetPanel(Panels.PlayerPanel);
                    if (null != sPanel && null != modelTrans)
                    {
                        if (rideModel != null)
                            GameObject.DestroyImmediate(rideModel);
                        rideModel = null;
                        rideModel = obj as GameObject;
                        rideModel.transform.parent = modelTrans;
                        rideModel.transform.localRotation = Quaternion.identity;
                        rideModel.name = "beast";
                        // The NGUI layer set here is replaced with the UI model layer by
                        // LateUpdate on the next frame.
                        Utility.SetLayer(rideModel.transform, LayerMask.NameToLayer(GameDefines.LayerNGUI));
                        rideModel.AddComponent<DummyBeast>();
                        // Local position and scale are reset after SetRideModel, so zero and one
                        // are the final values.
                        RideManager.SetRideModel(rideModel.transform, level);
                        rideModel.transform.localPosition = Vector3.zero;
                        rideModel.transform.localScale = Vector3.one;
                        beastAnim = rideModel.GetComponent<Animator>();
                        SetBeastAnim();

                        Utility.InitRideEffect(rideId, rideModel, LayerMask.NameToLayer(GameDefines.LayerUIModel));
                    }
                    else
                    {
                        GameObject.Destroy(obj);
                    }
                }
            }, null, modelTrans);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// No-op when no model has loaded yet.
    /// </summary>
    private void SetBeastAnim()
    {
        if (null != beastAnim)
            beastAnim.SetBool("run", true);
    }

    private void SetBeastAttribute(int[] value, GameObject parent, UnityEngine.Object prefab)
    {
        try
        {
            if (value[0] != 0)
            {
                int dicId = 9200 + value[0];
                string des = Config.GetDictionary(dicId)._CN;
                string valueStr = "+" + value[1];

                GameObject go = NGUITools.AddChild(parent, prefab as GameObject);
                go.name = "1Attr";
                Transform trans = go.transform.Find("name");
                UILabel nameLabel = trans.GetComponent<UILabel>();
                nameLabel.text = des;

                Transform trans2 = go.transform.FindChild("value");
                UILabel valueLabel = trans2.GetComponent<UILabel>();
                valueLabel.text = valueStr;

                childList.Add(go);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Fills the speed row. The label is dictionary entry 9257 and the value is formatted as "+N%",
    /// e.g. speedRate 15 gives "+15%"; both are green.
    /// </summary>
    private void SetBeastSpeed(int value, Transform transform)
    {
        string key = Config.GetDictionary(9257)._CN;
        string valueStr = "+" + value + "%";

        Transform trans = transform.Find("name");
        UILabel nameLabel = trans.GetComponent<UILabel>();
        nameLabel.text = key;
        nameLabel.color = Color.green;

        Transform trans2 = transform.FindChild("value");
        UILabel valueLabel = trans2.GetComponent<UILabel>();
        valueLabel.text = valueStr;
        valueLabel.color = Color.green;
    }

    /// <summary>
    /// Joins dictionary entry 9000 plus the quality, the ride name and entry 9000; e.g. quality 3
    /// reads keys 9003 and 9000.
    /// </summary>
    private string GetBeastNameWithColor(RideBase rideTbl)
    {
        return Config.GetDictionary(9000 + rideTbl.rideQuality)._CN
            + rideTbl.rideName + Config.GetDictionary(9000)._CN;
    }

    public void GuideCloseButton()
    { 
        
    }
    #region ButtonHandlers

    /// <summary>
    /// Scrolls by one button's share of the list, e.g. five buttons give a step of 0.2; the down
    /// arrow uses the same step with the opposite sign.
    /// </summary>
    public void OnClickUpArrow(GameObject btn)
    {
        try
        {
            UIScrollView scrollView = FindSubObject<UIScrollView>(mBeastScrollView);
            UIGrid grid = FindSubObject<UIGrid>(mBeastGrid);
            scrollView.Scroll(-1f / grid.transform.childCount);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    public void OnClickDownArrow(GameObject btn)
    {
        try
        {
            UIScrollView scrollView = FindSubObject<UIScrollView>(mBeastScrollView);
            UIGrid grid = FindSubObject<UIGrid>(mBeastGrid);
            scrollView.Scroll(1f / grid.transform.childCount);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    #endregion
} 
