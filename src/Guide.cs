/*
 * Loads Guide rows into the static m_dicValues keyed by id and serves them through GetData. Each
 * row holds a step list and a movie list, parsed from text columns by dbtool.GetIntArray with
 * lengths 20 and 4. It also holds a set of int columns such as mission, item, skill, title, scene
 * and function ids. ReadData maps sixteen columns by position, following the GetSql select list
 * rather than the field declarations.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class Guide
{
	public int id;
	public string title;
	public int condition;
	public int stopPlayerAction;
	public int resumePlayerAction;
	public int missionId;
	public int missionTriggerId;
	public int itemId;
	public int skillIndex;
	public int titleId;
	public int copySceneId;
	public int functionId;
	public int expandFuncGrid;
	public int showEffect;
	/// <summary>
	/// Replaced whole by SetSteps with the array dbtool.GetIntArray builds for length 20; GetSteps
	/// and getSteps return that same reference, so a caller's edits change the cached guide.
	/// </summary>
	public int[] steps = new int[20];
	/// <summary>
	/// Four-element default, replaced by SetMovieId from column 11.
	/// </summary>
	public int[] movieId = new int[4];
	
	public Guide()
	{
	}

	public int GetId()
	{
		return id;
	}

	public void SetId(int value)
	{
		id = value;
	}

	public int getId()
	{
		return id;
	}
	
	public string GetTitle()
	{
		return title;
	}
	
	public void SetTitle(string value)
	{
		title = value;
	}
	
	public string getTitle()
	{
		return title;
	}
	
	public int[] GetSteps()
	{
		return steps;
	}
	
	public void SetSteps(string value)
	{
		steps = dbtool.GetIntArray(value, 20);
	}
	
	public int[] getSteps()
	{
		return steps;
	}
	
	public int GetCondition()
	{
		return condition;
	}
	
	public void SetCondition(int value)
	{
		condition = value;
	}
	
	public int getCondition()
	{
		return condition;
	}
	
	public int GetStopPlayerAction()
	{
		return stopPlayerAction;
	}
	
	public void SetStopPlayerAction(int value)
	{
		stopPlayerAction = value;
	}
	
	public int getStopPlayerAction()
	{
		return stopPlayerAction;
	}
	
	public int GetResumePlayerAction()
	{
		return resumePlayerAction;
	}
	
	public void SetResumePlayerAction(int value)
	{
		resumePlayerAction = value;
	}
	
	public int getResumePlayerAction()
	{
		return resumePlayerAction;
	}
	
	public int GetMissionId()
	{
		return missionId;
	}
	
	public void SetMissionId(int value)
	{
		missionId = value;
	}
	
	public int getMissionId()
	{
		return missionId;
	}
	
	public int GetMissionTriggerId()
	{
		return missionTriggerId;
	}
	
	public void SetMissionTriggerId(int value)
	{
		missionTriggerId = value;
	}
	
	public int getMissionTriggerId()
	{
		return missionTriggerId;
	}
	
	public int GetItemId()
	{
		return itemId;
	}
	
	public void SetItemId(int value)
	{
		itemId = value;
	}
	
	public int getItemId()
	{
		return itemId;
	}
	
	public int GetSkillIndex()
	{
		return skillIndex;
	}
	
	public void SetSkillIndex(int value)
	{
		skillIndex = value;
	}
	
	public int getSkillIndex()
	{
		return skillIndex;
	}
	
	public int GetTitleId()
	{
		return titleId;
	}
	
	public void SetTitleId(int value)
	{
		titleId = value;
	}
	
	public int getTitleId()
	{
		return titleId;
	}
	
	public int[] GetMovieId()
	{
		return movieId;
	}
	
	public void SetMovieId(string value)
	{
		movieId = dbtool.GetIntArray(value, 4);
	}
	
	public int[] getMovieId()
	{
		return movieId;
	}
	
	public int GetCopySceneId()
	{
		return copySceneId;
	}
	
	public void SetCopySceneId(int value)
	{
		copySceneId = value;
	}
	
	public int getCopySceneId()
	{
		return copySceneId;
	}
	
	public int GetFunctionId()
	{
		return functionId;
	}
	
	public void SetFunctionId(int value)
	{
		functionId = value;
	}
	
	public int getFunctionId()
	{
		return functionId;
	}
	
	public int GetExpandFuncGrid()
	{
		return expandFuncGrid;
	}
	
	public void SetExpandFuncGrid(int value)
	{
		expandFuncGrid = value;
	}
	
	public int getExpandFuncGrid()
	{
		return expandFuncGrid;
	}
	
	public int GetShowEffect()
	{
		return showEffect;
	}
	
	public void SetShowEffect(int value)
	{
		showEffect = value;
	}
	
	public int getShowEffect()
	{
		return showEffect;
	}

	/// <summary>
	/// Column 2 (steps) is read straight after title, and column 11 (movieId) sits between titleId
	/// and copySceneId, matching GetSql. Moving a column in the query without moving its read here
	/// would feed a value to the wrong setter or make GetInt32 read a text column. A duplicate id
	/// returns false and stops the loop.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			Guide occ = new Guide();
			occ.SetId(pReader.GetInt32(0));
			occ.SetTitle(pReader.GetString(1));
			occ.SetSteps(pReader.GetString(2));
			occ.SetCondition(pReader.GetInt32(3));
			occ.SetStopPlayerAction(pReader.GetInt32(4));
			occ.SetResumePlayerAction(pReader.GetInt32(5));
			occ.SetMissionId(pReader.GetInt32(6));
			occ.SetMissionTriggerId(pReader.GetInt32(7));
			occ.SetItemId(pReader.GetInt32(8));
			occ.SetSkillIndex(pReader.GetInt32(9));
			occ.SetTitleId(pReader.GetInt32(10));
			occ.SetMovieId(pReader.GetString(11));
			occ.SetCopySceneId(pReader.GetInt32(12));
			occ.SetFunctionId(pReader.GetInt32(13));
			occ.SetExpandFuncGrid(pReader.GetInt32(14));
			occ.SetShowEffect(pReader.GetInt32(15));
			int nKey = pReader.GetInt32(0);
			if(m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, occ);
		}
		return true;
	}

	/// <summary>
	/// Returns null when the id was never loaded, or when ReadData stopped before reaching it.
	/// </summary>
	public static Guide GetData(int nKey)
	{
		Guide occ = null;
		m_dicValues.TryGetValue(nKey, out occ);
		return occ;
	}

	public static string GetSql()
	{
		return "select id,title,steps,condition,stopPlayerAction,resumePlayerAction,missionId,missionTriggerId,itemId,skillIndex,titleId,movieId,copySceneId,functionId,expandFuncGrid,showEffect from Guide;";
	}

	/// <summary>
	/// Shared by every caller; ReadData only adds to it, so entries persist across loads.
	/// </summary>
	public static Dictionary<int, Guide> m_dicValues = new Dictionary<int, Guide>();
}
