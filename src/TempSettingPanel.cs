/*
 * A settings panel with exit, log toggle, reposition, close and other buttons. Init registers the
 * button paths, and Start finds them again and attaches click handlers, skipping any that are not
 * found. Show calls SwitchUI(false), and UnLoad calls SwitchUI(true) after an exit click or
 * SwitchUI(false, true) otherwise. Exit also asks for confirmation before setting the logout state
 * and calling the SDK logout.
 */
using UnityEngine;
using System;

public class TempSettingPanel : PanelBase 
{
	const string mExitButton = "MainPanel/ExitButton";

	const string mLogButton = "MainPanel/LogButton";
	const string mPrevantCrashButton = "MainPanel/PrevantCrashButton";

	const string mCloseSettingButton = "TitlePanel/CloseSettingButton";

	const string mOtherButton = "MainPanel/OtherButton";

	public TempSettingPanel()
	{ 
	
	}

	public override void Init()
	{
		base.Init();
		
		AddSubObject< UIImageButton>(mExitButton);
		AddSubObject<UIImageButton>(mLogButton);
		AddSubObject<UIImageButton>(mPrevantCrashButton);
		AddSubObject<UIButton>( mCloseSettingButton);
		AddSubObject<UIImageButton>(mOtherButton);
	}

	public override void Show(bool enable)
	{ 
		base.Show(enable);
		UIUtility.SwitchUI(false);
	}

	/// <summary>
	/// Only ExitBtnClick sets this, and nothing here clears it, so every later UnLoad takes the
	/// SwitchUI(true) branch.
	/// </summary>
	bool bExitBtnClick
	{ 
		get;
		set;
	}

	public override void UnLoad(string panelName)
	{ 
		base.UnLoad(panelName);
		if (bExitBtnClick)
		{
			UIUtility.SwitchUI(true);
		}
		else
		{
			UIUtility.SwitchUI(false, true);
		}
	}

	void Start()
	{
		{
			UIImageButton exitBtn =  FindSubObject<UIImageButton>(mExitButton);
			if (null != exitBtn)
			{ 
				UIEventListener.Get(exitBtn.gameObject).onClick = ExitBtnClick;
			}
		}

		{
			UIImageButton changeAccountBtn = FindSubObject<UIImageButton>(mLogButton);
			if (null != changeAccountBtn)
			{ 
				UIEventListener.Get(changeAccountBtn.gameObject).onClick = LogBtnClick;
			}
		}

		{
			UIImageButton prevantCrash = FindSubObject<UIImageButton>(mPrevantCrashButton);
			if (null != prevantCrash)
			{ 
				UIEventListener.Get(prevantCrash.gameObject).onClick = PrevantCrashBtnClick;
			}
		}

		{ 
			UIButton closeSettingBtn = FindSubObject<UIButton>(mCloseSettingButton);
			if (null != closeSettingBtn)
			{ 
				UIEventListener.Get(closeSettingBtn.gameObject).onClick = CloseBtnClick;
			}
		}

		{
			UIImageButton otherBtn = FindSubObject<UIImageButton>(mOtherButton);
			if (null != otherBtn)
			{ 
				UIEventListener.Get(otherBtn.gameObject).onClick = OtherBtnClick;
			}
		}

	}

	void ExitBtnClick(GameObject Button)
	{ 
		// Set before UnLoad so that UnLoad sees the exit case.
		bExitBtnClick = true;
		UnLoad(Panels.SettingPanel);
		//二次确认退出游戏
		TipsManager.SetTips( TipsSystemType.ConfirmTips , "提示", Config.GetDictionary( 4047 )._CN , ConfirmTipsType.Cancel_Ok_Button , delegate()
		{
			SHJXCORE.SingletonObject<GameManager>.Instance.GameState = Enum_GameState.GS_AskForLogout;
			hySdk.instance.ULogOut();
		}, null );
	}

	void LogBtnClick(GameObject button)
	{ 
		// Each click flips the log display on or off.
		if(ShowLogs.isShow )
		{
			ShowLogs.isShow = false;
		}
		else
		{
			ShowLogs.isShow = true;
		}
	}

	void CloseBtnClick(GameObject Button)
	{
		UnLoad(Panels.SettingPanel);
	}

	void PrevantCrashBtnClick(GameObject Button)
	{
		if (null != PersonControl.Instance)
		{
			//土灵之境里土堆的位置不在传送点
			int sceneListCount = SceneBase.m_dicValues.Count;
			// Scans scene ids 1 up to the table's count, so a scene whose id falls outside that
			// range is never matched.
			for (int i = 1; i <= sceneListCount; ++i)
			{
				SceneBase sceneTbl = Config.GetSceneBase(i);
				if (null != sceneTbl && sceneTbl.sceneId.Equals(GameUtility.CachedLoadedLevelName))
				{
					// The zudang object under the terrain is disabled only while SetPosition runs
					// and is re-enabled afterwards.
					GameObject TerrainGameObj = GameObject.Find(GameDefines.Terrain + "/" + "zudang");
					if (null != TerrainGameObj)
					{
						TerrainGameObj.SetActive(false);
					}
					// Table coordinates are scaled by 0.01; for example, (1200, 50, -300) becomes
					// (12, 0.5, -3).
					PersonControl.Instance.SetPosition(new Vector3((float)sceneTbl.resPoint[0], (float)sceneTbl.resPoint[1], (float)sceneTbl.resPoint[2]) * 0.01f);
					if (null != TerrainGameObj)
					{
						TerrainGameObj.SetActive(true);
					}
					// Only the first scene whose id matches the loaded level name is used.
					break;
				}

			}
		}
	}

    void OtherBtnClick(GameObject Button)
    {
		

    }
}
