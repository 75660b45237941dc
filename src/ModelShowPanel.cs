/*
 * Character display panel. Awake caches child widgets and adds the equip cells to the shared
 * EquipCellManager list. InitModelShowPanelInfo loads ModelPanel for the player's career and sex,
 * parents it under the camera anchor, places and scales it, makes it the SpinWithMouse target, and
 * fills in the name, id and VIP icon. While the panel is enabled, the combat power label is
 * rewritten whenever AttrUtility.OnCombatPowerChanged fires.
 */
using UnityEngine;
using LanvafenCore;
using SHJXCORE;

public class ModelShowPanel : MonoBehaviour {

    private const string mEquipCellsRoot = "EquipCells";
    private const string mModelSpin = "Char/Bg";
    private const string mModelRoot = "Char/Bg/Anchor/Camera";
    private const string mCharNameLabel = "CharInfo/NameLabel";
    private const string mCharIDLabel = "CharInfo/IDLabel";
    private const string mVip = "CharInfo/Vip";

    private const string FightValue = "FightValue/FCValueLabel";
    private Transform equipCellsRoot;
    private SpinWithMouse spinWithMouse;
    private Transform modelRoot;
    private UILabel charNameLabel;
    private UILabel charIDLabel;
    private UISprite vipIcon;

    private UILabel FightValueLabel;

    private void Awake()
    {
        // FindChild returns null for a missing path, so calling GetComponent on it throws, which
        // aborts Awake before InitEquipCellList runs.
        equipCellsRoot = transform.FindChild(mEquipCellsRoot).GetComponent<Transform>();
        spinWithMouse = transform.FindChild(mModelSpin).GetComponent<SpinWithMouse>();
        modelRoot = transform.FindChild(mModelRoot).GetComponent<Transform>();
        charNameLabel = transform.FindChild(mCharNameLabel).GetComponent<UILabel>();
        charIDLabel = transform.FindChild(mCharIDLabel).GetComponent<UILabel>();
        vipIcon = transform.FindChild(mVip).GetComponent<UISprite>();

        InitEquipCellList();
    }

    public void RefeshCombatPower()
    {
        // The label is looked up again on every call instead of being cached in Awake.
        FightValueLabel = transform.FindChild(FightValue).GetComponent<UILabel>();
        FightValueLabel.text = PersonControl.Instance.combatPower.ToString();
    }

    public void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable keeps exactly one handler while enabled
        // and prevents updates to a hidden panel.
        AttrUtility.OnCombatPowerChanged += RefeshCombatPower;
    }

    public void OnDisable()
    {
        AttrUtility.OnCombatPowerChanged -= RefeshCombatPower;
    }

    public void InitModelShowPanelInfo()
    {
        UIControl.Instance.Init(UIControl.SecendLevelUIType.ModelPanel);
        // The explicit cast throws InvalidCastException if the returned panel is not a ModelPanel.
        ModelPanel modelPanel = (ModelPanel)UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel);
        modelPanel.InitModel(((GameDefines.ProfessionType)PersonControl.Instance.careerId), ((GameDefines.SexType)PersonControl.Instance.sexId), false);
        modelPanel.transform.parent = modelRoot;

        // The 1.0f keeps the division in floats. Depth shrinks on wider screens: 1920x1080 gives
        // an aspect of about 1.778 and z ≈ 11.98, while 4:3 gives z ≈ 15.98.
        float aspect = Screen.width  * 1.0f/ Screen.height;
        modelPanel.gameObject.transform.localPosition = new Vector3(-3.2f, -2.5f, 21.3f / aspect);

        modelPanel.gameObject.transform.localScale = Vector3.one * 0.0048f;
        modelPanel.Show(true);

        spinWithMouse.target = modelPanel.transform;

        charNameLabel.text = PersonControl.Instance.charName + " Lv." + PersonControl.Instance.level.ToString();
        charIDLabel.text = PersonControl.Instance.playerId.ToString();


        // VIP level 0 hides the icon. Otherwise the sprite name is built from the level, so level
        // 3 uses "VIP3".
        if (PersonControl.Instance.VipLevel == 0)
        {
            vipIcon.gameObject.SetActive(false);
        }
        else
        {
            vipIcon.spriteName = "VIP" + PersonControl.Instance.VipLevel.ToString();
        }

    }


    /// <summary>
    /// Appends every direct child that has an EquipCell component to the shared manager list;
    /// children without one are skipped.
    /// </summary>
    private void InitEquipCellList()
    {
        for (int i = 0; i < equipCellsRoot.childCount; i++)
        {
            Transform trans = equipCellsRoot.GetChild(i);
            if (null != trans)
            {
                EquipCell cell = trans.GetComponent<EquipCell>();
                if (null != cell)
                {
                    Singleton<EquipCellManager>.Instance.EquipCellList.Add(cell);
                }
            }
        }
    }

    /// <summary>
    /// Unloads the role, bag and player panels if they are present, sets the static social page
    /// type to the title panel, then initialises and shows the social panel.
    /// </summary>
    private void OnTitleBtnClick(GameObject button)
    {
        RolePanel titlePanel = (RolePanel)UIControl.Instance.PanelManager.GetPanel(Panels.RolePanel);
        if (titlePanel != null)
            titlePanel.UnLoad(Panels.RolePanel);

        BagPanel bp = (BagPanel)UIControl.Instance.PanelManager.GetPanel(Panels.BagPanel);
        if (bp != null)
            bp.UnLoad(Panels.BagPanel);

        PlayerPanel pp = (PlayerPanel)UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel);
        if (pp != null)
            pp.UnLoad(Panels.PlayerPanel);

        SocialPanel.socailType = SocialPanel.PanelType.TitlePanel;
        UIControl.Instance.Init(UIControl.SecendLevelUIType.SocialPanel);
        UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel).Show(true);
    }

}
