/*
 * Shows a wedding vote dialog with groom and bride models, a countdown and yes/no buttons, and
 * reports the player's choice to the game server. Init binds child widgets, fills the text and
 * starts the model loads; Start wires the button clicks; StartVoting stores the vote ID and polls
 * updateTime every 0.2 s. A click or the countdown reaching zero sends the vote, stops polling and
 * unloads the panel.
 */
using System;
using SHJXCORE;
using UnityEngine;
using selnero.message;

public class WeddingVoteDongFangPanel : PanelBase
{
 	private UILabel titleLabel;
 	private UILabel descLabel;
	private UILabel timeLabel;
	private UILabel ruleLabel;
	private UIButton yesButton;
	private UILabel  yesLabel;
	private UIButton noButton;
	private UILabel  noLabel;
	private Transform manRoot;
	private Transform womanRoot;
	
	private int voteID = 0;//婚礼投票ID
	private float startTime = 0;//投票开始时间
	/// <summary>
	/// Countdown length in seconds; StartVoting resets it to 10.
	/// </summary>
	private int waitTime = 10;//投票时间
	
	public WeddingVoteDongFangPanel()
	{
	
	}
	
	public void Awake()
	{	
	}
	
	public override void Init()
	{
		base.Init();
		titleLabel = AddSubObject<UILabel>("TitleLabel");
		descLabel = AddSubObject<UILabel>("DesLabel");
		ruleLabel = AddSubObject<UILabel>("TipLabel");
		timeLabel = AddSubObject<UILabel>("TimeLabel");
		noButton = AddSubObject<UIButton>("NoButton");	
		yesLabel = AddSubObject<UILabel>("NoButton/Label");		
		yesButton =  AddSubObject<UIButton>("YesButton");
		noLabel = AddSubObject<UILabel>("YesButton/Label");
		manRoot = AddSubObject<Transform>("Model/Man");
		womanRoot = AddSubObject<Transform>("Model/Woman");
		titleLabel.text = Config.GetDictionary(500382)._CN;
		descLabel.text = Config.GetDictionary(500380)._CN;
		ruleLabel.text = Config.GetDictionary(500381)._CN;
		yesLabel.text = Config.GetDictionary(500384)._CN;
		noLabel.text = Config.GetDictionary(500383)._CN;
		
		//创建新郎新娘模型
		CreateModel(5000, manRoot);
		CreateModel(5001, womanRoot);
	}
	
	void Start()
	{
		UIEventListener.Get(noButton.gameObject).onClick = OnNoClick;
		UIEventListener.Get(yesButton.gameObject).onClick = OnYesClick;
	}
	
	/**
	 * 开始投票
	 **/
	public void StartVoting(int _voteID, int times, int totalTimes)
	{
		voteID = _voteID;
		string dec = string.Format(Config.GetDictionary(500382)._CN, times, totalTimes);
		titleLabel.text = dec;
		waitTime = 10;
		// Drops any earlier countdown so a repeated StartVoting never leaves two timers running.
		CancelInvoke("updateTime");
		// realtimeSinceStartup ignores Time.timeScale, so the countdown runs even while the game
		// is paused or slowed.
		startTime = Time.realtimeSinceStartup;
		InvokeRepeating("updateTime", 0, 0.2f);
	}
	
	/**
	 * 刷新时间计时
	 **/
	void updateTime()
	{
		try
		{
			// Elapsed time is rounded up: at 0 s the label shows 10, at 0.2 s it shows 9, and at
			// 9.2 s ceil gives 10, so time is 0 and the vote is sent.
			int time = waitTime - Mathf.CeilToInt(Time.realtimeSinceStartup - startTime);
			timeLabel.text = "" + time;
			if(time <= 0)
			{
				CancelInvoke("updateTime");
				//时间到了发同意的消息
				OnYesClick(null);
			}
		}
		catch(UnityException ue)
		{
			LogManager.Log("WeddingVote, updateTime Error: " + ue.StackTrace, LogType.Error);
		}
	}
	
	void OnYesClick(GameObject button)
	{
		SendVote(true);
		CancelInvoke("updateTime");
		UnLoad(Panels.WeddingVoteDongFangPanel);
	}
	
	void OnNoClick(GameObject button)
	{
		SendVote(false);
		CancelInvoke("updateTime");
		UnLoad(Panels.WeddingVoteDongFangPanel);
	}
	
	void SendVote(bool agree)
	{
		CGWeddingGuestAction msg = new CGWeddingGuestAction();
		msg.ActionType = 10;
		msg.Param1 = voteID;
		// Agreement is encoded as 1, refusal as 0; Param1 ties the answer to the current vote.
		msg.Param2 = agree ? 1 : 0;
		NetManager.Instance.SendToGameServer(msg);
	}
	
	void CreateModel(int modelId, Transform parent)
	{
		// The load finishes later, so the callback re-checks that the panel still exists.
		ResourceManager.Instance.CreateGameObjectAsync(modelId, delegate(int tblId, UnityEngine.Object obj, object param)
        {
            if (null != obj)
            {
                GameObject newObj = obj as GameObject;
				// If the panel was unloaded before loading finished, or parent is null, the new
				// object is deleted rather than left orphaned.
				PanelBase p = UIControl.GetPanel(Panels.WeddingVoteDongFangPanel);
		        if (null != p && null != parent)
		        {
			        newObj.AddComponentEx<AE_Host>();
					newObj.AddComponentEx<AnimEventInvalid>();

			        Transform nt = newObj.transform;

			        nt.parent = parent;
			        nt.localPosition = Vector3.zero;
			        nt.localScale = Vector3.one;
			        nt.localRotation = Quaternion.identity;
			
					// Both parent and model go on the NGUI layer, like the panel's widgets.
					Utility.SetLayer(parent, LayerMask.NameToLayer(GameDefines.LayerNGUI));
					Utility.SetLayer(nt, LayerMask.NameToLayer(GameDefines.LayerNGUI));
		        }
		        else
		        {
			        SpriteManager.DeleteGameObject(newObj);
			        return;
		        }
            }
        
    	}, null, parent);		
	}
}
