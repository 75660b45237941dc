/*
 * A strip of heads for the defended NPCs: three icon and HP-slider pairs, plus a button that
 * slides the second and third heads out of view and back with tweens. Icons are filled from
 * SpriteManager's robot map on each late update until every listed NPC has been found. Only after
 * that does the per-second tick write each NPC's HP fraction to its slider. Entry i of
 * GangManager.GangDefenceNpcCharId drives head i, and the head arrays have three slots.
 */
using UnityEngine;

public class GangDefenceNpcHead : PanelBase {
	
	private const string mTweenPosMiddlePath = "1_Head";
	private const string mTweenPosEndPath = "2_Head";
	private const string mTweenPosBtnPath = "3_Btn";
	private const string mTweenPosBtnSpritePath = "3_Btn/Sprite";

	private const string mHeadIcon1 = "0_Head/1_Icon";
	private const string mHeadSlider1 = "0_Head/2_Slider";
	private const string mHeadIcon2 = "1_Head/1_Icon";
	private const string mHeadSlider2 = "1_Head/2_Slider";
	private const string mHeadIcon3 = "2_Head/1_Icon";
	private const string mHeadSlider3 = "2_Head/2_Slider";

	private UISprite bg;
	private TweenPosition tweenPosMiddle;
	private TweenPosition tweenPosEnd;
	private TweenPosition tweenBtnPos;
	private UISprite tweenBtnPosSprite;

	private UISprite[] headSprite = new UISprite[3];
	private UISlider[] headSlider = new UISlider[3];

	/// <summary>
	/// True while all heads are expanded; it flips each time an animation starts.
	/// </summary>
	private bool bShowAll = true;
	/// <summary>
	/// Stops a new animation from starting while one is running; it is cleared when the end tween
	/// finishes.
	/// </summary>
	private bool bPlayAnim;

	/// <summary>
	/// Set once every listed NPC has its icon; until then, the HP updates are skipped.
	/// </summary>
	private bool bInitHeadSprite;

	void Awake()
	{
		try
		{
			bShowAll = true;
			bPlayAnim = false;
			bInitHeadSprite = false;
			bg = GetComponent<UISprite>();
			tweenPosMiddle = AddSubObject<TweenPosition>(mTweenPosMiddlePath);
			tweenPosEnd = AddSubObject<TweenPosition>(mTweenPosEndPath);
			tweenBtnPos = AddSubObject<TweenPosition>(mTweenPosBtnPath);
			UIEventListener.Get(tweenBtnPos.gameObject).onClick += OnTweenBtnClick;
			tweenBtnPosSprite = AddSubObject<UISprite>(mTweenPosBtnSpritePath);

			headSprite[0] = AddSubObject<UISprite>(mHeadIcon1);
			headSprite[1] = AddSubObject<UISprite>(mHeadIcon2);
			headSprite[2] = AddSubObject<UISprite>(mHeadIcon3);
			headSlider[0] = AddSubObject<UISlider>(mHeadSlider1);
			headSlider[1] = AddSubObject<UISlider>(mHeadSlider2);
			headSlider[2] = AddSubObject<UISlider>(mHeadSlider3);
		}
		catch(UnityException ex)
		{
			LogManager.Log(ex.StackTrace, LogType.Error);
		}
	}

	protected override void SelfLateUpdate()
	{
		// Runs on every late update, but InitHeadSprite returns at once after the icons are set.
		InitHeadSprite();
	}

	protected override void SelfUpdatePreSecond()
	{
		try
		{
			if(!bInitHeadSprite)
			{
				return;
			}

			for(int i =0; i < GangManager.Instance.GangDefenceNpcCharId.Count; i++)
			{
				// An NPC missing from the robot map keeps its previous slider value; a null entry
				// in the map sets the slider to zero.
				if(SpriteManager.Instance.mRobotMap.ContainsKey(GangManager.Instance.GangDefenceNpcCharId[i]))
				{
					SpritePlayer player = SpriteManager.Instance.mRobotMap[GangManager.Instance.GangDefenceNpcCharId[i]];
					if(null != player)
					{
						// Multiplying by 1f forces float division; for example, 300 of 1200 HP
						// gives 0.25.
						headSlider[i].value = player.curHp * 1f / player.maxhp;
					}
					else
					{
						headSlider[i].value = 0f;
					}
				}
			}
		}
		catch(UnityException ex)
		{
			LogManager.Log(ex.StackTrace, LogType.Error);
		}
	}

	public void InitHeadSprite()
	{
		try
		{
			if(bInitHeadSprite)
			{
				return;
			}
			int total = GangManager.Instance.GangDefenceNpcCharId.Count;
			// succeed starts at the count and drops by one for each icon set; zero means every id
			// was resolved. An empty list gives zero at once, so the flag is set on the first
			// call.
			int succeed = total;
			for(int i =0; i < total; i ++)
			{
				if(SpriteManager.Instance.mRobotMap.ContainsKey(GangManager.Instance.GangDefenceNpcCharId[i]))
				{
					NpcRobot player = (NpcRobot) SpriteManager.Instance.mRobotMap[GangManager.Instance.GangDefenceNpcCharId[i]];
					if(null != player && player.GetNpcTbl() != null)
					{
						headSprite[i].spriteName = player.GetNpcTbl().iconResID;
						succeed --;
					}
				}
			}

			if(succeed == 0)
			{
				bInitHeadSprite = true;
			}
		}
		catch(UnityException ex)
		{
			LogManager.Log(ex.StackTrace, LogType.Error);
		}
	}

	private void PlayAnim()
	{
		if(bPlayAnim)
		{
			return;
		}
		try
		{
			bPlayAnim = true;
			// Collapsing plays the tweens forward, with no delay on the middle head. Expanding
			// first re-activates both heads, because the finish handlers hid them, then delays the
			// middle head by 0.25 s.
			if(bShowAll)
			{
				tweenPosMiddle.delay = 0;
				tweenPosMiddle.PlayForward();
				tweenPosEnd.PlayForward();
				tweenBtnPos.PlayForward();
			}
			else
			{
				NGUITools.SetActive(tweenPosMiddle.gameObject, true);
				NGUITools.SetActive(tweenPosEnd.gameObject, true);
				tweenPosMiddle.delay = 0.25f;
				tweenPosMiddle.PlayReverse();
				tweenPosEnd.PlayReverse();
				tweenBtnPos.PlayReverse();
			}
			EventDelegate.Add(tweenPosMiddle.onFinished, OnTweenMiddleFinish);
			EventDelegate.Add(tweenPosEnd.onFinished, OnTweenEndFinish);
			EventDelegate.Add(tweenBtnPos.onFinished, OnTweenBtnFinish);
			// The flag is flipped after the tweens start, so the finish handlers see the new state
			// and hide the heads only after a collapse.
			bShowAll = !bShowAll;
		}
		catch (UnityException ex)
		{
			LogManager.Log(ex.StackTrace, LogType.Error);
		}
	}
	
	private void OnTweenMiddleFinish()
	{
		if(!bShowAll)
		{
			NGUITools.SetActive(tweenPosMiddle.gameObject, false);
		}
	}
	
	private void OnTweenEndFinish()
	{
		if(!bShowAll)
		{
			NGUITools.SetActive(tweenPosEnd.gameObject, false);
		}
		bPlayAnim = false;
	}
	
	private void OnTweenBtnFinish()
	{
		// The button arrow is set to 0 degrees when expanded and 180 degrees when collapsed.
		tweenBtnPosSprite.transform.rotation = Quaternion.Euler(new Vector3(0, 0, bShowAll ? 0 : 180));
	}
	
	private void OnTweenBtnClick(GameObject button)
	{
		PlayAnim();
	}
}
