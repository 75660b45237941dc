/*
 * Loads the WorldBoss table into memory and answers lookups by id. GetSql names sixteen columns,
 * and ReadData reads them by the same positions into a new WorldBoss per row. Each row is filed in
 * the static m_dicValues under column 0, and GetData returns the entry or null. Every field is a
 * plain Int32 or String, so no setter parses text into arrays. ReadData must be called before any
 * lookup, and it returns false if an id repeats.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class WorldBoss
{
	public Int32 id;
	public String title;
	public Int32 monsterId;
	public Int32 sceneId;
	public Int32 sceneLevel;
	public Int32 recommendPower;
	public Int32 difficulty;
	public String refreshTime;
	public Int32 existTime;
	public Int32 isBroadcast;
	public String mainTexture;
	public Int32 affiliation;
	/// <summary>
	/// Stored through SetType and read back through GetType or getType; GetType below explains how
	/// that name resolves.
	/// </summary>
	public Int32 type;
	public Int32 level;
	public String describe;
	public String uiPosX;

	/// <summary>
	/// Static and only ever added to, so it keeps rows across calls, and a reload over the same
	/// data fails on its first id.
	/// </summary>
	public static Dictionary<Int32, WorldBoss> m_dicValues = new Dictionary<Int32, WorldBoss>();

	public WorldBoss() {}

	public Int32 GetId() { return id; }
	public void SetId(Int32 value) { id = value; }
	public Int32 getId() { return id; }
	public String GetTitle() { return title; }
	public void SetTitle(String value) { title = value; }
	public String getTitle() { return title; }
	public Int32 GetMonsterId() { return monsterId; }
	public void SetMonsterId(Int32 value) { monsterId = value; }
	public Int32 getMonsterId() { return monsterId; }
	public Int32 GetSceneId() { return sceneId; }
	public void SetSceneId(Int32 value) { sceneId = value; }
	public Int32 getSceneId() { return sceneId; }
	public Int32 GetSceneLevel() { return sceneLevel; }
	public void SetSceneLevel(Int32 value) { sceneLevel = value; }
	public Int32 getSceneLevel() { return sceneLevel; }
	public Int32 GetRecommendPower() { return recommendPower; }
	public void SetRecommendPower(Int32 value) { recommendPower = value; }
	public Int32 getRecommendPower() { return recommendPower; }
	public Int32 GetDifficulty() { return difficulty; }
	public void SetDifficulty(Int32 value) { difficulty = value; }
	public Int32 getDifficulty() { return difficulty; }
	public String GetRefreshTime() { return refreshTime; }
	public void SetRefreshTime(String value) { refreshTime = value; }
	public String getRefreshTime() { return refreshTime; }
	public Int32 GetExistTime() { return existTime; }
	public void SetExistTime(Int32 value) { existTime = value; }
	public Int32 getExistTime() { return existTime; }
	public Int32 GetIsBroadcast() { return isBroadcast; }
	public void SetIsBroadcast(Int32 value) { isBroadcast = value; }
	public Int32 getIsBroadcast() { return isBroadcast; }
	public String GetMainTexture() { return mainTexture; }
	public void SetMainTexture(String value) { mainTexture = value; }
	public String getMainTexture() { return mainTexture; }
	public Int32 GetAffiliation() { return affiliation; }
	public void SetAffiliation(Int32 value) { affiliation = value; }
	public Int32 getAffiliation() { return affiliation; }
	/// <summary>
	/// This parameterless GetType hides object.GetType. Called on a WorldBoss-typed reference it
	/// returns the type field as an Int32. Called through an object reference it still returns the
	/// runtime System.Type.
	/// </summary>
	public Int32 GetType() { return type; }
	public void SetType(Int32 value) { type = value; }
	public Int32 getType() { return type; }
	public Int32 GetLevel() { return level; }
	public void SetLevel(Int32 value) { level = value; }
	public Int32 getLevel() { return level; }
	public String GetDescribe() { return describe; }
	public void SetDescribe(String value) { describe = value; }
	public String getDescribe() { return describe; }
	public String GetUiPosX() { return uiPosX; }
	public void SetUiPosX(String value) { uiPosX = value; }
	public String getUiPosX() { return uiPosX; }
	/// <summary>
	/// Reads rows until the reader is exhausted, mapping ordinals 0 to 15 in GetSql's order.
	/// Columns 1, 7, 10, 14 and 15 are strings and the others are Int32. Example: rows with ids 1,
	/// 2, 2 store 1 and 2, then return false on the third row.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			WorldBoss pInstance = new WorldBoss();
			pInstance.SetId(pReader.GetInt32(0));
			pInstance.SetTitle(pReader.GetString(1));
			pInstance.SetMonsterId(pReader.GetInt32(2));
			pInstance.SetSceneId(pReader.GetInt32(3));
			pInstance.SetSceneLevel(pReader.GetInt32(4));
			pInstance.SetRecommendPower(pReader.GetInt32(5));
			pInstance.SetDifficulty(pReader.GetInt32(6));
			pInstance.SetRefreshTime(pReader.GetString(7));
			pInstance.SetExistTime(pReader.GetInt32(8));
			pInstance.SetIsBroadcast(pReader.GetInt32(9));
			pInstance.SetMainTexture(pReader.GetString(10));
			pInstance.SetAffiliation(pReader.GetInt32(11));
			pInstance.SetType(pReader.GetInt32(12));
			pInstance.SetLevel(pReader.GetInt32(13));
			pInstance.SetDescribe(pReader.GetString(14));
			pInstance.SetUiPosX(pReader.GetString(15));
			// Taken from column 0 again, so the key always matches the id just set.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pInstance);
		}

		return true;
	}

	/// <summary>
	/// Returns null for an id that was never loaded, so callers must test before use.
	/// </summary>
	public static WorldBoss GetData(int nKey)
	{
		WorldBoss pValue;
		m_dicValues.TryGetValue(nKey, out pValue);
		return pValue;
	}

	/// <summary>
	/// The column order here fixes the ordinals ReadData reads, so keep the two in step.
	/// </summary>
	public static String GetSql()
	{
		return "select id,title,monsterId,sceneId,sceneLevel,recommendPower,difficulty,refreshTime,existTime,isBroadcast,mainTexture,affiliation,type,level,describe,uiPosX from WorldBoss;";
	}
}
