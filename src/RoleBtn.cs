/*
 * Controls one role slot on the role-selection screen, identified by an index into LoginManager's
 * role list and deletion-timer array. InitRoleBtn shows a create button for an empty slot, or a
 * select toggle filled with the role's name, level and profession icon. Selecting a role makes it
 * current, updates the character presentation and notifies SelectRolePanel. LateUpdate counts down
 * a pending deletion and clears the slot when it runs out.
 */
using UnityEngine;

public class RoleBtn : PanelBase
{
    private const string mRoleSelectBtn = "SelectBtn";
    private const string mRoleName = "SelectBtn/Name";
    private const string mRoleIcon = "SelectBtn/Icon";
    private const string mRoleLv = "SelectBtn/LV";
    private const string mRoleTimeBg = "SelectBtn/TimeBg";
    private const string mRoleTime = "SelectBtn/Time";
    private const string mRoleCreateBtn = "CreateBtn";

    /// <summary>
    /// 选择角色按钮
    /// </summary>
    private UIToggle selectBtn;
    /// <summary>
    /// 创建角色按钮
    /// </summary>
    private UIButton createBtn;
    /// <summary>
    /// 人名 职业Icon 等级，删除倒计时
    /// </summary>
    private UILabel nameLabel;
    private UILabel lvLabel;
    private UILabel timeLabel;
    private UISprite iconSprite;
    private UISprite timeSprite;


    /// <summary>
    /// 选择人物时回调
    /// </summary>
    private OnSelectRoleClickHandle onSelectRoleClickHandle;

    private SelectRolePanel panel;

    /// <summary>
    /// 该按钮索引
    /// </summary>
    private int index;

    public RoleBtn()
    {
    }

    public override void Init()
    {
        selectBtn = AddSubObject<UIToggle>(mRoleSelectBtn);
        createBtn = AddSubObject<UIButton>(mRoleCreateBtn);
        nameLabel = AddSubObject<UILabel>(mRoleName);
        iconSprite = AddSubObject<UISprite>(mRoleIcon);
        lvLabel = AddSubObject<UILabel>(mRoleLv);
        timeLabel = AddSubObject<UILabel>(mRoleTime);
        timeSprite = AddSubObject<UISprite>(mRoleTimeBg);
        // The countdown background stays hidden until InitRoleBtn finds a pending deletion.
        NGUITools.SetActive(timeSprite.gameObject, false);
    }

    private void Awake()
    {
        // Init runs in Awake so the sub-objects exist before Start attaches click handlers to
        // them.
        this.Init();
    }

    private void Start()
    {
        UIEventListener.Get(selectBtn.gameObject).onClick += OnRoleSelectBtnClick;
        UIEventListener.Get(createBtn.gameObject).onClick += OnRoleCreateBtnClick;

        // The selection callback is attached here if SelectRolePanel exists when Start runs.
        // Otherwise OnRoleSelectBtnClick attaches it once the panel can be found.
        panel = UIControl.GetPanel("SelectRolePanel") as SelectRolePanel;
        if (null != panel)
        {
            onSelectRoleClickHandle += panel.OnSelectRoleClick;
        }
    }

    private void LateUpdate()
    {
        // Each frame subtracts deltaTime from the shared timer and redraws the remaining time;
        // e.g. 0.01 s left and a 0.016 s frame give -0.006, which calls DeleteRole in that same
        // frame.
        if (LoginManager.Instance.mRoleDeleteTime[index] > 0.0f)
        {
            LoginManager.Instance.mRoleDeleteTime[index] -= Time.deltaTime;
            timeLabel.text = Config.GetDictionary(8310)._CN + "\n" + TimeStamp.GetFormatStrTimeEx(LoginManager.Instance.mRoleDeleteTime[index]);
            timeLabel.color = Color.red;
            if (LoginManager.Instance.mRoleDeleteTime[index] <= 0.0f)
            {
                DeleteRole();
            }
        }
    }

    /// <summary>
    /// 角色索引，角色信息列表集合索引
    /// </summary>
    /// <param name="index"></param>
    public void InitRoleBtn(int index)
    {
        this.index = index;
        selnero.message.LCRoleInfoRet roleInfo = LoginManager.Instance.mRoleInfoList[index];

        //如果该对象为空，显示创建按钮
        if (roleInfo == null)
        {
            NGUITools.SetActive(selectBtn.gameObject, false);
            NGUITools.SetActive(createBtn.gameObject, true);
        }
        //否则显示选择该角色按钮
        else
        {
            NGUITools.SetActive(createBtn.gameObject, false);
            NGUITools.SetActive(selectBtn.gameObject, true);

            nameLabel.text = roleInfo.RoleName;
            lvLabel.text = roleInfo.RoleLevel + string.Empty;
            // Head icon comes from a two-dimensional table indexed by career and sex.
            iconSprite.spriteName = GameDefines.ProfessionHeadIcon[roleInfo.CareerId, roleInfo.SexId];
            if (LoginManager.Instance.mRoleDeleteTime[index] > 0)
            {
                NGUITools.SetActive(timeSprite.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(timeSprite.gameObject, false);
                timeLabel.text = string.Empty;
            }
            // Only turns the toggle on; a slot that is not current keeps whatever state its toggle
            // already had.
            if (LoginManager.Instance.CurRoleIndex == index)
            {
                selectBtn.value = true;
            }
        }

    }

    private void OnRoleSelectBtnClick(GameObject button)
    {
        selnero.message.LCRoleInfoRet roleInfo = LoginManager.Instance.mRoleInfoList[index];
        // Clicking the role that is already current does nothing, so the presentation is not
        // rebuilt.
        if (LoginManager.Instance.CurRoleIndex != index)
        {
            //强置该按钮为打开状态
            LoginManager.Instance.CurRoleIndex = index;
            selectBtn.value = true;
            ProfessionsPresentation.Instance.Reset();
            ProfessionsPresentation.Instance.SetSelectRoleProfession(roleInfo.CareerId, roleInfo.SexId, roleInfo.WeaponId,
                roleInfo.ClothesId, roleInfo.FabaoId, roleInfo.WingId, roleInfo.WeaponStarLevel, roleInfo.FashionId);


            ProfessionsPresentation.CurCareerId = roleInfo.CareerId;
            // Attaches at most once, since the lookup runs only while the delegate is still null.
            if (null == onSelectRoleClickHandle)
            {
                panel = UIControl.GetPanel("SelectRolePanel") as SelectRolePanel;
                if (null != panel)
                {
                    onSelectRoleClickHandle += panel.OnSelectRoleClick;
                }
            }
            if (null != onSelectRoleClickHandle)
            {
                onSelectRoleClickHandle();
            }
        }
    }

    private void OnRoleCreateBtnClick(GameObject button)
    {
        //强置该按钮为打开状态
        if (LoginManager.Instance.mRoleInfoList[index] == null)
        {
            // CurRoleIndex is set to this slot before CreateRolePanel is shown.
            LoginManager.Instance.CurRoleIndex = index;
            CreateRolePanel panel = UIControl.Instance.PanelManager.GetPanel("CreateRolePanel") as CreateRolePanel;
            panel.Show(true);
        }
    }


    private void DeleteRole()
    {
        // Clearing the slot and zeroing its timer stops LateUpdate's countdown for this index.
        LoginManager.Instance.mRoleInfoList[index] = null;
        LoginManager.Instance.mRoleDeleteTime[index] = 0;

        DataManager.Instance.DeleteCurInfo(index);


        SelectRolePanel panel = UIControl.GetPanel("SelectRolePanel") as SelectRolePanel;
        panel.Show(true);
    }

    /// <summary>
    /// Parameterless callback type used for the selection notification.
    /// </summary>
    public delegate void OnSelectRoleClickHandle();
}
