/*
 * Runs a looping, staggered set of position tweens on the children of "Pics" while the panel is
 * shown, and gives a track button that asks QuestManager to transfer the player. Show starts a
 * repeating Play call that launches PlayAnim, and Hide cancels it. The click handler chooses its
 * target from the current mission id and state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AutoPathFindPanel : PanelBase {
	private const string mPics = "Pics";
	public float delayTime = 0.26f;
	private List<TweenPos> tweenList = new List<TweenPos>();
	private bool isFirst = true;
	private const string mBtn = "Pics/btn";

	private const string mTrackBtn = "TrackBtn";
	private UIButton TrakBtn;

	public override void Init() {
		base.Init();
		Transform parent = AddSubObject<Transform>(mPics);
		// Every child of Pics must carry a TweenPos; they are kept in child order, which is the
		// order PlayAnim starts them.
		for (int i = 0; i < parent.childCount; ++i) {
			TweenPos com = parent.GetChild(i).GetComponent<TweenPos>();
			com.Init();
			tweenList.Add(com);
		}
		TrakBtn = AddSubObject<UIButton>(mTrackBtn);
	}

	void Start()
	{
		UIEventListener.Get(TrakBtn.gameObject).onClick += TrakBtnClick;
	}

	private void TrakBtnClick(GameObject go)
	{
		int NpcId = 0;
		string strNpc = string.Empty;
		Vector3 posNpc;
		int mapidNpc;
		MissionBase mb = Config.GetMissionBase(SHJXCORE.Singleton<QuestManager>.Instance.CurrentMissionId);
		// An id of -1 takes a separate path: the target comes from the current scene NPC info's
		// para1 and scene id, and a missing info does nothing.
		if(SHJXCORE.Singleton<QuestManager>.Instance.CurrentMissionId == -1)
		{
			SceneNpcInfo npcInfo_t = MapNpcItem.GetSceneNpcInfo(SHJXCORE.Singleton<QuestManager>.Instance.CurSceneNpcInfoID);
			if(npcInfo_t == null)
			{
				return;
			}
			Vector3 pos = DConfig.GetPos(npcInfo_t.para1);
			// Coordinates are scaled by 100 and truncated to int, e.g. x = 12.345 is sent as 1234.
			SHJXCORE.Singleton<QuestManager>.Instance.AskTransfrom(npcInfo_t.sceneId,(int)(pos.x * 100),(int)(pos.y * 100),(int)(pos.z * 100));
		}
		else if(mb != null)
		{
			// State 1 targets the receiving NPC, 2 the task target and 3 the completing NPC; any
			// other state returns without a request.
			switch(SHJXCORE.Singleton<QuestManager>.Instance.CurrentMissionState)
			{
			case 1:
				strNpc = "未接取 获取接任务NPC";
				NpcId = mb.receiveNPC;
				posNpc = DConfig.GetNpcPos(mb.receiveNPC);
				mapidNpc = DConfig.GetNpcMap(mb.receiveNPC);
				break;
			case 2:
				strNpc = "进行中 获取任务目标ID";
				NpcId = mb.taskTarget;
				posNpc = DConfig.GetNpcPos(mb.taskTarget);
				mapidNpc = DConfig.GetNpcMap(mb.taskTarget);
				break;
			case 3:
				strNpc = "已完成 获取交任务NPC";
				NpcId = mb.completeNpc;
				posNpc = DConfig.GetNpcPos(mb.completeNpc);
				mapidNpc = DConfig.GetNpcMap(mb.completeNpc);
				break;
			case 4:
				return;
			default:
				return;
			}
			SHJXCORE.Singleton<QuestManager>.Instance.AskTransfrom(mapidNpc,(int)(posNpc.x * 100),(int)(posNpc.y * 100),(int)(posNpc.z * 100));
		}
		else
			Debug.LogError("MissionBase is Null !");
	}

	public override void Show(bool active) {
		base.Show(active);

		if (!this.gameObject.activeInHierarchy){
			return;
		}
		// Tweens are reset only on later shows, so the first show plays from their Init state.
		if (!isFirst){
			for (int i = 0; i < tweenList.Count; ++i) {
				tweenList[i].Reset();
			}
		}
		isFirst = false;
		// Play first fires after 1 s, then every 2.8 s, until Hide cancels it.
		InvokeRepeating("Play", 1f, 2.8f);
	}

	public override void Hide(bool disable) {
		CancelInvoke("Play");
		StopCoroutine(PlayAnim());
		base.Hide(disable);
	}

	private void Play() {
			if (this.gameObject.activeInHierarchy){
				StartCoroutine(PlayAnim());
			}
	}
	
	private void CurrentTracingBtnClick(GameObject go)
	{
	}

	private IEnumerator PlayAnim() {
		for (int i = 0; i < tweenList.Count; ++ i) {
			// Each tween waits delayTime before starting, so with 0.26 s and four tweens the last
			// starts about 1.04 s into the cycle.
			yield return new WaitForSeconds(delayTime);
				TweenPos tweenPos = tweenList[i];
				tweenPos.Play();
		}
	}
}
