/*
 * Shows the end-of-fight result for PK copies and gang battles. The copy-scene overload of
 * showResult marks win or lose and lays out the panel; a win adds a rotating backdrop and a player
 * model built by a coroutine. It then fills rewards or seat text by copy type and starts a
 * PKDataModel countdown, which DelExistTime shows every half second. The gang overload only
 * toggles win, lose or draw markers and floats a score tip. Init must run before showResult,
 * because it resolves the grid, model parts and countdown label. UnLoad stops the label updates
 * and destroys the model.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using SHJXCORE;

public class PKResultPanel : BasePopPanel<object>
{	
	private bool bGangFinish = false;//是否成功参加帮战
	private const string mInfo = "ExoInfo/Info";
	private const string mWinOrLose = "ExoInfo/result_draw/Label";
	private const string mResultGrid = "ExoInfo/resultGrid";
	private const string resultItemPrefabPath = "UI/Main/Pk/PKResultItem";
	private const string mCloseBtn = "Close";
	private const string mModel = "Model";
	private const string mModelPanel = "Model/BG/Anchor/Camera/ModelPanel";
	private const string mExoInfo = "ExoInfo";
	private const string mRotationBg = "Model/BgRotation";
	private const string mExistTime = "ExoInfo/ExistTime";
	
	private bool OfflinePK;//是否离线战胜玩家
	private UILabel info;
	private UILabel winOrLoseLabel;
	private UIGrid resultGrid;
	private GameObject resultItemPrefab;
	private ArenaModel modelPanel;
	private Transform model;
	private Transform exoInfo;
	/// <summary>
	/// X position of the info block when no model is shown, on a loss.
	/// </summary>
	private float normalX = -275f;
	/// <summary>
	/// LateUpdate reads this to decide whether the backdrop spins; showResult sets it before SetUI
	/// reads it.
	/// </summary>
	private bool isWin = true;
	private UILabel existTimeLabel;
	private Transform tweenRotation;
	

	/// <summary>
	/// Picks which suffix DelExistTime adds to the countdown text.
	/// </summary>
	private resultType showType;

	
	void LateUpdate ()
	{
		if(isWin && tweenRotation != null) {
			// Turns 0.6 degrees per frame, so the speed follows the frame rate: about 36 degrees
			// per second at 60 fps.
			tweenRotation.Rotate(new Vector3(0f, 0f, 1f), -0.6f);
		}
	}
	
	
	public override void Init ()
	{						
		// If any lookup throws a UnityException, the ones after it are skipped and the error is
		// only logged.
		try{
			base.Init();
			resultItemPrefab = Resources.Load(resultItemPrefabPath) as GameObject;				
			resultGrid = AddSubObject<UIGrid>(mResultGrid);
			
			model = AddSubObject<Transform>(mModel);
			modelPanel = AddSubObject<ArenaModel>(mModelPanel);
			exoInfo = AddSubObject<Transform>(mExoInfo);
			tweenRotation = AddSubObject<Transform>(mRotationBg);
			existTimeLabel = AddSubObject<UILabel>(mExistTime);
			GameObject closeBtn = AddSubObject<UIButton>(mCloseBtn).gameObject;
			UIEventListener.Get(closeBtn).onClick = OnBtnCloseClick;					
		}catch(UnityException e){
			LogManager.Log(e.ToString(),LogType.Error);
		}
	}
	
	private void Start()
	{

		UITool.AddButtonClick(this,"btn_out",btn_outClickHandler);
		// Hides the main UI while the result shows; the close button turns it back on, the out
		// button does not.
		UIUtility.SwitchUI(false);
	}
	
	/// <summary>
	/// 离线战斗结果
	/// </summary>
	public void showResult(bool win,selnero.message.GCFinishCopyScene msg)
	{
		this.isWin = win;
		 // The info and result labels are looked up here, not in Init, so they are set on each
		 // call.
		 info = AddSubObject<UILabel>(mInfo);
		 winOrLoseLabel = AddSubObject<UILabel>(mWinOrLose);
		bGangFinish = false;
		UITool.SearchChild(this,"ExoInfo/result_win",-1).SetActive(win);
		UITool.SearchChild(this,"ExoInfo/result_lose",-1).SetActive(!win);
		
		SetUI();
		MainSubCtrl.Instance.DelEnemyHead();
		
		
		existTimeLabel.text = string.Empty;
		
		switch (msg.CopyType)
		{
		case pkCopyType.TYPE_FUYU_PK:
		case pkCopyType.TYPE_XINMO_PK:

			showType = resultType.PVE;
			// The experience row for the player's level holds the reward arrays for a win and for
			// a loss.
			Exp exp = Config.GetExp(PersonControl.Instance.level);
			this.OfflinePK = true;
			winOrLoseLabel.text = win ? "  " + Config.GetDictionary(7216)._CN : Config.GetDictionary(7217)._CN;
			info.text = string.Empty;
			if (win)
			{
				// Different text depending on whether the new rank differs from PKDataModel's last
				// known rank.
				if(msg.PlayerRank != PKDataModel.Instance.lastRank){
					info.text = string.Format(Config.GetDictionary(7215)._CN,msg.PlayerRank);
				}else{
					info.text = Config.GetDictionary(7214)._CN;
				}
				// areawin is read as flat pairs of item id then count; e.g. {1001, 5, 0, 0} adds
				// one row "name:5" and skips the pair with id 0; unknown items are skipped too.
				for(int i = 0;i < exp.areawin.Length;i+=2){
					if(exp.areawin[i] > 0){
						Item item = Config.GetItem(exp.areawin[i]);
						if(item != null){
							PKResultItem resultItem = NGUITools.AddChild(resultGrid.gameObject,resultItemPrefab).GetComponent<PKResultItem>();
							resultItem.SetInfo(item.name+":"+exp.areawin[i+1],string.Empty,false);
						}
					}
				}
			}
			else
			{
				info.text = Config.GetDictionary(7214)._CN;
				for(int i = 0;i < exp.areafail.Length;i+=2){
					if(exp.areafail[i] > 0){
						Item item = Config.GetItem(exp.areafail[i]);
						if(item != null){
							PKResultItem resultItem = NGUITools.AddChild(resultGrid.gameObject,resultItemPrefab).GetComponent<PKResultItem>();
							resultItem.SetInfo(item.name+":"+exp.areafail[i+1],string.Empty,false);
						}
					}
				}
			}
			// Rows were added after the grid last laid itself out, so it is told to reposition
			// now.
			resultGrid.repositionNow = true;
			resultGrid.Reposition();

			break;
		
		case pkCopyType.TYPE_WUKUI_PK:		
		case pkCopyType.TYPE_WUKUI_PK_2:
		case pkCopyType.TYPE_WUKUI_PK_3:
			
			this.showType = resultType.PVP;
			UITool.SearchChild(this,"ExoInfo/result_draw",-1).SetActive(false);
			
			// For seats 1 and 3 the text shows the target seat on a win and the next seat on a
			// loss, e.g. seat 3 lost shows 4.
			if (WukuiPKManage.Instance.CurWuKuiInfo.TargetSeatNum == 1 || WukuiPKManage.Instance.CurWuKuiInfo.TargetSeatNum == 3)
			{
				int wjtSeatNum = win ? WukuiPKManage.Instance.CurWuKuiInfo.TargetSeatNum : WukuiPKManage.Instance.CurWuKuiInfo.TargetSeatNum + 1;
				string msgs = string.Format(Config.GetDictionary(7218)._CN, wjtSeatNum);
				info.text = msgs;
				
			}
			else
			{
				// For other seats the second competitor is marked finished, 0 for a win and 1 for
				// a loss, before its result tip is built.
				selnero.message.Msg_ChallengerInfo arenaPlayer = WukuiPKManage.Instance.CompetitionPlayers[1];
				arenaPlayer.SetIsFinished(win ? 0 : 1);
				info.text = WukuiPKManage.Instance.GetPKResultTitleTip(arenaPlayer);			
			}		
			break;
		// Gang battles get their markers and scores from the other showResult overload.
		case pkCopyType.TYPE_GANG_PK:
			break;
		default:
			break;
		}
		
		// 初始化倒计时


		if(win){
			PKDataModel.Instance.pkresultDelayTime = 60; // 胜利倒计时60秒
		}else{
			PKDataModel.Instance.pkresultDelayTime = 10; // 失败倒计时10秒
		}
		
		// PKDataModel owns and counts down the delay; this panel only reads it.
		PKDataModel.Instance.BeginTickPkResult();
		// First update runs at once, then every 0.5 seconds until UnLoad cancels it.
		InvokeRepeating("DelExistTime",0,0.5f);
	}
	
	private void DelExistTime(){
		// Once the delay reaches 0 the label is left showing its last text.
		if(PKDataModel.Instance.pkresultDelayTime > 0){
			existTimeLabel.text = PKDataModel.Instance.pkresultDelayTime+Config.GetDictionary(8674)._CN + 
				(showType == resultType.PVE ? Config.GetDictionary(8675)._CN : Config.GetDictionary(8676)._CN);
		}
	}
	
	/// <summary>
	///  显示帮战结果
	/// </summary>
	/// <param name="result">Result.</param>
	public void showResult(int result,int myGangScore,int gangScore)
	{
		// result 1 is a win, 2 a loss, 3 a draw; any other value leaves the markers as they were.
		bGangFinish = true;
		switch (result)
		{
		case 1:
			UITool.SearchChild(this,"ExoInfo/result_win",-1).SetActive(true);
			UITool.SearchChild(this,"ExoInfo/result_lose",-1).SetActive(false);
			UITool.SearchChild(this,"ExoInfo/result_draw",-1).SetActive(false);
			break;
		case 2:
			UITool.SearchChild(this,"ExoInfo/result_win",-1).SetActive(false);
			UITool.SearchChild(this,"ExoInfo/result_lose",-1).SetActive(true);
			UITool.SearchChild(this,"ExoInfo/result_draw",-1).SetActive(false);
			break;
		case 3:
			UITool.SearchChild(this,"ExoInfo/result_win",-1).SetActive(false);
			UITool.SearchChild(this,"ExoInfo/result_lose",-1).SetActive(false);
			UITool.SearchChild(this,"ExoInfo/result_draw",-1).SetActive(true);
			break;
		default:
			break;
		}
		
		MainSubCtrl.Instance.DelEnemyHead();
		
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		// Only positive scores are added, and the tip floats only when at least one was added.
		if (myGangScore > 0)
		{
			sb.Append(Config.GetDictionary(8677)._CN + myGangScore);
		}
		if (gangScore > 0)
		{
			sb.Append(Config.GetDictionary(8678)._CN + gangScore);
		}
		
		if (sb.ToString().Length != 0)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, sb.ToString(), Color.green);
		}
	}
	
	
	private void showSelf()
	{	
		UITool.OpenPanel(Panels.PKResultPanel);
		base.gameObject.SetActive(true);
		MainSubCtrl.Instance.DelEnemyHead();
	}
	
	
	private void btn_outClickHandler(GameObject button)
	{
		// Stops the countdown before unloading, then leaves the copy scene.
		PKDataModel.Instance.DelTickPkResult();
		UnLoad(Panels.PKResultPanel);
		CopySceneManager.Instance.ExitCopyScene();
	}
	
	public override void Close ()
	{
		UnLoad(Panels.PKResultPanel);
	}

	public override void UnLoad(string panelName)
	{
		base.UnLoad(panelName);
		// Cancelling here keeps DelExistTime from writing to the label after the panel is
		// unloaded.
		CancelInvoke("DelExistTime");
		if(modelPanel != null && modelPanel.model != null) {
			Destroy(modelPanel.model);
		}
	}
	
	void OnBtnCloseClick(GameObject button)
	{	
		PKDataModel.Instance.DelTickPkResult();
		UnLoad(Panels.PKResultPanel);
		UIUtility.SwitchUI(true);
		CopySceneManager.Instance.ExitCopyScene();	
	}
	
	private void SetUI() {
		// On a win the model area is shown and the info block centred; on a loss the model is
		// hidden and the block moved to normalX.
		if(isWin) {
			NGUITools.SetActive(model.gameObject, true);
			exoInfo.localPosition = new Vector3(0f, 0f, 0f);
			
			// create model
			StartCoroutine(CreateModel());
		} else {
			NGUITools.SetActive(model.gameObject, false);
			exoInfo.localPosition = new Vector3(normalX, 0f, 0f);
		}		
		PlayUIAnim();
	}
	
	private void PlayUIAnim() {
		if(isWin) {
			UITool.SearchChild(this,"ExoInfo/result_win",-1).GetComponent<TweenPosition>().enabled = true;
		} else {
			UITool.SearchChild(this,"ExoInfo/result_lose",-1).GetComponent<TweenPosition>().enabled = true;
		}		
	}
	
	private IEnumerator CreateModel() {
		
		// Waits one frame before building the model.
		yield return null;
		ArenaModelInfo modelInfo = new ArenaModelInfo();
		modelInfo.clothId = PersonControl.Instance.clothesId;
		modelInfo.weaponId = PersonControl.Instance.weaponId;
		modelInfo.fabaoId = PersonControl.Instance.fabaoId;
		modelInfo.wingId = PersonControl.Instance.wingId;
		modelInfo.weappanStarLv = PersonControl.Instance.weaponStarLevel;
		modelPanel.InitOtherPlayerModel((GameDefines.ProfessionType)PersonControl.Instance.careerId, PersonControl.Instance.sexId, modelInfo,true);
		
		// Aspect ratio scales the depth: 16:9 gives about 1.778, so z = 15 / 1.778 ≈ 8.44, and
		// wider screens bring the model closer.
		float offset = (Screen.width * 1f / Screen.height);
		modelPanel.gameObject.transform.localPosition = new Vector3(-2.5f, -1.97f, 15f/offset);
		modelPanel.transform.localScale = Vector3.one * 0.0038f;
		
		#region 加载时装
		FashionManager.Instance.ChangeToFashion( PersonControl.Instance.careerId, PersonControl.Instance.sexId , PersonControl.Instance.fashionId,modelPanel.transform,null);
		#endregion
		  
		// Waits half a second for the model to appear before turning it to 344 degrees and showing
		// it; if none exists by then nothing happens.
		yield return new WaitForSeconds(0.5f);
		if(modelPanel.model != null) {
			GameObject modelObj = modelPanel.model.transform.GetChild(0).gameObject;
			modelObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 344, 0));
			DummyPlayer dummy = modelObj.GetComponent<DummyUI>();
			dummy.Show = true;
		}

	}

}
