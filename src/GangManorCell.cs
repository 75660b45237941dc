/*
 * Drives one manor tile inside GangManorPanel. Awake loads the sign-up and sprite panel prefabs
 * and binds the tile's children. The panel then calls InitManorCell with a manor id and itself,
 * which reads the ManorContend row and GangManager's ManorInfoList entry to fill the name, icon,
 * stars, owner text and open marker. A tile click uses GangManager.CurManorState to choose between
 * the sign-up panel, the sprite panel and a tip, and the shop button opens the gang shop for this
 * manor. Sub-panels are created lazily, kept per tile, and re-filled whenever InitManorCell runs.
 */
using UnityEngine;
using selnero.message;

public class GangManorCell : PanelBase
{
    #region 资源包路径
    /// <summary>
    /// 报名面板
    /// </summary>
    const string MANOR_SIGNUP_PANEL_PATH = "UI/Main/Gang/GangManorFight/GangManorSignUpPanel";
    /// <summary>
    /// 争夺战面板
    /// </summary>
    const string MANOR_SPRITE_PANEL_PATH = "UI/Main/Gang/GangManorFight/GangManorSpritePanel";
    #endregion

    #region 工会帮战领地
    const string mManorSelf = "0_Bg";
    const string mManorName = "1_Name/Label";
    const string mManorIcon = "2_Icon";
    const string mManorOwnerName = "4_GangName/Label";
    const string mManorShop = "3_ShopBtn";
    const string mManorStarGrid = "5_Grid";
    const string mManorStar = "5_Grid/";
    const string mOpenIcon = "6_Open";
    #endregion

    const string GANG_SHOP_PREFAB_PATH = "UI/Main/Gang/GangShopPanel";

    GameObject manorSignUpPanelPrefab;

    GameObject manorSpritePanelPrefab;

    GangManorSignUpPanel signUpPanel;
    GangManorSpritePanel spritePanel;

    UIButton manorSelfBtn;
    UILabel manorName;
    UISprite manorIcon;
    UILabel manorOwnerName;
    UIButton manorShopBtn;
    UIGrid manorGrid;
    UISprite openIcon;

    /// <summary>
    /// One slot per star child, bound in Init to 5_Grid/0 through 5_Grid/4; InitManorCell shows the
    /// first tbl.star of them.
    /// </summary>
    Transform[] manorStar = new Transform[5];

    int manorId;

    Msg_ManorInfo info;

    ManorContend tbl;

    GangManorPanel manorPanel;

    GangShopPanel gangShopPanel;

    void Awake()
    {
        manorSignUpPanelPrefab = Resources.Load(MANOR_SIGNUP_PANEL_PATH) as GameObject;

        manorSpritePanelPrefab = Resources.Load(MANOR_SPRITE_PANEL_PATH) as GameObject;

        Init();
    }

    public override void Init()
    {
        try
        {
            manorSelfBtn = AddSubObject<UIButton>(mManorSelf);
            UIEventListener.Get(manorSelfBtn.gameObject).onClick += OnManorSelfClick;

            manorName = AddSubObject<UILabel>(mManorName);
            manorIcon = AddSubObject<UISprite>(mManorIcon);
            manorOwnerName = AddSubObject<UILabel>(mManorOwnerName);
            manorShopBtn = AddSubObject<UIButton>(mManorShop);
            UIEventListener.Get(manorShopBtn.gameObject).onClick += OnManorShopClick;
            manorGrid = AddSubObject<UIGrid>(mManorStarGrid);

            for (int i = 0; i < 5; i++)
            {
                manorStar[i] = AddSubObject<Transform>(mManorStar + i);
            }

            // Default owner text, which InitManorCell restores whenever there is neither an owner
            // nor a bidder.
            manorOwnerName.text = Config.GetDictionary(522744)._CN;

            openIcon = AddSubObject<UISprite>(mOpenIcon);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.TYPE_ERROR);
        }
    }

    public void InitManorCell(int manorId, GangManorPanel manorPanel)
    {
        try
        {
            this.manorId = manorId;

            this.manorPanel = manorPanel;

            tbl = Config.GetManorContend(manorId);
            // If the table has no row for the id, nothing on the tile changes and the previous
            // info and tbl stay.
            if (tbl != null)
            {
                manorName.text = tbl.name;

                manorIcon.spriteName = tbl.resourceUI;

                for (int i = 0; i < manorStar.Length; i++)
                {
                    // Example: tbl.star = 3 activates stars 0, 1 and 2 and hides 3 and 4;
                    // Reposition then repacks the visible ones.
                    NGUITools.SetActive(manorStar[i].gameObject, i < tbl.star);
                }
                manorGrid.Reposition();

                // If no info exists for this id, the info field is cleared and the default owner
                // text is shown, and the open sub panels below receive the cleared info.
                info = null;
                manorOwnerName.text = Config.GetDictionary(522744)._CN;
                if (null != openIcon)
                {
                    NGUITools.SetActive(openIcon.gameObject, false);
                }
                if (GangManager.Instance.ManorInfoList.ContainsKey(manorId))
                {
                    info = GangManager.Instance.ManorInfoList[manorId];
                    if (info != null)
                    {
                        // With no owner, a positive Rightid shows both names on two lines whatever
                        // Leftid is, a positive Leftid alone shows LeftName, and neither shows the
                        // default text. With an owner, OwnerName is shown, and appending
                        // string.Empty turns a null name into an empty string.
                        if (info.Ownerid <= 0)
                        {
                            if (info.Leftid > 0 || info.Rightid > 0)
                            {
                                if (info.Rightid > 0)
                                {
                                    manorOwnerName.text = info.LeftName + "\n" + info.RightName;
                                }
                                else
                                {
                                    manorOwnerName.text = info.LeftName;
                                }
                            }
                            else
                            {
                                manorOwnerName.text = Config.GetDictionary(522744)._CN;
                            }
                        }
                        else
                        {
                            manorOwnerName.text = info.OwnerName + string.Empty;
                        }

                        if (null != openIcon)
                        {
                            // The marker is visible exactly when IsOpen is zero or less, the same
                            // condition under which a tile click shows a tip and stops.
                            NGUITools.SetActive(openIcon.gameObject, info.IsOpen <= 0);
                        }
                    }
                }

                if (null != signUpPanel)
                {
                    signUpPanel.InitSingUpCell(info);
                }

                if (null != spritePanel)
                {
                    spritePanel.InitSpriteCell(info);
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.TYPE_ERROR);
        }
    }

    void OnManorSelfClick(GameObject button)
    {
        try
        {
            // This check needs info, so with null info the click falls through to the state
            // checks; tbl comes from the last InitManorCell call.
            if (info != null && info.IsOpen <= 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(6695)._CN, tbl.name), Color.red, 0f);
                return;
            }

            if (GangManager.Instance.CurManorState == Enum_ManorState.Enum_SignUp)
            {
                if (null == signUpPanel)
                {
                    // The sub-panel is added under the owning GangManorPanel, not under this tile.
                    // It is created and Init-ed once per tile, and every later click only re-fills
                    // it, possibly with null info.
                    GameObject go = NGUITools.AddChild(manorPanel.gameObject, manorSignUpPanelPrefab);
                    signUpPanel = go.GetComponent<GangManorSignUpPanel>();
                    signUpPanel.Init();
                }
                signUpPanel.InitSingUpCell(info);
            }
            else if (GangManager.Instance.CurManorState == Enum_ManorState.Enum_Sprite)
            {
                if (info != null)
                {
                    // Only a manor with both sides entered opens the sprite panel; with null info
                    // in this state the click does nothing.
                    if (info.Leftid > 0 && info.Rightid > 0)
                    {
                        if (null == spritePanel)
                        {
                            GameObject go = NGUITools.AddChild(manorPanel.gameObject, manorSpritePanelPrefab);
                            spritePanel = go.GetComponent<GangManorSpritePanel>();
                            spritePanel.Init();
                        }
                        spritePanel.InitSpriteCell(info);
                    }
                    else if (info.Leftid <= 0 && info.Rightid <= 0)
                    {
                        string sapManorName = string.Format(Config.GetDictionary(6653)._CN, tbl.name);
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, sapManorName, Color.red, 0f);
                    }
                    else
                    {
                        // Exactly one side is set here. For example, Leftid 7 and Rightid 0 uses
                        // LeftName, which fills the first and third format slots, with the manor
                        // name in the second.
                        string gangName = info.Leftid > 0 ? info.LeftName : info.RightName;
                        string sapManorName = string.Format(Config.GetDictionary(6654)._CN, gangName, tbl.name, gangName);
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, sapManorName, Color.red, 0f);
                    }
                }
            }
            else
            {
                // Any state other than sign-up or sprite shows a fixed tip.
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6655)._CN, Color.red, 0f);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.TYPE_ERROR);
        }
    }

    void OnManorShopClick(GameObject button)
    {
        try
        {
            if (info != null)
            {
                if (null == gangShopPanel)
                {
                    gangShopPanel = LoadPanel<GangShopPanel>(manorPanel.gameObject, GANG_SHOP_PREFAB_PATH);
                }
                // The shop index starts at 18 for manor 1: Manorid 1 gives 18 and Manorid 4 gives
                // 21. Nothing happens while info is null.
                gangShopPanel.ShowPanel(18 + info.Manorid - 1);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.TYPE_ERROR);
        }
    }

    /// <summary>
    /// Called through GangManorPanel.RefreshGangManorShop; does nothing until this tile's shop has
    /// been opened once.
    /// </summary>
    public void RefreshGangManorShop()
    {
        if (null != gangShopPanel)
        {
            gangShopPanel.RefeshMoneyLabel();
        }
    }
}
