/*
 * Hosts the player and fabao skill sub-panels behind two tab toggles, plus a close button. The
 * static CurSkillPanelType chooses which toggle Start switches on, and because it is static it
 * keeps its value after the panel is unloaded. Init hides the fabao tab button, and
 * SetLittleMarkStatus shows or hides the tip marker on either tab.
 */
using UnityEngine;

public class SkillPanel : PanelBase
{
	public enum SkillPanelTypeEnum
	{
		PlayerSkillPanel,
		FabaoSkillPanel
	}
	
	private static SkillPanelTypeEnum skillPanelType = SkillPanelTypeEnum.PlayerSkillPanel;
	
	public static SkillPanelTypeEnum CurSkillPanelType
	{
		set
		{
			SkillPanel.skillPanelType = value;
		}
		get
		{
			return SkillPanel.skillPanelType;
		}
	}
	
	private const string mBtnClose = "2_BtnClose";
	private const string playerSkillPanelPath = "PlayerSkillPanel";
	private const string fabaoSkillPanelPath = "FabaoSkillPanel";
	private const string playerSkillBtnPath = "3_BtnPlayerSkill";
	private const string fabaoSkillBtnPath = "4_BtnSwordSkill";
    private const string playerSkillBtnTipsPath = "3_BtnPlayerSkill/Tips";
    private const string fabaoSkillBtnTipsPath = "4_BtnSwordSkill/Tips";

	private PlayerSkillPanel pSkillPanel;
	private FabaoSkillPanel fSkillPanel;
	private UIToggle playerSkillBtn;
	private UIToggle fabaoSkillBtn;
    private GameObject playerSkillTipObj;
    private GameObject fabaoSkillTipObj;

	public override void Init()
	{
		try
		{
			base.Init();

			UIButton closeBtn = AddSubObject<UIButton>(mBtnClose);
			UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;

			// Each sub-panel's Init is called here, by this parent.
			pSkillPanel = AddSubObject<PlayerSkillPanel>(playerSkillPanelPath);
			pSkillPanel.Init();
			fSkillPanel = AddSubObject<FabaoSkillPanel>(fabaoSkillPanelPath);
			fSkillPanel.Init();
            
			playerSkillBtn = AddSubObject <UIToggle> (playerSkillBtnPath);
			fabaoSkillBtn = AddSubObject <UIToggle> (fabaoSkillBtnPath);
			NGUITools.SetActive(fabaoSkillBtn.gameObject, false);

            playerSkillTipObj = AddSubObject<UISprite>(playerSkillBtnTipsPath).gameObject;
            fabaoSkillTipObj = AddSubObject<UISprite>(fabaoSkillBtnTipsPath).gameObject;
		}
		catch(UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Error);
		}
	}

	public override void Show(bool enable)
	{
		base.Show(enable);
		ShowTweenScale(false);
		// Show passes false and UnLoad passes true as the second SwitchUI argument.
		UIUtility.SwitchUI(false, false);
	}

	void Start()
	{
		// Only the toggle for the stored type is set; the other is left in its own state. Start
		// also needs a UIPlaySound on this object.
		if(skillPanelType == SkillPanelTypeEnum.PlayerSkillPanel)
		{
			playerSkillBtn.value = true;
		}
		else if(skillPanelType == SkillPanelTypeEnum.FabaoSkillPanel)
		{
			fabaoSkillBtn.value = true;
		} 

		this.GetComponent<UIPlaySound>().Play ();
	}

	public override void UnLoad(string panelName)
	{
		base.UnLoad(panelName);

		UIUtility.SwitchUI(false, true);
	}

	private void OnCloseBtnClick (GameObject button)
	{
		// Closing goes through UnLoad, so its SwitchUI call also runs.
		UnLoad(Panels.SkillPanel);
	}

	public PlayerSkillPanel GetPlayerSkillPanel()
	{
		return pSkillPanel;
	}

	public FabaoSkillPanel GetFabaoSkillPanel()
	{
		return fSkillPanel;
	}

	/// <summary>
	/// 设置角色提醒
	/// </summary>
	/// <param name="littleMarkType">Little mark type.</param>
	/// <param name="bShow">If set to <c>true</c> b show.</param>
	public void SetLittleMarkStatus(Enum_LittleMarkType littleMarkType, bool bShow)
	{
        // Mark types other than the two skill kinds are ignored.
        switch (littleMarkType)
        {
            case Enum_LittleMarkType.PlayerSkill:
                NGUITools.SetActive(playerSkillTipObj, bShow);
                break;
            case Enum_LittleMarkType.FaBaoSkill:
                NGUITools.SetActive(fabaoSkillTipObj, bShow);
                break;
        }
	}
}
