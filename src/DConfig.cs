/*
 * Loads the configuration database from the persistent data path and provides static helpers that
 * parse comma-separated config text into int arrays, string arrays and positions, look up NPC
 * positions and maps by id range, and pick a skill's effect list by index. LoadConfig opens the
 * database, loads the tables, runs VipManager.Instance.Init and then closes the database, in that
 * order. On empty input the parsers differ: some return null, GetIntArrayN can return zeros, and
 * GetPos returns Vector3.zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DConfig {
	static string config = Application.persistentDataPath + "/AssetBundle/config.db";
	public static void LoadConfig() {
		// Both platform branches assign the same path as the field initializer, so the path is the
		// same on every platform.
		if(Application.platform == RuntimePlatform.Android) {
			config = Application.persistentDataPath + "/AssetBundle/config.db";
		}
		if(Application.platform == RuntimePlatform.IPhonePlayer) {
			config = Application.persistentDataPath + "/AssetBundle/config.db";
		}
		Debug.Log("数据库加载地址为：" + config);
		DBManager.Instance.LoadDb(0, config);
		Debug.Log("加载表！");
		Config.LoadTabels();
		VipManager.Instance.Init();
		DBManager.Instance.OnClose();
	}

	public static int[] GetIntArray(string t)
	{
		if(string.IsNullOrEmpty(t))
			return null;
		// The result length equals the number of comma terms, so "4,5" gives {4,5}; a term that is
		// not an integer, as in "1,,2", makes int.Parse throw FormatException.
		string[] terms = t.Split(',');
		int[] termValues = new int[terms.Length];
		for(int i = 0; i < terms.Length; i++)
			termValues[i] = int.Parse(terms[i]);
		return termValues;
	}

	public static int[] GetIntArray2(string t)
	{
		//存储子指标
		if(string.IsNullOrEmpty(t))
		{
			Debug.LogError("传入的参数为空！");
			return null;
		}

		string[] terms = t.Split(',');

		// Always two slots: "7" gives {7,0}, while three or more terms match neither branch and
		// give {0,0}.
		int[] termValues = new int[2];

		if(terms.Length == 1)
		{
			termValues[0] = int.Parse(terms[0]);
			termValues[1] = 0;
		}

		if(terms.Length == 2)
		{
			termValues[0] = int.Parse(terms[0]);
			termValues[1] = int.Parse(terms[1]);
		}

		return termValues;
	}

	public static int[] GetIntArray3(string t) {
		//存储子指标
		if(string.IsNullOrEmpty(t))
		{
			Debug.LogError("传入的参数为空！");
			return null;
		}

		string[] terms = t.Split(',');

		// Three slots by the same rule: "1,2" gives {1,2,0}, and four or more terms give {0,0,0}.
		int[] termValues = new int[3];
		
		if(terms.Length == 1)
		{
			termValues[0] = int.Parse(terms[0]);
			termValues[1] = 0;
			termValues[2] = 0;
		}

		if(terms.Length == 2)
		{
			termValues[0] = int.Parse(terms[0]);
			termValues[1] = int.Parse(terms[1]);
			termValues[2] = 0;
		}

		if(terms.Length == 3)
		{
			termValues[0] = int.Parse(terms[0]);
			termValues[1] = int.Parse(terms[1]);
			termValues[2] = int.Parse(terms[2]);
		}
		
		return termValues;
	}

	//获得NPC的位置
	public static Vector3 GetNpcPos(int nNpcID)
	{
		// The id range picks the table: ids below 20000000 and from 30000000 to 39999999 use
		// Config.GetNpcBase, ids in between use Config.GetMonsterBase, and larger ids or ids not
		// found give Vector3.zero.
		if(nNpcID < 20000000)
		{
			NpcBase npcBase = Config.GetNpcBase(nNpcID);
			if(npcBase != null)
				return GetPos(npcBase.pos);
		}
		else if(nNpcID < 30000000)
		{
			MonsterBase monsterBase = Config.GetMonsterBase(nNpcID);
			if(monsterBase != null)
				return GetPos(monsterBase.pos);
		}
		else if(nNpcID < 40000000)
		{
			NpcBase npcBase = Config.GetNpcBase(nNpcID);
			if(npcBase != null)
				return GetPos(npcBase.pos);
		}

		
		return Vector3.zero;
	}
	
	//获得NPC所在地图
	public static int GetNpcMap(int nNpcID)
	{
		// Uses the same id ranges as GetNpcPos and returns 0 for an id outside them or a missing
		// row.
		if(nNpcID < 20000000)
		{
			NpcBase npcBase = Config.GetNpcBase(nNpcID);
			if(npcBase != null)
			{
				return npcBase.map;
			}
		}
		else if(nNpcID < 30000000)
		{
			MonsterBase monsterBase = Config.GetMonsterBase(nNpcID);
			if(monsterBase != null)
			{
				return monsterBase.map;
			}
		}
		else if(nNpcID < 40000000)
		{
			NpcBase npcBase = Config.GetNpcBase(nNpcID);
			if(npcBase != null)
			{
				return npcBase.map;
			}
		}
		
		return 0;
	}

	public static Vector3 GetPos(string t)
	{
		if(string.IsNullOrEmpty(t))
			return Vector3.zero;
		
		string[] terms = t.Split(',');

		int x, z, y;
		x = y = z = 0;
		if(terms.Length == 1)
		{
			x = int.Parse(terms[0]);
		}else if(terms.Length == 2)
		{
			x = int.Parse(terms[0]);
			z = int.Parse(terms[1]);
		}else
		{
			x = int.Parse(terms[0]);
			z = int.Parse(terms[1]);
			y = int.Parse(terms[2]);
		}
		
		// Terms are read as hundredths and keep their order in the vector: "150,300,-20" gives
		// (1.5, 3.0, -0.2). Missing terms stay 0, terms past the third are ignored, and a decimal
		// term such as "1.5" throws FormatException.
		return new Vector3(x * 0.01f, z * 0.01f, y * 0.01f);
	}

	//N 个int 型
	public static int[] GetIntArrayN(string t, int arrLength, bool bOutput = false)
	{
		if(string.IsNullOrEmpty(t))
		{
			// With bOutput true, empty input gives arrLength zeros instead of null.
			if(bOutput)
			{
				int[] termValuesZero = new int[arrLength];
				return termValuesZero;
			}
			return null;
		}
		//存储子指标
		string[] terms = t.Split(',');
		int terLen = terms.Length;
		// Slots past the parsed terms stay 0; more terms than arrLength throw
		// IndexOutOfRangeException.
		int[] termValues = new int[arrLength];
		for(int i = 0; i < terLen; i++){
			termValues[i] = int.Parse(terms[i]);
		}
		
		for(int i = terLen; i < arrLength; i++){
			termValues[i] = 0;
		}
		
		return termValues;
	}

	//平台配置
	public static Dictionary<int, Plat> GetPlat()
	{

		// Returns Plat's shared dictionary itself, so changes made through it are seen by every
		// reader.
		return Plat.m_dicValues;
	}

	public static string[] GetStringArray(string t)
	{
		if(t == null)
			return null;
		// An empty string gives a one-element array holding an empty string, whereas null gives
		// null.
		string[] terms = t.Split(',');
		return terms;

	}

	//获得技能效果
	public static int[] GetEffectID(SkillBase SkillTab, int Index)
	{
		switch(Index)
		{
		case 1: return SkillTab.effect1;
		case 2: return SkillTab.effect2;
		case 3: return SkillTab.effect3;
		case 4: return SkillTab.effect4;
		case 5: return SkillTab.effect5;
		case 6: return SkillTab.effect6;
		case 7: return SkillTab.effect7;
		case 8: return SkillTab.effect8;
		case 9: return SkillTab.effect9;
		case 10: return SkillTab.effect10;
		case 11: return SkillTab.effect11;
		case 12: return SkillTab.effect12;
		case 13: return SkillTab.effect13;
		case 14: return SkillTab.effect14;
		case 15: return SkillTab.effect15;
		case 16: return SkillTab.effect16;
		case 17: return SkillTab.effect17;
		case 18: return SkillTab.effect18;
		case 19: return SkillTab.effect19;
		case 20: return SkillTab.effect20;
		}
		// Indexes 1 to 20 pick the matching effect field; any other index, including 0, falls
		// through to effect20.
		return SkillTab.effect20;
	}
}
