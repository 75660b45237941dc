/*
 * Fills one list row from a Strategy entry: a level-range label, an icon, a background sized to
 * the number of information lines, and one child row per line built from a prefab. The aim marker
 * and the icon click both depend on whether the player has reached the entry's lower level.
 * IsMyLevelRange lets the panel find the row that contains the player's level. Init must run
 * before the other methods, which return early while the entry is null.
 */
using UnityEngine;
using SHJXCORE;

public class MiJiItem : MonoBehaviour
{
	private const string mLevel						= "Other/Line/Level";
	private	const string mIcon						= "Icon";
	private	const string mAim						= "Aim";
	private	const string mGrid						= "Info/Grid";
	private const string mBg						= "Other/Bg";
	public 	MiJiPanel mijiPanel;
	private UILabel level;
	private	UISprite icon;
	private	Transform aim;
	private	Transform grid;
	private UISprite bg;
	private	Strategy myTbl;
	private UIButton iconBtn;
	private	GameObject prefab;
	private bool suitLevel;

	private string prefabPath					= "UI/Main/MiJi/MiJiExoItem";
	private	int k								= 32;
	private	int b								= 25;
	private	float height						= -170;
	private float itemHeight					= 30;

	public void Init( Strategy tbl)
	{
		myTbl				= tbl;
		level				= this.transform.FindChild( mLevel).GetComponent<UILabel>();
		icon				= this.transform.FindChild( mIcon).GetComponent<UISprite>();
		aim					= this.transform.FindChild( mAim );
		grid			    = this.transform.FindChild( mGrid );
		prefab				= Resources.Load( prefabPath ) as GameObject;
		iconBtn				= this.transform.FindChild( mIcon).GetComponent<UIButton>();
		UIEventListener.Get( iconBtn.gameObject).onClick += this.OnIconBtnClick;

		icon.spriteName		= tbl.Levelstageicon;
		level.text			= string.Format( Config.GetDictionary(3082)._CN, tbl.Levelstage[0] + " — " + tbl.Levelstage[1]);
		if( PersonControl.Instance.level >= tbl.Levelstage[0] )
		{
			suitLevel		= true;
		}

		string[] infomation	= tbl.Information.Split( '|');

		bg					= this.transform.FindChild( mBg).GetComponent<UISprite>();
		// The height grows 32 per line plus 25, so three lines give 3*32+25 = 121.
		bg.height			= infomation.Length * k + b;

		// 倒序展示
		int cot				= 0;
		// Lines are placed from last to first, with y rising 30 each step. With three lines, the
		// last sits at -170, the middle at -140 and the first at -110, so the first line ends up
		// on top.
		for( int i = infomation.Length - 1; i >= 0; i--)
		{
			// 添加物品
			GameObject go	= NGUITools.AddChild( grid.gameObject, prefab);
			go.transform.localPosition = new Vector3( 0, height + itemHeight * cot, 0);
			if( go != null)
			{
				go.transform.FindChild( "Info").GetComponent<UILabel>().text = infomation[i];
			}
			cot++;
		}

		RefreshUI();
	}

	public void RefreshUI()
	{
		if( myTbl == null)
		{
			return;
		}
		NGUITools.SetActive( aim.gameObject, PersonControl.Instance.level >= myTbl.Levelstage[0]);
	}

	public bool IsMyLevelRange()
	{
		if( myTbl == null)
		{
			return false;
		}
		// Both bounds are inclusive.
		return PersonControl.Instance.level >= myTbl.Levelstage[0] && PersonControl.Instance.level <= myTbl.Levelstage[1];
	}

	private void OnIconBtnClick( GameObject go)
	{
		if( myTbl == null)
		{
			return;
		}
		// Only the lower bound is checked here, so players above the upper bound can still open
		// the copy scene panel.
		if( PersonControl.Instance.level >= myTbl.Levelstage[0])
		{
			mijiPanel.OnBtnCloseClick();

			SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenCopyScenePanel( CopyScenePanel.OpenPanelType.Default , 0);
		}else{
			TipsManager.SetTips( TipsSystemType.FloatWordTips, Config.GetDictionary(300602)._CN, Color.red);
		}
	}
}
