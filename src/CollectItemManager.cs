/*
 * Tracks collectable NPC objects keyed by object id, along with the item-to-quest map that decides
 * which of them show an effect. AddCollectItem creates an NPC under the scene's friendly-NPC
 * parent and plays the effect at once if its item id is already registered. ShowCollectEffect
 * registers an item and plays the effect on matching NPCs already present.
 * HideCollectEffectByQuest unregisters the items tied to a quest and strips the effect from
 * matching NPCs.
 */
using System.Collections.Generic;
using SHJXCORE;

using UnityEngine;

public class CollectItemManager
{
	public CollectItemManager ()
	{	
	}
	
	/// <summary>
	/// Keyed by the object id passed as nOid; DeleteCollection removes entries by the same id.
	/// </summary>
	public Dictionary<int,CNpc> mCollectionMap = new  Dictionary<int,CNpc> ();
	
	
	/// <summary>
	/// Maps item id to the quest id that asked for its effect; only the first quest registered for
	/// an item is kept.
	/// </summary>
	public Dictionary<int, int>  m_dicFindingItem = new Dictionary<int, int>() ;
	
	public  bool HasCollection(int charId)
	{
		return mCollectionMap.ContainsKey(charId);
	}
	
	public  CNpc AddCollectItem(int nItemID,int nOid, UnityEngine.Vector3 pos,int rot)
	{
		// Read before creation so that an NPC spawned after ShowCollectEffect still gets its
		// effect.
		bool isCreateNew = m_dicFindingItem.ContainsKey(nItemID);
		// A duplicate object id returns null and creates nothing.
		if(HasCollection(nOid)==false)
		{  
			if(null == SHJXCORE.SingletonObject<SceneManager>.Instance.mNPCFriendObject)
				return null;
			Transform parentObj = SHJXCORE.SingletonObject<SceneManager>.Instance.mNPCFriendObject.transform;
			//创建有模型的NPC对象 包括Res数据以及 ScriptID 脚本数据		
			CNpc pNpc = ResUtil.CreateGrowNpc(nItemID,nOid,parentObj,pos,rot);
			if(null != pNpc)
			{
				mCollectionMap.Add(nOid, pNpc);
				if(isCreateNew)
				{
					PlayItemEffect(pNpc);	
				}
				
			}				
			else
			{
				LogManager.Log("Create New GrowNpc failure!!! charId = " + nItemID, LogType.Error);
			}	
			// The new NPC, or null when creation failed.
			return pNpc;	
		}
		return null;
	}
		
	public void  Clear()
	{
		// Only empties the map; the NPC objects are not handed to DeleteNpcObj here.
		mCollectionMap.Clear();
	}
	
	//根据CharId删除对应的对象
	public void  DeleteCollection(int nCharId,int ModelId)
	{
		// ModelId is not used; the entry is removed by object id before the sprite manager deletes
		// the object.
		if(HasCollection(nCharId))
		{
			CNpc pNpc = mCollectionMap[nCharId];
			mCollectionMap.Remove (nCharId);	
			Singleton<SpriteManager>.Instance.DeleteNpcObj(pNpc);
		}
	}
	
	//根据ModelId 以及 索引 获取CollectionMap中的数据
	public CNpc FindCollection(int ModelId,int nIdx = 0)
	{
		// Returns the nIdx-th NPC, counting from zero in dictionary order, whose data id equals
		// ModelId. With three matches, nIdx 2 returns the third and nIdx 3 returns null.
		int nCount = 0;
		List<CNpc> arList = new List<CNpc>(mCollectionMap.Values);
		for(int i = 0;i < arList.Count; i++)
		{
			CNpc pNpc = arList[i];
			if(pNpc.m_pNpcData.id == ModelId)
			{
				if((nCount ++) == nIdx)
				return pNpc;
			}
		}
		return null;
	}
	
	// 根据charId获取对应的对象
	public CNpc GetCollection(int charId)
	{
		if(HasCollection(charId))
		{
			return mCollectionMap[charId];
		}
		return null;
	}
	public   Dictionary<int,CNpc>.Enumerator GetCollectionEnumerator()
	{
		return mCollectionMap.GetEnumerator();
	}
		
	/// <summary>
	/// 播放物品身上特效目前用于显示可采集物品
	/// </summary>
	/// <param name="pNpc">NPC对象</param>
	private void PlayItemEffect(CNpc pNpc)
	{
		//变成异步加载方式...
		SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(pNpc.m_pNpcData.bustResID,(tblId,obj,param)=>
		{
			// The effect attaches only while the texiaodian bone has no children, so repeated
			// plays on one NPC do not stack effects.
			if(null != obj)
			{
				if(null != pNpc)
				{
					Transform child = Utility.FindBone(pNpc.selfTransform,"texiaodian");
					if(null != child && child.childCount == 0)
					{
						GameObject effect = obj as GameObject;
						effect.transform.parent = child.transform;
						effect.transform.localPosition = Vector3.zero;
						effect.transform.localScale = Vector3.one;
						effect.transform.localRotation = new Quaternion();	
					}
				}
				else
				{
					GameObject.Destroy(obj);
				}
			}
		},null,pNpc.selfTransform);
	}

	/// <summary>
	/// 停止物品身上特效目前用于显示可采集物品
	/// </summary>
	/// <param name="pNpc">NPC对象</param>
	private void StopItemEffect(CNpc pNpc)
	{
		if(pNpc == null)
		{
			Debugger.AddLog(E_LOG_TYPE.LogError, "StopItemEffect error! pNpc = null ");
			return;
		}
		
		pNpc.dummyPlayer.ShowShadowEffect(false);
		
		// Clearing the bone's children immediately lets a later PlayItemEffect pass its childCount
		// check again.
		Transform child = Utility.FindBone(pNpc.transform,"texiaodian");
		if(null != child)
		{
			Utility.DeleteObjsChildrenImmediate(child);
		}
	}
	
	private int GetFindingItemQuest(int nItemID)
	{
		int nQuestID = 0;
		// TryGetValue leaves 0 when the item is not registered.
		m_dicFindingItem.TryGetValue(nItemID,out nQuestID);
		return nQuestID;
	}
	/// <summary>
	/// 根据任务状态取消任务道具的特效
	/// </summary>
	/// <param name="nQuestID">任务ID</param>
	public void HideCollectEffectByQuest(int nQuestID)
	{
		// Keys are copied first because entries are removed inside the loop, which would break a
		// live enumeration.
		List<int> list = new List<int>(m_dicFindingItem.Keys);
		foreach (int key in list)
		{
			int itemQuestID =GetFindingItemQuest(key);
			if(itemQuestID == nQuestID)
			{
				m_dicFindingItem.Remove(key);
				StopCollectEffectByItemID(key); 
			}		
		}
	}
	
	private void StopCollectEffectByItemID(int nItemID)
	{
		Dictionary<int,CNpc>.Enumerator itr = mCollectionMap.GetEnumerator();
		while(itr.MoveNext())
		{
			CNpc pNpc = itr.Current.Value;
			if(pNpc.m_nItemID == nItemID)
			{
				StopItemEffect(pNpc);
			}		
		}
	}	
	/// <summary>
	/// 显示道具特效
	/// </summary>
	/// <param name="nItemID">道具ID</param>
	/// <param name="nQuestID">任务ID</param>
	public void ShowCollectEffect(int nItemID,int nQuestID)
	{
		// An already registered item keeps its first quest id, but the effect is still replayed on
		// matching NPCs.
		if(!m_dicFindingItem.ContainsKey(nItemID))
		{
			m_dicFindingItem.Add(nItemID,nQuestID); 
		}
		
		Dictionary<int,CNpc>.Enumerator itr = mCollectionMap.GetEnumerator();
		while(itr.MoveNext())
		{
			CNpc pNpc = itr.Current.Value;
			if(pNpc.m_nItemID == nItemID)
			{
				PlayItemEffect(pNpc);
			}		
		}
	}
}
