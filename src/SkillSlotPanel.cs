/*
 * SkillSlotPanel shows one skill cell with its name and level labels. Awake runs Init to bind them
 * and keep their original colors, RefeshSlotInfo fills them from Config.GetSkillBase and marks
 * unavailable or locked cells, and clicks reach the handlers added by SetClickHandle.
 * UIDragDropForSkill drags a cell. With cloneOnDrag it clones the object under the skill panel's
 * drag root, moves the touch onto the clone and lets the clone's SkillSlot accept or refuse. On
 * release, the clone passes its screen position to SkillSlot.OnDragReleaseHandle.
 */
using SHJXCORE;
using UnityEngine;

public class SkillSlotPanel : PanelBase
{
    private const string mSkillSlot = "0_BtnSkill";
    private const string mNameLabel = "1_NameLabel";
    private const string mLevelLabel = "2_LevelLabel";
    private const string mTips = "Tips";
    private SkillSlot _skillSlot;
    public int skillBaseId;
    private Color oriLevelColor;
    private Color oriNameColor;
    private SkillDef.SkillType skillType;
    /// <summary>
    /// Copy of the skill's SkillBase.level; for a player skill the click handler refuses the click
    /// when it is -1.
    /// </summary>
    private int skillLevel;

    public delegate void OnSlotBtnClick(SkillSlotPanel slotItem);

    private OnSlotBtnClick onSlotBtnClick;

    public int slotIndex { get; set; }

    public override void Init()
    {
        try
        {
            _skillSlot = AddSubObject<SkillSlot>(mSkillSlot);
            _skillSlot.Init();

            // The first label read is the name label, and the variable is then reused for the
            // level label. Both original colors are kept so RefeshSlotInfo and
            // SetFabaoSkillOpenTip can restore them after painting red.
            UILabel levelLabel = AddSubObject<UILabel>(mNameLabel);
            oriNameColor = levelLabel.color;

            levelLabel = AddSubObject<UILabel>(mLevelLabel);
            oriLevelColor = levelLabel.color;

            // The Tips mark starts hidden; SetLittleMarkStatus shows it.
            NGUITools.SetActive(AddSubObject<UISprite>(mTips).gameObject, false);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Running Init in Awake binds _skillSlot before Start subscribes to it and before any
    /// RefeshSlotInfo call.
    /// </summary>
    private void Awake()
    {
        Init();
    }

    private void Start()
    {
        UIEventListener.Get(_skillSlot.gameObject).onClick += OnSlotBtnClickHandle;
    }

    public void SetClickHandle(OnSlotBtnClick action)
    {
        // Handlers are added, not replaced, so adding the same one twice makes it run twice per
        // click.
        onSlotBtnClick += action;
    }

    /// <summary>
    /// Returns early, leaving the previous display, when the skill id has no SkillBase. Otherwise
    /// the level label first shows Lv with skillLevel[0]. A cell whose required level is above the
    /// character's, or whose bActive is false, is painted red with dictionary 7025 formatted with
    /// that required level.
    /// </summary>
    public void RefeshSlotInfo(SkillDef.SkillType skillType, int skillBaseId, int index = 0, bool bActive = true)
    {

        SkillBase skillDesc = Config.GetSkillBase(skillBaseId);
       if(skillDesc == null)
        {
            LogManager.Log("SkillSlotPanel: RefeshSlotInfo, SkillBase_tbl is NULL",   LogType.Log  );
            return;
        }


        this.skillType = skillType;
        skillLevel = skillDesc.level;
        this.skillBaseId = skillBaseId;
        slotIndex = index;
        FindSubObject<UILabel>(mNameLabel).text = skillDesc.skillName;

        FindSubObject<UILabel>(mLevelLabel).text =  string.Format( "Lv{0}",  skillDesc.skillLevel[0].ToString());

        if (PersonControl.Instance.level < skillDesc.level || !bActive)
        {
            //未开启
            FindSubObject<UILabel>(mLevelLabel).text = string.Format(Config.GetDictionary(7025)._CN, skillDesc.level);
            FindSubObject<UILabel>(mNameLabel).color = Color.red;
            FindSubObject<UILabel>(mLevelLabel).color = Color.red;
        }
        else
        {
            FindSubObject<UILabel>(mNameLabel).color = oriNameColor;
            FindSubObject<UILabel>(mLevelLabel).color = oriLevelColor;
        }

        // A cell of the list is no equip slot (SkillSlot's UnEquipedSlot, -1), so that a drag from it
        // puts its skill into a slot; past the fifth it stays locked, as SkillSlot locks an index above 4.
        _skillSlot.RefeshSlotInfo(skillType, skillBaseId, index > 4 ? index : -1, bActive);
        // A skill whose isDragAble is 0 loses its press scale effect.
        if (skillDesc.isDragAble == 0)
        {
            _skillSlot.GetComponent<UIButtonScale>().enabled = false;
        }
        // Group 2 makes the cell one of a set of toggles of which only one is on at a time; the
        // locked branch below moves it out to group -1.
        _skillSlot.GetComponent<UIToggle>().group = 2;

        // 客户端特殊写死,策划要求4级以下技能格子是解锁的，但等级不够不能装配
        if (skillType == SkillDef.SkillType.Player && skillDesc.level > PersonControl.Instance.level
            || index > 4)
        {
            FindSubObject<UILabel>(mNameLabel).text = Config.GetDictionary(9614)._CN;
            FindSubObject<UILabel>(mLevelLabel).text = Config.GetDictionary(9614)._CN;
            _skillSlot.GetComponent<UIButtonScale>().enabled = false;
            _skillSlot.GetComponent<UIToggle>().group = -1;
        }
    }

    /// <summary>
    /// Overrides only the level label, so calling it after RefeshSlotInfo keeps its text. Example:
    /// openLevel 5 and fabaoLevel 3 paint it red with dictionary 9616 formatted with 5, while
    /// fabaoLevel 5 shows 9615 in the original color.
    /// </summary>
    public void SetFabaoSkillOpenTip(int openLevel, int fabaoLevel)
    {
        if (fabaoLevel >= openLevel)
        {
            FindSubObject<UILabel>(mLevelLabel).text = Config.GetDictionary(9615)._CN;
            FindSubObject<UILabel>(mLevelLabel).color = oriLevelColor;
        }
        else
        {
            FindSubObject<UILabel>(mLevelLabel).text = string.Format(Config.GetDictionary(9616)._CN, openLevel);
            FindSubObject<UILabel>(mLevelLabel).color = Color.red;
        }
    }

    //格子点击事件
	private void OnSlotBtnClickHandle(GameObject button)
    {
        // A player skill with level -1 shows a red floating tip and stops; any other cell goes to
        // the registered handlers.
        if (skillType == SkillDef.SkillType.Player && skillLevel == -1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9609)._CN, Color.red);
            return;
        }

        if (onSlotBtnClick != null)
        {
            onSlotBtnClick(this);
        }
    }

    public void SetLittleMarkStatus(Enum_LittleMarkType littleMarkType, bool bShow)
    {
        // Only the player and fabao skill marks toggle the Tips sprite; other mark types are
        // ignored.
        switch (littleMarkType)
        {
            case Enum_LittleMarkType.PlayerSkill:
            case Enum_LittleMarkType.FaBaoSkill:
                NGUITools.SetActive(FindSubObject<UISprite>(mTips).gameObject, bShow);
                break;
            default:
                break;
        }
    }
}


/// <summary>
/// Drag and drop functionality. Attaching this script to an object will make it draggable.
/// This marks it as such, and makes it send out notifications when it gets picked up, dragged over other objects, or released.
/// </summary>

public class UIDragDropForSkill : MonoBehaviour
{
    /// <summary>
    /// Horizontal and Vertical start a drag only when that axis dominates the total movement;
    /// PressAndHold needs the press to have lasted one second.
    /// </summary>
    public enum Restriction
    {
        None,
        Horizontal,
        Vertical,
        PressAndHold,
    }

    public Restriction restriction = Restriction.None;
    public bool cloneOnDrag = false;

    protected Transform mTrans;
    protected Transform mParent;
    protected Collider mCollider;
    protected UIRoot mRoot;
    protected UIGrid mGrid;
    protected UITable mTable;
    protected float mPressTime = 0f;
    protected UIDragScrollView mDragScrollView;
    /// <summary>
    /// int.MinValue means no drag is held. OnDragDropStart stores the dragging touch, and OnDrag
    /// and OnDragEnd ignore every other touch.
    /// </summary>
    protected int mTouchID = int.MinValue;

    /// <summary>
    /// Cache the transform.
    /// </summary>

    protected virtual void Start()
    {
        mTrans = transform;
        mCollider = collider;
        mDragScrollView = GetComponent<UIDragScrollView>();
    }

    // OnPress
    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            mPressTime = RealTime.time;
        }
    }

    /// <summary>
    /// Horizontal restriction is determined here.
    /// </summary>

    private void OnDragStart()
    {
        if (!enabled || mTouchID != int.MinValue) return;

        if (restriction != Restriction.None)
        {
            if (restriction == Restriction.Horizontal)
            {
                Vector2 totalDelta = UICamera.currentTouch.totalDelta;
                if (Mathf.Abs(totalDelta.x) < Mathf.Abs(totalDelta.y)) return;
            }
            else if (restriction == Restriction.Vertical)
            {
                Vector2 totalDelta = UICamera.currentTouch.totalDelta;
                if (Mathf.Abs(totalDelta.x) > Mathf.Abs(totalDelta.y)) return;
            }
            else if (restriction == Restriction.PressAndHold)
            {
                // Example: pressed at 2.0 s and dragged at 2.5 s gives 3.0 > 2.5, so the drag does
                // not start yet.
                if (mPressTime + 1f > RealTime.time) return;
            }
        }

        if (cloneOnDrag)
        {
            Vector3 screenPos = new Vector3(UICamera.currentTouch.pos.x, UICamera.currentTouch.pos.y, 0);
            Vector3 startPos = UICamera.mainCamera.ScreenToWorldPoint(screenPos);

            GameObject obj = null;
            SkillPanel SkillPanelTrans = UIControl.GetPanel(Panels.SkillPanel) as SkillPanel;
            if (SkillPanelTrans != null)
            {
                obj = NGUITools.AddChild(SkillPanelTrans.GetPlayerSkillPanel().TransDragRoot.gameObject, gameObject);
                SkillSlot ss = obj.GetComponent<SkillSlot>();
                ss.Init();
            }
            obj.transform.position = startPos;
            obj.transform.localRotation = transform.localRotation;
            // The clone sits at the touch point, 10% larger than the source.
            obj.transform.localScale = transform.localScale * 1.1f;

            // after obj instantiate, cannot use parent's

            UIButtonColor bc = obj.GetComponent<UIButtonColor>();

            if (bc != null)
                bc.defaultColor = GetComponent<UIButtonColor>().defaultColor;

            // The source gets a release and the touch is redirected, so the following OnDrag and
            // OnDragEnd events go to the clone.
            UICamera.Notify(UICamera.currentTouch.pressed, "OnPress", false);
            UICamera.currentTouch.pressed = obj;
            UICamera.currentTouch.dragged = obj;

            SkillSlot curdragSkillSlot = GetComponent<SkillSlot>();
            if (null == curdragSkillSlot)
            {
                DestroyImmediate(gameObject);
                return;
            }

            var temp = obj.GetComponent<SkillSlot>();
            if (null == temp)
            {
                DestroyImmediate(gameObject);
                return;
            }

            // The clone's SkillSlot gets the source's skill id and equip index and decides whether
            // the drag may begin; on refusal the clone is destroyed.
            if (!temp.OnDragStartHandle(curdragSkillSlot.skillBaseId, curdragSkillSlot.equipIndex))
            {
                DestroyImmediate(obj);
                return;
            }
            var temp2 = obj.GetComponent<UIDragDropForSkill>();
            // Start is called by hand because the new clone has not had its own Start yet, and
            // OnDragDropStart needs mTrans and mCollider.
            temp2.Start();
            temp2.OnDragDropStart();
            return;
        }
        // Without cloning, the object itself is dragged.
        OnDragDropStart();
    }

    /// <summary>
    /// Drag the object along the plane.
    /// </summary>

    private void OnDrag(Vector2 delta)
    {
        if (!enabled || mTouchID != UICamera.currentTouchID) return;
        // Delta is scaled by the root's pixelSizeAdjustment so the object follows the finger under
        // UIRoot scaling.
        OnDragDropMove((Vector3)delta * mRoot.pixelSizeAdjustment);
    }

    /// <summary>
    /// Drop the object onto the specified surface.
    /// </summary>

    private void OnDragEnd()
    {
        if (!enabled || mTouchID != UICamera.currentTouchID) return;
        OnDragDropRelease(UICamera.hoveredObject);
    }

    /// <summary>
    /// Start the drag event and perform the drag.
    /// </summary>

    protected virtual void OnDragDropStart()
    {
        // Automatically disable the scroll view
        if (mDragScrollView != null) mDragScrollView.enabled = false;

        // Disable the collider so that it doesn't catch events
        if (mCollider != null) mCollider.enabled = false;

        mTouchID = UICamera.currentTouchID;

        // Make this object a child of the drag root and keep its current local scale
        mParent = mTrans.parent;
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);
        mGrid = NGUITools.FindInParents<UIGrid>(mParent);
        mTable = NGUITools.FindInParents<UITable>(mParent);

        // The old parent's grid and table are found before reparenting under UIDragDropRoot, so
        // they can reposition and close the gap left behind.
        if (UIDragDropRoot.root != null) mTrans.parent = UIDragDropRoot.root;

        Vector3 pos = mTrans.localPosition;
        pos.z = 0f;
        mTrans.localPosition = pos;

        NGUITools.MarkParentAsChanged(gameObject);

        if (mTable != null) mTable.repositionNow = true;
        if (mGrid != null) mGrid.repositionNow = true;
    }

    /// <summary>
    /// Drag the object.
    /// </summary>

    protected virtual void OnDragDropMove(Vector3 delta)
    {
        mTrans.localPosition += delta;
    }


    /// <summary>
    /// Drop the object onto the specified game object.
    /// </summary>
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        // Only a cloned copy acts on release, passing its screen position to its SkillSlot; a
        // dragged source object stays where it was let go.
        if (cloneOnDrag)
        {
            Vector3 point = UICamera.mainCamera.WorldToScreenPoint(gameObject.transform.position);
            SkillSlot skillSlot = gameObject.GetComponent<SkillSlot>();
            if (null != gameObject)
            {
                skillSlot.OnDragReleaseHandle(point);
            }
            else
            {
                DestroyImmediate(gameObject);
            }
        }
    }
}
