/*
 * Shows a scrolling list of MiJiItem rows, one per Strategy entry, with a close button and a
 * button that switches to the examination panel. Init builds every row once. Show then waits
 * briefly and moves the scroll bar to the position stored for the first row that contains the
 * player's level. RefreshUI forwards to each row so their markers follow the player's current
 * level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;

public class MiJiPanel : PanelBase
{
	const string	mInfos				= "Info/SrollView_Players/Infos";
	const string	mBtnPower			= "Info/Btns/BattlePower";
	const string	prefapPath			= "UI/Main/Miji/MiJiItem";
	const string	closeBtn			= "BaseInfo/CloseBtn";
	const string	mprogressBar		= "Info/Scroll Bar";

	GameObject	prefab;
	UIGrid infos;
	UIScrollBar	bar;
	List<MiJiItem>	itemList			= new List<MiJiItem>();
	/// <summary>
	/// Scroll bar positions indexed by row number, so row 3 maps to 0.5.
	/// </summary>
	private float[]	list				= new float[] {0, 0, 0.227f, 0.5f, 0.76f, 1, 1};

	public override void Init()
	{
		base.Init();
		
		infos							= this.AddSubObject<UIGrid>( mInfos);

  		EventDelegate.Add( this.AddSubObject<UIButton>( mBtnPower).onClick, this.OnBtnPowerClick);
 		// 战斗力排行活动开启
		Constant cons					= Config.GetConstant( "examination_open_level" );
		if( cons != null)
		{
			// The power button shows only from level constant2 of "examination_open_level". If
			// that constant is missing, the button's active state is left as it was.
			NGUITools.SetActive( this.FindSubObject<UIButton>( mBtnPower).gameObject, PersonControl.Instance.level >= cons.constant2);
		}

		EventDelegate.Add( this.AddSubObject<UIButton>( closeBtn).onClick, this.OnBtnCloseClick);
		prefab							= Resources.Load( prefapPath) as GameObject;

		bar					            = this.AddSubObject<UIScrollBar>( mprogressBar);
		bar.enabled						= true;

		InitItems();
	}

	public override void Show( bool active )
	{
		base.Show( active );
		
		UIUtility.SwitchUI( false , false );
		
		this.GetComponent<UIPlaySound>().Play ();

		StartCoroutine( ChoseMyInfo());
	}
	
	public override void Hide( bool disable )
	{
		base.Hide( disable );
	}

	private void InitItems()
	{
		if( prefab == null)
		{
			return;
		}

		// Rows follow the enumeration order of Strategy.m_dicValues, and that order also decides
		// which index ChoseMyInfo picks.
		foreach ( KeyValuePair<int, Strategy> kvp in Strategy.m_dicValues) {
			Strategy mijiEntry = kvp.Value;

			GameObject itemObj		= NGUITools.AddChild( infos.gameObject, prefab );
			if (itemObj != null)
			{
				MiJiItem mijiItem	= itemObj.GetComponent<MiJiItem>();
				if( mijiItem != null)
				{
					mijiItem.Init( mijiEntry);
					itemList.Add( mijiItem);
					// The back reference is set after Init, which does not need it. The row's
					// click handler uses it to close this panel.
					mijiItem.mijiPanel = this;
				}
			}
		}

		infos.repositionNow				= true;
		infos.Reposition();
	}

	public override void UnLoad( string panelName )
	{
		base.UnLoad( panelName );
	}

	public void OnBtnCloseClick()
	{
		UIUtility.SwitchUI( false , true );
		UnLoad( Panels.MiJiPanel );
	}

	void OnBtnPowerClick()
	{
		Hide( true);
		ExaminationPanel panel			= UIControl.Instance.PanelManager.GetPanel( Panels.ExaminationPanel ) as ExaminationPanel;
		if( panel != null)
		{
			panel.Show( true);
		}else{
			SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenExaminationPanel( ExaminationTool.CateCoryType.beStrong );
		}
	}

	public void RefreshUI()
	{
		for( int i = 0; i < itemList.Count; ++i)
		{
			itemList[i].RefreshUI();
		}
	}

	IEnumerator ChoseMyInfo()
	{
		// The short wait comes before the rows are checked and the bar is moved.
		yield return new WaitForSeconds( 0.02f);
		int stage						= 0;

		for( int i = 0; i < itemList.Count; ++i)
		{
			if( itemList[i].IsMyLevelRange())
			{
				stage 					= i;
				break;
			}
		}
		// If no row matches, stage stays 0 and the bar value becomes 0.
		bar.value						= list[stage];
	}
}
