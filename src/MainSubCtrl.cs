/*
 * Manages the main screen's floating pieces: one target health bar for normal targets and one for
 * bosses, mission item buttons, copy-scene tips, gang content cleanup and spectator heads. Each
 * target bar is built once from a prefab, parented under the main panel's target transform and
 * then reused. AddCNpcHead, AddEnemyHead and AddOtherPlayerHead all go through AddHeadObj, which
 * hides both bars and shows the one for the new target. curHeadInfo and curBossHeadInfo point at
 * the bar bound at the moment. The main panel is looked up lazily and cached.
 */
using UnityEngine;
using selnero.message;
using SHJXCORE;
using Logic;

// 主界面子控件类
public class MainSubCtrl
{
	
	/// <summary>
	/// Created on first access and then shared by all callers.
	/// </summary>
	private static MainSubCtrl instance = null;
	public static MainSubCtrl Instance
	{
		get 
		{
			if(instance == null)
				instance = new MainSubCtrl();
			return instance;
		}
	}
	
	private MainPanel _mPanel;
	/// <summary>
	/// Cached after the first successful lookup; while MainPanel is not open the getter keeps
	/// returning null and retries on each access.
	/// </summary>
	private MainPanel mPanel
	{
		get
		{
			if (null == _mPanel)
			{
				_mPanel = UIControl.GetPanel<MainPanel>("MainPanel");
			}
			return _mPanel;
		}
	}
	
	// 主界面敌人头顶血条管理
	private OtherHeadInMain curHeadInfo;
	private BossHeadInMain curBossHeadInfo;
	
	// 主界面抓取物品头顶按钮物品管理
	private MissionInMain _missionInMain;
	public MissionInMain missionInMain { get; set; }
	
	private float pickItemPosY = 85f;
	
	// 主界面放入NPC头顶的血条
	public GameObject AddCNpcHead(SpritePlayer playerControl)
	{   
        // AddHeadObj leaves curHeadInfo on the bar already showing this target, and clears it for
        // an invisible one, so only a bar of this target is bound below.
        AddHeadObj(playerControl, 0);

		if(curHeadInfo != null)
		{
            if(playerControl is NpcRobot)
			    curHeadInfo.setRobotHead(playerControl);
            else
                curHeadInfo.SetEnemyHead(playerControl);
			    
			return curHeadInfo.gameObject;
		}
		
		return null;
	}
	
	//主界面放入Enemy头顶的血条(当包含NPC，Orc，Skeleton,Skeleton Soldier,野蛮人等等的头顶信息条)
	public GameObject AddEnemyHead(SpritePlayer playerControl)
	{	
		NpcEnemy npcEnemy = (NpcEnemy)playerControl;
		if (null != npcEnemy)
		{
			// Monster type BOSS gets the separate boss bar (type 1); every other monster type uses
			// the normal bar (type 0).
			if (npcEnemy.monsterBaseTbl.monsterType == (int)selnero.EnumMonsterType.BOSS)
			{//Boss类型
				AddHeadObj(playerControl, 1);
				if(curBossHeadInfo != null)
				{
				    curBossHeadInfo.SetBossHead(playerControl);
				    return curBossHeadInfo.gameObject;
				}
			}
			else
			{//小怪，如ORC,skeleton,土匪等等
				AddHeadObj(playerControl, 0);
				if(curHeadInfo != null)
				{
				    curHeadInfo.SetEnemyHead(playerControl);
				    return curHeadInfo.gameObject;
				}
			}
		}
		return null;
	}
	
	public GameObject AddOtherPlayerHead(SpritePlayer playerControl)
	{   
		AddHeadObj(playerControl, 0);
		
		if(curHeadInfo != null)
		{
		    if(playerControl is NpcRobot)
			    curHeadInfo.setRobotHead(playerControl);
            else
                curHeadInfo.SetOtherPlayerHead(playerControl);
			    
			return curHeadInfo.gameObject;
		}
		
		return null;
	}
    
    //主界面头顶添加血条的公共动作
    private GameObject headNormal;
    private GameObject headBoss;
	private void AddHeadObj(SpritePlayer playerControl,int type)
	{
		// Without the main panel or its target transform nothing is built or hidden, and the
		// current bar references stay as they were.
		if (null != mPanel && null != mPanel.targetTrans)
		{
			// 重复添加检测
			if(curHeadInfo != null)
            {
				//BroadcastControl设置必须放在OtherHeadInMain对象的Awake()初始化之后，或者直接使用SetEnemyHead()方法
                if(curHeadInfo.GetBroadcastControl() == playerControl)
				     return;				
            }
						
			// Checking both bars means a target already shown in either one is left untouched,
			// even if the bar type asked for differs.
			if(curBossHeadInfo != null)
			{
				if(curBossHeadInfo.GetBroadcastControl() == playerControl)
					return;
			}
			
			// 判断当前怪是否是隐身态，是的话不显示头顶血条
			if(playerControl.IsOnStatus(GameDefines.HeroStatus.INVISIBLE))
			{
				// Both bars are hidden and unbound, so the Add methods see null and return null
				// for an invisible target.
				DelEnemyHead();
				curHeadInfo = null;
				curBossHeadInfo = null;
				return;
			}
			
			// Hides and resets whichever bar was shown before, so at most one of the two bars ends
			// up active after this call.
			DelEnemyHead();
			
			if(type == 0)//Normal Head
			{
                // The prefab is instantiated only once; later calls move and reactivate the same
                // object.
                if(headNormal == null)
                {
                    GameObject loadMonster = Resources.Load("UI/Main/Misc/OtherHeadInMain") as GameObject;
                    headNormal = GameObject.Instantiate(loadMonster) as GameObject;
                }
                headNormal.transform.parent = mPanel.targetTrans;
                headNormal.transform.localPosition = new Vector3(-15f, 0, 1f);
				// The mPanel check above has already filled _mPanel. With a fixed scale above 1,
				// the world position is multiplied by it and the local y is then mirrored.
				if(_mPanel.FixedScale > 1)
				{
					headNormal.transform.position *= _mPanel.FixedScale;
					headNormal.transform.localPosition = new Vector3(headNormal.transform.localPosition.x, -headNormal.transform.localPosition.y, headNormal.transform.localPosition.z);
				}
                headNormal.transform.localScale = Vector3.one;
                // getMainFuncGridExpand always returns false, so the bar is always made active
                // here.
                NGUITools.SetActive(headNormal.gameObject, !getMainFuncGridExpand());
                curHeadInfo = headNormal.GetComponent<OtherHeadInMain>();
			}
			else if(type == 1)//Boss Head
			{
                if(headBoss == null)
                {
                    GameObject loadMonster = Resources.Load("UI/Main/Misc/BossheadInMain") as GameObject;
                    headBoss = GameObject.Instantiate(loadMonster) as GameObject;
                }
                headBoss.transform.parent = mPanel.targetTrans;
                headBoss.transform.localPosition = new Vector3(-55f, 0, 1f);
			   	if(_mPanel.FixedScale > 1)
				{
					headBoss.transform.position *= _mPanel.FixedScale;
					headBoss.transform.localPosition = new Vector3(headBoss.transform.localPosition.x, -headBoss.transform.localPosition.y, headBoss.transform.localPosition.z);
				}
                headBoss.transform.localScale = Vector3.one;
                NGUITools.SetActive(headBoss.gameObject, !getMainFuncGridExpand());
				curBossHeadInfo = headBoss.GetComponent<BossHeadInMain>();
			}
			
			// The owner request goes out only for NPC enemies, and only when a bar was newly
			// bound, not when the target was already shown.
			if(playerControl.RoleType == (int)selnero.message.Enum_ObjType.OBT_NPC && playerControl is NpcEnemy)
			    PlayerNetFunction.SendAskMonsterOwnerMsg(playerControl.m_nOid);
		}
        
        // Reached whenever the method did not return early, including when the panel is missing;
        // both cached bars end at local (-15, -45, 0), which replaces the positions set in the
        // branches above.
        if (headBoss)
            headBoss.transform.localPosition = new Vector3(-15f, -45f, 0);
        if (headNormal)
		    headNormal.transform.localPosition = new Vector3(-15f, -45f, 0);
	}
    
    private bool getMainFuncGridExpand()
    {
        return false;
    }
	
	// 控制主界面头顶血条显示隐藏
	public void ShowTargetHeadForMoment(bool isShow)
	{
		// Hiding only touches bars that are currently active.
		if(isShow == false)
		{
			if(curHeadInfo != null && curHeadInfo.gameObject.activeSelf == true)
			{
			   NGUITools.SetActive(curHeadInfo.gameObject, isShow);
			}
			if(curBossHeadInfo != null && curBossHeadInfo.gameObject.activeSelf == true)
			{
			   NGUITools.SetActive(curBossHeadInfo.gameObject, isShow);
			}
		}
		else
		{
			if(curHeadInfo != null && PersonControl.Instance.TargetObject != null)//获取名字较快，需判断当前目标不为空
			{
				 NGUITools.SetActive(curHeadInfo.gameObject, isShow);
			}
			if(curBossHeadInfo != null && PersonControl.Instance.TargetObject != null)
			{
				 NGUITools.SetActive(curBossHeadInfo.gameObject, isShow);
			}
		}
	}
	
	// 删除主界面上的敌人血条(当包含NPC，Orc，Skeleton,Skeleton Soldier,野蛮人等等的头顶信息条)
	public void DelEnemyHead()
	{
		// Bars are reset and deactivated but kept, so AddHeadObj can reuse them; curHeadInfo and
		// curBossHeadInfo still point at them afterwards.
		if (null != mPanel && null != mPanel.targetTrans)
		{
			if(curHeadInfo != null)
			{
				curHeadInfo.Reset();
			}
			if(curBossHeadInfo != null)
			{
				curBossHeadInfo.Reset();
			}
            if(headNormal != null)
                headNormal.SetActive(false);
            if(headBoss != null)
                headBoss.SetActive(false);
		}
	}
    
    // 删除主界面的GangIntegrate按钮内容信息
    public void DelGangItegrate()
    {
        if (null != mPanel && null != mPanel.gangIntegrateTrans)
        {
            DelSubObject(mPanel.gangIntegrateTrans);
        }
    }
    
    // 主界面捡取小瓶子
	public GameObject AddBestPickItem(Msg_ItemData itemData)
	{
		// Always returns null; no pick item is created.
		return null;
	}
	
	public void DestroyBestItemIfNeeded()
	{
		// Only items before the last two are candidates: with 5 items, indices 0 to 2 are checked,
		// and an item is destroyed and removed once its local y has reached 255.
		if(BagManager.Instance.curBestItemList.Count >= 2)
		{
			for(int i = 0; i < BagManager.Instance.curBestItemList.Count - 2; i++ )
			{
                if (BagManager.Instance.curBestItemList[i].transform.localPosition.y >= 255.0f)
				{
					GameObject.Destroy(BagManager.Instance.curBestItemList[i]);
					BagManager.Instance.curBestItemList.RemoveAt(i);	
				}
			}
		}
	}

	
	// 主界面抓取物品头顶爆出的按钮，如抓取任务...
	public GameObject AddMissionItem()
	{
		// Any UnityException while finding the panel or inserting is logged at Exception level,
		// and null is returned.
		try
		{
		MainPanel panel = UIControl.Instance.PanelManager.GetPanel<MainPanel>("MainPanel");
		MissionInMain mission = panel.GetMissionInMain();
		return mission.InsertMissionItem();
		}
		catch(UnityException ex)
		{
			LogManager.Log(ex.ToString(), LogType.Exception);
		}
		return null;
	}
	public void DelMissionItem(string name)
	{
		// Does nothing if the main panel is not loaded.
		MainPanel panel = UIControl.Instance.PanelManager.GetPanel<MainPanel>("MainPanel");
		if (null != panel)
		{
			MissionInMain mission = panel.GetMissionInMain();
			mission.DeleteMissionItem(name);
		}
	}
	// 因为NGUIGrid孤立性，所以重新排序方式等于重加载
	public void RepositionMissionGrid()
	{
		try
		{
		MainPanel panel = UIControl.Instance.PanelManager.GetPanel<MainPanel>("MainPanel");
		MissionInMain mission = panel.GetMissionInMain();
		mission.RepositionGrid();
		}
		catch(UnityException ex)
		{
			// Failures are logged as errors and the grid is left as it was.
			LogManager.Log(ex.ToString(), LogType.Error);
		}
	}
    
    // 副本Tip
	public GameObject AddCopySceneTip()
	{
		GameObject gameObject = null;
		// Outside activity-type scenes no tip is made and null is returned.
		if(GameUtility.IsActivityTypeScene())
		{
			GameObject loadTip = (Resources.Load("UI/Main/Misc/CopySceneTipInMain") as GameObject);
			gameObject = GameObject.Instantiate(loadTip) as GameObject;
			// No parent is set here, so these local values act in world space until the object is
			// reparented.
			gameObject.transform.localPosition = Vector3.one;
			gameObject.transform.localScale = Vector3.one;
		}
		
		return gameObject;
	}
	//刷新副本和塔防
	public GameObject RefreshCopySceneTip()
	{
		GameObject gameObject = null;
		if(GameUtility.IsActivityTypeScene())
		{
			// The tip built here is not returned; this method always returns null. The copy's tip made
			// at its first info is set anew (a second one would lie over it with the old counts).
			CopySceneTipInMain tip = GameObject.FindObjectOfType(typeof(CopySceneTipInMain)) as CopySceneTipInMain;
			(tip != null ? tip : AddCopySceneTip().GetComponent<CopySceneTipInMain>()).SetInfo();
		}
		
		return gameObject;
	}
		
	private void DelSubObject(Transform trans)
	{
		if ( null != trans )
		{
			// Walks from the last child down, because DestroyImmediate removes each child at once
			// and would shift the indices of a forward loop.
			for ( int i = trans.childCount - 1; i >= 0; --i )
			{
				GameObject.DestroyImmediate(trans.GetChild(i).gameObject);
			}
		}
	}
	
	// 观战
	public void AddWatchPlayerHead(Msg_CharInfo charInfo)
	{
		// Acts only while spectating and inside a PK scene instance.
		if(SceneManager.Instance.bWatchWukui && SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance)
		{
			// Each CharId is handled once.
			if(DataManager.Instance.WukuiFightPlayerList.Contains(charInfo.CharId))
				return ;
			
			SpritePlayer player = null;
			if(charInfo.ObjType == (int)selnero.message.Enum_ObjType.OBT_PLAYER)
			{
				if(SpriteManager.Instance.HasOtherPlayer(charInfo.CharId))
					player = SpriteManager.Instance.GetOtherPlayer(charInfo.CharId);
			}
			
			if(player != null)
			{
				GameObject head = null;
				
				GameObject loadMonster = Resources.Load("UI/Main/Misc/OtherHeadInMain") as GameObject;
	            head = GameObject.Instantiate(loadMonster) as GameObject;
				
				// These heads live under the HUD root and follow the player through
				// UIFollowTarget, offset 100 units upward. They are not kept in the bar fields, so
				// DelEnemyHead leaves them alone.
				head.transform.parent = HUDRoot.go.transform;
				head.transform.localScale = Vector3.one;
				
				UIFollowTarget followPlayer = head.AddComponent<UIFollowTarget>();
				followPlayer.target = player.transform;
				followPlayer.offset = new Vector3(0,100,0);
				
				OtherHeadInMain otherHead = head.GetComponent<OtherHeadInMain>();
				otherHead.SetEnemyHead(player);
			}
				
			// Recorded even when no player object was found, so a later call for the same id
			// returns early without making a head.
			DataManager.Instance.WukuiFightPlayerList.Add(charInfo.CharId);
		}
	}
}
