/*
 * Shows another player's 3D model, name, id, VIP icon and worn equipment inside the player panel's
 * attribute tab. Init caches the child components. ShowInfor rebuilds only on its first call, or
 * when playerInfo refers to a different SpritePlayer than last time. A rebuild gets or creates the
 * shared ModelPanel, parents it under the camera anchor, and fills the equip cells from
 * Wear_EquipList. playerInfo must be set before ShowInfor runs.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero;
public class PlayerModelShowPanel : PanelBase
{
    const string mModelSpin = "Char/Bg";
    const string mRoot = "Char/Bg/Anchor/Camera";

    const string mEquipCells = "EquipCells";

    const string mCharNameLabel = "CharInfo/NameLabel";
    const string mCharIDLabel = "CharInfo/IDLabel";
    const string mVip = "CharInfo/Vip";
    const int EquipCount = 10;

    Transform equipCellsRoot;
    Transform modelRoot;

    SpinWithMouse spinWithMouse;

    UILabel charNameLabel;
    UILabel charIDLabel;
    UISprite vipIcon;

    public PlayerPanel playerPanel;
    public SpritePlayer playerInfo;
    public ModelPanel modelPanel;

    /// <summary>
    /// Together with shownPlayer, this decides whether ShowInfor rebuilds; shownPlayer is compared
    /// by reference, not by id.
    /// </summary>
    bool isFirstTime = true;
    SpritePlayer shownPlayer;

    List<EquipCell> cellList = new List<EquipCell>();
    public override void Init()
    {
        base.Init();
        equipCellsRoot = AddSubObject<Transform>(mEquipCells);
        modelRoot = AddSubObject<Transform>(mRoot);
        spinWithMouse = transform.FindChild(mModelSpin).GetComponent<SpinWithMouse>();

        charNameLabel = transform.FindChild(mCharNameLabel).GetComponent<UILabel>();
        charIDLabel = transform.FindChild(mCharIDLabel).GetComponent<UILabel>();
        vipIcon = transform.FindChild(mVip).GetComponent<UISprite>();
    }

    /// <summary>
    /// Builds the model and equipment on the first call and again for a different player;
    /// switching tabs back to attributes later reuses them.
    /// </summary>
    public void ShowInfor()
    {
        if (isFirstTime || shownPlayer != playerInfo)
        {
            // The first build has no earlier model to destroy, so this step is skipped on that
            // call.
            if (!isFirstTime)
                Destroy(modelPanel.model);
            shownPlayer = playerInfo;
            InitModelPanel();
            InitEquipCellList();
            isFirstTime = false;
        }
    }

    /// <summary>
    /// Reuses the ModelPanel if PanelManager already holds one; otherwise it asks UIControl to
    /// create it and then fetches it. The cast expects that panel to be a ModelPanel.
    /// </summary>
    void InitModelPanel()
    {
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel))
        {
            modelPanel = (ModelPanel)UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel);
        }
        else
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ModelPanel);
            modelPanel = (ModelPanel)UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel);
        }

        modelPanel.InitOtherPlayerModel((GameDefines.ProfessionType)playerInfo.careerId, (GameDefines.SexType)playerInfo.sexId, playerInfo);
        modelPanel.transform.parent = modelRoot;

        // This is width over height. At 1920x1080 it is about 1.78, so z becomes 21.3 / 1.78 ≈
        // 12.0. At 4:3 it is about 1.33, so z becomes about 16.0. Wider screens get a smaller z
        // offset.
        float scaleWidth = Screen.width * 1.0f / Screen.height;


        modelPanel.gameObject.transform.localPosition = new Vector3(-3.2f, -2.5f, 21.3f / scaleWidth);

        modelPanel.transform.localScale = Vector3.one * 0.0038f;
        modelPanel.Show(true);
        spinWithMouse.target = modelPanel.transform;

        charNameLabel.text = playerInfo.charName + " Lv." + playerInfo.level;

        charIDLabel.text = playerInfo.playerId.ToString();

        // The sprite name is VIP followed by the level, so level 3 gives "VIP3".
        vipIcon.spriteName = ("VIP" + playerInfo.VipLevel).ToString();
    }
    /// <summary>
    /// Every child of equipCellsRoot that has an EquipCell is first cleared, then given the worn
    /// item whose key equals its equipCellId. A cell with no matching key keeps null and shows as
    /// empty.
    /// </summary>
    void InitEquipCellList()
    {
        cellList.Clear();
        for (int i = 0; i < equipCellsRoot.childCount; i++)
        {
            Transform trans = equipCellsRoot.GetChild(i);
            if (null != trans)
            {
                EquipCell cell = trans.GetComponent<EquipCell>();
                if (null != cell)
                {
                    cell.m_ItemData = null;
                    // The loop scans every entry rather than looking up the key; if several
                    // entries matched, the last one would be kept.
                    foreach (KeyValuePair<int, ItemData> dic in playerInfo.Wear_EquipList)
                    {
                        if (dic.Key == cell.equipCellId)
                        {
                            cell.m_ItemData = dic.Value;
                        }
                    }

                    cellList.Add(cell);
                }
            }
        }

        RefreshEquipCell(ItemDef.EquipCellClickShowType.EquipShow);
    }

    /// <summary>
    /// Re-inits each cell with the given show type, then sets it to the worn or empty state. An
    /// item with templateId 0 or less counts as empty.
    /// </summary>
    void RefreshEquipCell(ItemDef.EquipCellClickShowType showType = ItemDef.EquipCellClickShowType.Deafult)
    {
        for (int i = 0; i < cellList.Count; i++)
        {
            EquipCell cell = cellList[i];
            if (null == cell)
            {
                continue;
            }

            cell.Init(showType);
            if (cell.m_ItemData != null && cell.m_ItemData.templateId > 0)
            {
                cell.OnWareOnState(cell.m_ItemData);
            }
            else
            {
                cell.OnWareOffState();
            }
        }
    }

    /// <summary>
    /// Closes the role, bag and player panels if they are open, then opens the social panel on the
    /// title view. socailType is set before UIControl creates and shows the social panel.
    /// </summary>
    void OnTitleBtnClick(GameObject button)//chenghao
    {
        RolePanel rPanel = (RolePanel)UIControl.Instance.PanelManager.GetPanel(Panels.RolePanel);
        if (rPanel != null)
        {
            rPanel.UnLoad(Panels.RolePanel);
        }

        BagPanel bPanel = (BagPanel)UIControl.Instance.PanelManager.GetPanel(Panels.BagPanel);
        if (bPanel != null)
        {
            bPanel.UnLoad(Panels.BagPanel);
        }

        PlayerPanel pPanel = (PlayerPanel)UIControl.Instance.PanelManager.GetPanel(Panels.PlayerPanel);
        if (pPanel != null)
        {
            pPanel.UnLoad(Panels.PlayerPanel);
        }

        SocialPanel.socailType = SocialPanel.PanelType.TitlePanel;

        UIControl.Instance.Init(UIControl.SecendLevelUIType.SocialPanel);
        UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel).Show(true);

    }
}
