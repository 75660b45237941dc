/*
 * Holds map-level state shared across panels: the scene-change cooldown, the plat entry the hero
 * is travelling to, the map-touch flag and the chosen sub-line. Init zeroes the cooldown and asks
 * the server for it. OnTick counts it down by frame time, and OnChangeSceneLoadFinish restarts it
 * and sends the scene change. ChangeLinePanel sends the sub-line request, and the server reply is
 * passed back to that panel if it is still open.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using selnero.message;
using Thelonious;
using SHJXCORE;
using Logic;

/*
 * 多张地图管理类
 */


public class MapManager : SHJXCORE.Singleton<MapManager>
{	
	public float lastChangeSceneCD;
	public int ChangeSceneCD = 300;
	public int ChangeSceneLoadingTime = 3;		//预览3秒钟
	public int targetSceneId;
	public Plat plat_tbl;
	
	public bool bActiveTouch = true;//控制场景地图滑屏操作
	
	//换线
	public int lineId;
	private bool bTeamMemberModify;
	
	public  void Init()
	{
		lastChangeSceneCD = 0;
		
		CGAskChangeSceneCD askChangeSceneCDMsg = new CGAskChangeSceneCD();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(askChangeSceneCDMsg);
	}
	
	public void OnTick()
	{
		if (lastChangeSceneCD > 0)
		{
			// Counts down in seconds and can end slightly below zero: at 0.01 with a 0.016 frame
			// it becomes -0.006 and then stays there.
			lastChangeSceneCD -= Time.deltaTime;
		}
	}
	
	public void SetTeamMemberModify( bool bModify )
	{
		bTeamMemberModify = bModify;
		
		// The world map refreshes its team marks only if it is open; the flag is stored either
		// way.
		WorldMapPanel worldMapPanel = (UIControl.GetPanel(Panels.WorldMapPanel) as WorldMapPanel);
		if ( null != worldMapPanel )
		{
			worldMapPanel.SetTeamMemberInfo();
		}
	}
	
	public bool GetTeamMemberModify()
	{
		return bTeamMemberModify;
	}
	
	public  void OnArriveAtTarget()
	{
		WorldMapPanel worldMapPanel = (UIControl.GetPanel(Panels.WorldMapPanel) as WorldMapPanel);
        if (null != worldMapPanel)
            worldMapPanel.UnLoad(Panels.WorldMapPanel);
	
		
		// plat_tbl is set when a map NPC entry is clicked. Friend opens that NPC's talk if the NPC
		// exists in the scene, and Enemy switches the main panel to auto mode. Other npcType
		// values, such as -1 for custom coordinates, do nothing here.
		if (plat_tbl != null)
		{
			if (plat_tbl.npcType == (int)PlatNpcType.Friend)
			{
				CNpc npc = SpriteManager.Instance.GetNpc(plat_tbl.npcid);
				if(null != npc)
					npc.DoTalk();
			}
			else if (plat_tbl.npcType == (int)PlatNpcType.Enemy)
			{
				MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
				if (null != panel)
				{
					panel.OpenAutoStatus();
				}
			}
		}
	}
	
	//场景切换切换UI显示完毕回调
	public void OnChangeSceneLoadFinish()
	{
		// Restarts from ChangeSceneCD (300 by default), which OnTick then counts down.
		lastChangeSceneCD = ChangeSceneCD;
		
        CGQuickChangeScene quickChangeSceneMsg = new CGQuickChangeScene();
        quickChangeSceneMsg.SceneId = targetSceneId;
        NetManager.Instance.SendToGameServer(quickChangeSceneMsg);
	}
	
	#region 换线
	//发送换线信息
	public void SendAskSublineInfoMsg()
	{
		CGAskSublineInfo askSublineInfoMsg = new CGAskSublineInfo();
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(askSublineInfoMsg);
	}
	
	// 发送换线消息
    public void SendChangeSublineMsg(int lineId)
    {
        CGChangeSubline changeSubline = new CGChangeSubline();
        changeSubline.LineId = lineId;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(changeSubline);
    }
	
    /// <summary>
    /// 线路查询请求返回
    /// </summary>
    /// <param name="subLineList"> 静态线配置 </param>
	public void OnSublineInfoHandle(IList<int> subLineList)
	{
        ChangeLinePanel changeLinePanel = UIControl.GetPanel(Panels.ChangeLinePanel) as ChangeLinePanel;
		if (null != changeLinePanel)
			changeLinePanel.InitSubLineInfo(subLineList);
	}
	
	//跑图(所有地图切换完毕后)发送切换线路的请求
	public void OnLoadingOver()
	{
		// Uses the lineId field set beforehand, not a parameter.
		SendChangeSublineMsg(lineId);
	}
	#endregion
	
	public enum Enum_TargetType
	{
		Invaild = 0,
		Npc,
		GangMember,
		GangFlag,
		GangManorFlag,
	}
	
	public class TargetInMap
	{
		public SpritePlayer bcc;
		public UISprite icon;
		public UILabel label;
	};
	
	
	public enum PlatNpcType
	{
		/// <summary>
		/// Friend is 0 and Enemy 1; OnArriveAtTarget matches these against Plat.npcType.
		/// </summary>
		Friend,
		Enemy,
	}
	
	public enum GangFlagType
	{
		/// <summary>
		/// Starts at -1, so Middle is 0, Red 1 and Blue 2.
		/// </summary>
		Invaild = -1,
		Middle,	//中立
		Red,	//红方
		Blue,	//蓝方
	}
	
}
