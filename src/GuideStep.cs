/*
 * Reads GuideStep rows into m_dicValues keyed by id; each row has a describe text, several int
 * settings, two widget path strings, and text and audio ids. ReadData reads GetSql's ten columns
 * in the same order, and GetData then returns the stored object or null.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class GuideStep
{
	public int id;
	public string describe;
	public int forceType;
	public int motionType;
	public int direction;
	public int notifyServer;
	/// <summary>
	/// widgetPath and widgetPathShow are separate columns, 6 and 7, and are stored as given with no
	/// processing.
	/// </summary>
	public string widgetPath;
	public string widgetPathShow;
	public int textId;
	public int audioId;
	
	public GuideStep()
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
	
	public string GetDescribe()
	{
		return describe;
	}
	
	public void SetDescribe(string value)
	{
		describe = value;
	}
	
	public string getDescribe()
	{
		return describe;
	}
	
	public int GetForceType()
	{
		return forceType;
	}
	
	public void SetForceType(int value)
	{
		forceType = value;
	}
	
	public int getForceType()
	{
		return forceType;
	}
	
	public int GetMotionType()
	{
		return motionType;
	}
	
	public void SetMotionType(int value)
	{
		motionType = value;
	}
	
	public int getMotionType()
	{
		return motionType;
	}
	
	public int GetDirection()
	{
		return direction;
	}
	
	public void SetDirection(int value)
	{
		direction = value;
	}
	
	public int getDirection()
	{
		return direction;
	}
	
	public int GetNotifyServer()
	{
		return notifyServer;
	}
	
	public void SetNotifyServer(int value)
	{
		notifyServer = value;
	}
	
	public int getNotifyServer()
	{
		return notifyServer;
	}
	
	public string GetWidgetPath()
	{
		return widgetPath;
	}
	
	public void SetWidgetPath(string value)
	{
		widgetPath = value;
	}
	
	public string getWidgetPath()
	{
		return widgetPath;
	}
	
	public string GetWidgetPathShow()
	{
		return widgetPathShow;
	}
	
	public void SetWidgetPathShow(string value)
	{
		widgetPathShow = value;
	}
	
	public string getWidgetPathShow()
	{
		return widgetPathShow;
	}
	
	public int GetTextId()
	{
		return textId;
	}
	
	public void SetTextId(int value)
	{
		textId = value;
	}
	
	public int getTextId()
	{
		return textId;
	}
	
	public int GetAudioId()
	{
		return audioId;
	}
	
	public void SetAudioId(int value)
	{
		audioId = value;
	}
	
	public int getAudioId()
	{
		return audioId;
	}

	/// <summary>
	/// Column 0 feeds both SetId and the key, so id and key always agree for loaded entries. With
	/// rows whose ids are 1, 2, 2, the call stores 1 and 2 and returns false on the third row. A
	/// caller that ignores the result keeps a partial table.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			GuideStep occ = new GuideStep();
			occ.SetId(pReader.GetInt32(0));
			occ.SetDescribe(pReader.GetString(1));
			occ.SetForceType(pReader.GetInt32(2));
			occ.SetMotionType(pReader.GetInt32(3));
			occ.SetDirection(pReader.GetInt32(4));
			occ.SetNotifyServer(pReader.GetInt32(5));
			occ.SetWidgetPath(pReader.GetString(6));
			occ.SetWidgetPathShow(pReader.GetString(7));
			occ.SetTextId(pReader.GetInt32(8));
			occ.SetAudioId(pReader.GetInt32(9));
			int nKey = pReader.GetInt32(0);
			if(m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, occ);
		}
		return true;
	}

	/// <summary>
	/// On a miss, TryGetValue sets occ to null, so the result is null for any id that was not
	/// loaded.
	/// </summary>
	public static GuideStep GetData(int nKey)
	{
		GuideStep occ = null;
		m_dicValues.TryGetValue(nKey, out occ);
		return occ;
	}

	public static string GetSql()
	{
		return "select id,describe,forceType,motionType,direction,notifyServer,widgetPath,widgetPathShow,textId,audioId from GuideStep;";
	}

	/// <summary>
	/// Static and never cleared here, so it holds every step loaded for as long as the class stays
	/// loaded.
	/// </summary>
	public static Dictionary<int, GuideStep> m_dicValues = new Dictionary<int, GuideStep>();
}
