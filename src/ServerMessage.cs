/*
 * Loads the ServerMessage table into a static id-keyed dictionary. GetSql gives the five-column
 * select, and ReadData copies columns 0 to 4 of each row into a new object and adds it, stopping
 * with false on a repeated id. GetData returns the cached row or null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// 服务器消息表 数据类
/// </summary>

public class ServerMessage {
	public int 	id;
	public string	 	title;
	public int 	type;
	public string	 	text;
	public string	 	discribe;


	
	public ServerMessage ()
	{
	}

	public int GetId ()
	{
		return id;
	}

	public void SetId (int value)
	{
		id = value;
	}
	
	public int getId ()
	{
		return id;
	}

	public string GetTitle ()
	{
		return title;
	}

	public void SetTitle (string value)
	{
		title = value;
	}
	
	public string getTitle ()
	{
		return title;
	}

	public int GetType ()
	{
		return type;
	}

	public void SetType (int value)
	{
		type = value;
	}
	
	public int getType ()
	{
		return type;
	}

	public string GetText ()
	{
		return text;
	}

	public void SetText (string value)
	{
		text = value;
	}
	
	public string getText ()
	{
		return text;
	}

	public string GetDiscribe ()
	{
		return discribe;
	}

	public void SetDiscribe (string value)
	{
		discribe = value;
	}
	
	public string getDiscribe ()
	{
		return discribe;
	}

	/// <summary>
	/// Column order must stay id, title, type, text, discribe as in GetSql. An empty result returns
	/// true, and rows stored before a duplicate stay stored.
	/// </summary>
	public static bool ReadData(IDataReader pReader) {
		while (pReader.Read ()) {
			ServerMessage config = new ServerMessage();

			config.SetId (pReader.GetInt32(0));
			config.SetTitle (pReader.GetString(1));
			config.SetType (pReader.GetInt32(2));
			config.SetText (pReader.GetString(3));
			config.SetDiscribe (pReader.GetString(4));

			
			int nKey = pReader.GetInt32 (0);
			if (m_dicValues.ContainsKey (nKey)){	
				return false;
			}
			
			m_dicValues.Add (nKey, config);		
		}	
		return true;
	}
	
	public static ServerMessage GetData(int nKey) {
		ServerMessage config;
		m_dicValues.TryGetValue(nKey, out config);
		return config;
	}		
	
	public static string GetSql() {//此处可以加入条件，以取出满足条件的数据集合
		return "select id,title,type,text,discribe from ServerMessage;";
	}	

	/// <summary>
	/// Not cleared here, so reloading the same table hits the duplicate check on its first row.
	/// </summary>
	public static Dictionary<int, ServerMessage> m_dicValues = new Dictionary<int, ServerMessage>();			

}
