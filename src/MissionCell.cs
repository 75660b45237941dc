/*
 * Displays a quest item as a clickable cell with an icon, a quality colour and a name, and uses
 * that item when clicked. Init stores the mission, item and mission type and paints the cell.
 * Start hooks the click and loads an effect asynchronously, which then loops around four corner
 * points. A click finds the first bag entry of the item's template and either runs a progress bar
 * whose callback uses one unit, or uses the item at once. Both paths then spawn a marker effect at
 * the mission target and, except for one subtype, destroy the cell.
 */
using UnityEngine;
using SHJXCORE;

public class MissionCell : MonoBehaviour
{
    // Icon Prefab path
    const string mIcon = "Icon";
    const string mFore = "Fg";
    const string mQuality = "Quality";
    const string mLabel = "Label";

    // cached component
    private UITexture spriteIcon;
    private UISprite spriteFore;
    private UISprite spriteQuality;
    private UILabel itemLabel;

    private GameObject point1;
    private GameObject point2;
    private GameObject point3;
    private GameObject point4;
    private GameObject flowEffect;

    private MainPanel mainPanel;

    // 打开的任务列表
    int missionId;

    // 物品的id
    int itemId;

    // 任务类型
    int missionType;

    // 是否使用进度条(判断是否是任务道具)
    bool usingProgressBar = true;

    /// <summary>
    /// This is the template id passed to Init, not a bag item's unique id.
    /// </summary>
    public int ItemId
    {
        get { return itemId; }
    }

    #region MonoBehaviour functions

    void Awake()
    {
        spriteIcon = transform.FindChild(mIcon).GetComponent<UITexture>();
        spriteFore = transform.FindChild(mFore).GetComponent<UISprite>();
        spriteQuality = transform.FindChild(mQuality).GetComponent<UISprite>();
        itemLabel = transform.FindChild(mLabel).GetComponent<UILabel>();

        // Point1 to Point4 are the corners the flow effect travels between.
        point1 = transform.FindChild("Point1").gameObject;
        point2 = transform.FindChild("Point2").gameObject;
        point3 = transform.FindChild("Point3").gameObject;
        point4 = transform.FindChild("Point4").gameObject;
    }

    void Start()
    {
        UIEventListener.Get(gameObject).onClick += OnSelfClick;
        mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;


        // The effect arrives later through this callback, and flowEffect stays null until then; if
        // obj is null nothing runs. Otherwise the effect is placed at Point1's local position and
        // the move loop starts.
        ResourceManager.Instance.CreateGameObjectAsync(1212, delegate(int tblId, UnityEngine.Object obj, System.Object param) {
            if (null != obj) {
                flowEffect = obj as GameObject;
                flowEffect.transform.parent = transform;
                flowEffect.transform.localPosition = Vector3.zero;
                flowEffect.transform.localScale = Vector3.one;
                flowEffect.transform.localRotation = new Quaternion();

                flowEffect.transform.localPosition = new Vector3(point1.transform.localPosition.x,point1.transform.localPosition.y,point1.transform.localPosition.z);
                FinishUp();
            }
        }, null, transform);
        
    }

    #endregion

    /// <summary>
    /// get cell icon in folm texture
    /// </summary>
    /// <returns></returns>
    public GameObject GetCellIcon()
    {
        return spriteIcon.gameObject;
    }

    // <summary>
    /// init the mission cell item
    /// </summary>
    /// <param name="missionId">missionID</param>
    /// <param name="itemId">temClassId</param>
    /// <param name="missionType">missionType</param>
    /// <param name="usingProgress">maybe have other mission type</param>
    public void Init(int missionId, int itemId, int missionType, bool usingProgress = true)
    {
        this.missionId = missionId;
        this.itemId = itemId;
        this.missionType = missionType;
        this.usingProgressBar = usingProgress;

        // Icon, colours and name are set only when Config knows itemId; otherwise the cell keeps
        // its earlier look.
        Item item = Config.GetItem(itemId);
        if (null != item)
        {
            spriteIcon.mainTexture = ItemHelper.GetIconTexture(item);
            spriteFore.color = UIUtility.GetQualityColor(item.quality);
            spriteQuality.color = UIUtility.GetQualityColor(item.quality);

            itemLabel.text = item.name;
        }
    }

    /// <summary>
    /// check the mission status-using item function
    /// </summary>
    /// <param name="button"></param>
    void OnSelfClick(GameObject button)
    {
        // A non-positive missionId leaves QuestManager's current mission unchanged.
        if (missionId > 0)
        {
            QuestManager.Instance.CurrentMissionId = missionId;
        }

        // 先找物品，如果有物品，才显示进度条
        Item item_tbl = Config.GetItem(itemId);
        // When usingProgressBar is false, the item is used at once and the missing-item tip is
        // never shown.
        if (usingProgressBar)
        {
            ItemData itemData = FindItemData(itemId);

            if (null == itemData)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300601)._CN, Color.red);
                return;
            }

            // 打开进度条
            if (null == UIControl.GetPanel(Panels.ProgressBar))
            {
                 UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
            }

            // Subtype 7 items finish through OnProgressFinishNoDel, which keeps this cell; every
            // other subtype finishes through OnProgressFinish, which destroys it. The two calls
            // pass the same first argument and differ only in the dictionary text.
            if (item_tbl.subType == 7)
            {
                UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(2, new System.Action(OnProgressFinishNoDel), null, 0, Config.GetDictionary(7602)._CN);
            }
            else
            {
                UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(2, new System.Action(OnProgressFinish), null, 0, Config.GetDictionary(7601)._CN);
            }
        }
        else
        {
            UseImmediately();
        }
    }

    /// <summary>
    /// progress bar callback function
    /// </summary>
    public void OnProgressFinish()
    {
        // Looks the item up again when the bar finishes, then sends a use of one unit by the bag
        // entry's unique itemId.
        ItemData itemData = FindItemData(itemId);

        // 使用物品
        if (null != itemData)
        {
            BagManager.Instance.SendUseItemMsg(itemData.itemId, 1);
        }
        
        // 完成使用任务物品
        PlayFinishEffect();

        // 先尝试删除
        Destroy(gameObject);
    }

    /// <summary>
    /// Does the same as OnProgressFinish but leaves the cell in place.
    /// </summary>
    public void OnProgressFinishNoDel()
    {
        ItemData itemData = FindItemData(itemId);

        // 使用物品
        if (null != itemData)
        {
            BagManager.Instance.SendUseItemMsg(itemData.itemId, 1);
        }

        // 完成使用任务物品
        PlayFinishEffect();

    }
    private void UseImmediately()
    {
        ItemData itemData = FindItemData(itemId);
        if (null != itemData)
        {
            // Uses the item through ItemHelper.UseItem with false rather than sending the use
            // message directly.
            ItemHelper.UseItem(itemData, false);
        }

        // 完成使用任务物品
        PlayFinishEffect();

        // 先尝试删除
        Destroy(gameObject);
    }

    private void PlayFinishEffect()
    {
        // The marker is spawned only when the mission has a trigger and missionType is not 23. The
        // loaded object is stored on the trigger and placed at the position DConfig gives for the
        // mission's task target, rotated -90 degrees on x, in the model layer.
        MissionTrigger trigger = QuestTool.GetMissionTrigger(missionId);
        if (null != trigger && missionType != 23) {
            MissionBase mission_tbl = Config.GetMissionBase( missionId);
            if (null != mission_tbl) {
                ResourceManager.Instance.CreateGameObjectAsync(1249, delegate(int tblId, UnityEngine.Object obj, System.Object param) {
                    if (null != obj) {
                        trigger.effectObj = obj as GameObject;
                        trigger.effectObj.transform.position = DConfig.GetNpcPos( mission_tbl.getTaskTarget());
                        trigger.effectObj.transform.rotation = Quaternion.Euler(new Vector3(-90, 0, 0));
                        trigger.effectObj.transform.localScale = Vector3.one;
                        trigger.effectObj.layer = LayerMask.NameToLayer(GameDefines.LayerModel);
                    }
                }, null, GameManager.Instance.transform);
            }
        }
    }

    /// <summary>
    /// Scans the first CurrentCellNum bag slots in order, skips empty ones and returns the first
    /// entry whose templateId matches, or null when none does.
    /// </summary>
    private ItemData FindItemData(int templateID)
    {
        for (int i = 0; i < BagManager.Instance.CurrentCellNum; ++i)
        {
            if (null == BagManager.Instance.BagList[i]) continue;
            if (templateID == BagManager.Instance.BagList[i].templateId)
            {
                return BagManager.Instance.BagList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// The four Finish methods form an endless loop: each moves flowEffect linearly at speed 0.5 to
    /// the next point's world x and y, and iTween then calls the next method by name on this
    /// gameObject. Renaming a method or its string therefore breaks the loop.
    /// </summary>
    void FinishUp()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point2.transform.position.x, "y", point2.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishRight", "oncompletetarget", gameObject));
    }
    void FinishRight()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point3.transform.position.x, "y", point3.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishDown", "oncompletetarget", gameObject));
    }

    void FinishDown()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point4.transform.position.x, "y", point4.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishLeft", "oncompletetarget", gameObject));
    }

    void FinishLeft()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point1.transform.position.x, "y", point1.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishUp", "oncompletetarget", gameObject));
    }
}
