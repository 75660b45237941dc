/*
 * Runs a clickable NPC entry on the map. SetDiscribeInfo fills its labels from a Plat row. A click
 * stops skills, auto attack and auto mode, starts movement to the NPC, and stores the row in
 * MapManager so arrival can trigger talk or auto combat. The static helpers find the target
 * position either from custom coordinates in the row or from the scene NPC table.
 */
using UnityEngine;
using System.Collections.Generic;
using Logic;

//地图NPC导航
public class MapNpcItem : MonoBehaviour 
{
	//定义代理
	public delegate void ClickHandler(string path);
	
	private ClickHandler mClickHandler;
	private Plat plat_tbl;
	private UILabel nameLabel;
	private UILabel titleLabel;
	
	//方法
	void Awake()
	{
		// Expects child objects named Name and Title. SetDiscribeInfo writes to both labels, so it
		// has to run after Awake.
		GameObject name = transform.Find("Name").gameObject;
		if (null != name)
		{
			nameLabel = name.GetComponent<UILabel>();
		}

        GameObject titleGo = transform.Find("Title").gameObject;
        if (null != titleGo)
        {
            titleLabel = titleGo.GetComponent<UILabel>();
        }
	}
	void Start()
	{
		//相当于注册消息
		UIEventListener.Get(gameObject).onClick += OnSelfBtnClick;
	}
	
	//设置爆炸点的具体信息
	public void SetDiscribeInfo(Plat plat_tbl)
	{
		//返回现成的信息，然后该游戏物体知道传入的NPC数据和信息
		this.plat_tbl = plat_tbl;
		nameLabel.text = plat_tbl.npcName;
        titleLabel.text = plat_tbl.npcDescribe;
	}
	
	//点击NpcItem触发
	void OnSelfBtnClick(GameObject button)
	{
		if (plat_tbl != null)
		{
			HeroSkillManager.Instance.StopTrySkill();
			HeroSkillManager.Instance.EndAutoAttack();
			MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
			if (null != panel)
			{
				panel.StopAutoStatus();
			}
			
			GoToTargetNpc(plat_tbl);
            MapManager.Instance.plat_tbl = plat_tbl;
		}
	}
	
	public static void GoToTargetNpc(Plat plat_tbl)
	{
        Vector3 pos = Vector3.zero;
        //自定义坐标
        if (plat_tbl.npcType == -1)//特殊处理
        {
            string[] posArry = plat_tbl.pos.Split(new char[] { ',' });
            if (posArry.Length == 3)
                pos = new Vector3(float.Parse(posArry[0]), float.Parse(posArry[1]), float.Parse(posArry[2]));
            else
            {
                Debug.LogError("Plat Pos ERROR!! ID: " + plat_tbl.id);
                return;
            }
        }
        else
        {
            pos = GetPos(plat_tbl.npcid);
        }


		PersonControl.Instance.MoveTo(pos, GameDefines.RunType.Map, 1.5f, false, 0);
	}
	
	public static Vector3 GetPos(int iNpcBaseID)
	{
		Vector3 vPos = Vector3.zero;
		
		SceneNpcInfo SceneNpcRecord = null;
		// Linear search over the whole table; the first record whose npcId matches is used.
		foreach (KeyValuePair<int, SceneNpcInfo> pair in SceneNpcInfo.m_dicValues )
		{
			if (pair.Value.npcId == iNpcBaseID)
			{
				SceneNpcRecord = pair.Value;
				break;
			}
		}
		if (SceneNpcRecord != null)
		{
			int[] pos = DConfig.GetIntArray(SceneNpcRecord.GetPara1());
			// Table values are scaled by 0.01: [1250, 0, -300] gives (12.5, 0, -3). With no
			// matching record the result is the zero vector.
			vPos = new Vector3(pos[0], pos[1], pos[2])*0.01f;
		}
		else
		{
			vPos = new Vector3();
		}
		
		return vPos;
	}
	
	public static SceneNpcInfo GetSceneNpcInfo(int iNpcBaseID)
	{
		Vector3 vPos = Vector3.zero;
		
		SceneNpcInfo SceneNpcRecord = null;
		foreach (KeyValuePair<int, SceneNpcInfo> pair in SceneNpcInfo.m_dicValues )
		{
			if (pair.Value.npcId == iNpcBaseID)
			{
				SceneNpcRecord = pair.Value;
				break;
			}
		}
		if (SceneNpcRecord != null)
		{
			return SceneNpcRecord;
		}
		else
		{
			// Logs an error and returns null when no record has this npcId.
			Debug.LogError("scennpcinfo未找到 ");
		}
		
		return null;
	}
}
