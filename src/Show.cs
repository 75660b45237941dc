/*
 * Holds the rows of the Show table, one object per row, in a static dictionary keyed by id. GetSql
 * selects 23 columns, and ReadData reads them by position into a new Show. It takes force from a
 * boolean column and ext from text passed to dbtool with a count of 5; the rest are plain ints or
 * strings. The object is added unless its id is already cached, and GetData then returns rows by
 * id. Position, scale and rotation are each kept as three separate int fields.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// 动态展示设置表 数据类
/// </summary>


public class Show {
	public int 	id;
	public string	 	title;
	public int 	type;
	public string	 	discribe;
	public int 	resID;
	public int 	hungPoint;
	public int 	lifetime;
	public int 	speed;
	public int 	holdtime;
	/// <summary>
	/// length, at column 9, is a plain int field, not the size of any array in this class.
	/// </summary>
	public int    length;
	public int 	subtype;
	/// <summary>
	/// Filled by GetBoolean from column 11, the only boolean column in this table.
	/// </summary>
	public bool 	force;
	/// <summary>
	/// Position, scale and rotation each come as x, y, z ints from columns 12 to 20, in that order.
	/// </summary>
	public int 	xPostion;
	public int 	yPostion;
	public int 	zPostion;
	public int 	xScale;
	public int 	yScale;
	public int 	zScale;
	public int 	xRotate;
	public int 	yRotate;
	public int 	zRotate;
	/// <summary>
	/// Starts as 5 zeros; SetExt replaces it with the array dbtool returns for column 21.
	/// </summary>
	public int[] 	ext	 	 = new int[5];
	/// <summary>
	/// param is kept as unparsed text from the last column, 22.
	/// </summary>
	public string 	param;
	public Show ()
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

	/// <summary>
	/// On a variable typed Show this int method is called in place of System.Object.GetType, which
	/// still answers through an object reference.
	/// </summary>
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

	public int GetResID ()
	{
		return resID;
	}

	public void SetResID (int value)
	{
		resID = value;
	}
	
	public int getResID ()
	{
		return resID;
	}

	public int GetHungPoint ()
	{
		return hungPoint;
	}

	public void SetHungPoint (int value)
	{
		hungPoint = value;
	}
	
	public int getHungPoint ()
	{
		return hungPoint;
	}

	public int GetLifetime ()
	{
		return lifetime;
	}

	public void SetLifetime (int value)
	{
		lifetime = value;
	}
	
	public int getLifetime ()
	{
		return lifetime;
	}

	public int GetSpeed ()
	{
		return speed;
	}

	public void SetSpeed (int value)
	{
		speed = value;
	}
	
	public int getSpeed ()
	{
		return speed;
	}

	public int GetHoldtime ()
	{
		return holdtime;
	}

	public void SetHoldtime (int value)
	{
		holdtime = value;
	}
	
	public int getHoldtime ()
	{
		return holdtime;
	}

	public int GetLength ()
	{
		return length;
	}

	public void SetLength (int value)
	{
		length = value;
	}
	
	public int getLength ()
	{
		return length;
	}

	public int GetSubtype ()
	{
		return subtype;
	}

	public void SetSubtype (int value)
	{
		subtype = value;
	}
	
	public int getSubtype ()
	{
		return subtype;
	}

	public bool GetForce ()
	{
		return force;
	}

	public void SetForce (bool value)
	{
		force = value;
	}
	
	public bool getForce ()
	{
		return force;
	}

	public int GetXPostion ()
	{
		return xPostion;
	}

	public void SetXPostion (int value)
	{
		xPostion = value;
	}
	
	public int getXPostion ()
	{
		return xPostion;
	}

	public int GetYPostion ()
	{
		return yPostion;
	}

	public void SetYPostion (int value)
	{
		yPostion = value;
	}
	
	public int getYPostion ()
	{
		return yPostion;
	}

	public int GetZPostion ()
	{
		return zPostion;
	}

	public void SetZPostion (int value)
	{
		zPostion = value;
	}
	
	public int getZPostion ()
	{
		return zPostion;
	}

	public int GetXScale ()
	{
		return xScale;
	}

	public void SetXScale (int value)
	{
		xScale = value;
	}
	
	public int getXScale ()
	{
		return xScale;
	}

	public int GetYScale ()
	{
		return yScale;
	}

	public void SetYScale (int value)
	{
		yScale = value;
	}
	
	public int getYScale ()
	{
		return yScale;
	}

	public int GetZScale ()
	{
		return zScale;
	}

	public void SetZScale (int value)
	{
		zScale = value;
	}
	
	public int getZScale ()
	{
		return zScale;
	}

	public int GetXRotate ()
	{
		return xRotate;
	}

	public void SetXRotate (int value)
	{
		xRotate = value;
	}
	
	public int getXRotate ()
	{
		return xRotate;
	}

	public int GetYRotate ()
	{
		return yRotate;
	}

	public void SetYRotate (int value)
	{
		yRotate = value;
	}
	
	public int getYRotate ()
	{
		return yRotate;
	}

	public int GetZRotate ()
	{
		return zRotate;
	}

	public void SetZRotate (int value)
	{
		zRotate = value;
	}
	
	public int getZRotate ()
	{
		return zRotate;
	}

	public int[] GetExt ()
	{
		return ext;
	}

	/// <summary>
	/// Count 5 matches the initial length of ext.
	/// </summary>
	public void SetExt (string value)
	{
		ext = dbtool.GetIntArray(value, 5);	
	}
	
	public int[] getExt ()
	{
		return ext;
	}

	public string GetParam ()
	{
		return param;
	}

	public void SetParam (string value)
	{
		param = value;
	}
	
	public string getParam ()
	{
		return param;
	}

	/// <summary>
	/// With no rows it returns true and adds nothing. A repeated id makes it return false right
	/// away, leaving earlier rows of this call cached and later ones unread.
	/// </summary>
	public static bool ReadData(IDataReader pReader) {
		while (pReader.Read ()) {
			Show config = new Show();

			// Every index must equal the column's place in GetSql. For example, moving param
			// before ext in the select would feed ext's text into SetParam and param's into
			// SetExt.
			config.SetId (pReader.GetInt32(0));
			config.SetTitle (pReader.GetString(1));
			config.SetType (pReader.GetInt32(2));
			config.SetDiscribe (pReader.GetString(3));
			config.SetResID (pReader.GetInt32(4));
			config.SetHungPoint (pReader.GetInt32(5));
			config.SetLifetime (pReader.GetInt32(6));
			config.SetSpeed (pReader.GetInt32(7));
			config.SetHoldtime (pReader.GetInt32(8));
			config.SetLength(pReader.GetInt32(9));
			config.SetSubtype (pReader.GetInt32(10));
			config.SetForce (pReader.GetBoolean(11));
			config.SetXPostion (pReader.GetInt32(12));
			config.SetYPostion (pReader.GetInt32(13));
			config.SetZPostion (pReader.GetInt32(14));
			config.SetXScale (pReader.GetInt32(15));
			config.SetYScale (pReader.GetInt32(16));
			config.SetZScale (pReader.GetInt32(17));
			config.SetXRotate (pReader.GetInt32(18));
			config.SetYRotate (pReader.GetInt32(19));
			config.SetZRotate (pReader.GetInt32(20));
			config.SetExt (pReader.GetString(21));
			config.SetParam (pReader.GetString(22));

			
			int nKey = pReader.GetInt32 (0);
			if (m_dicValues.ContainsKey (nKey)){	
				return false;
			}
			
			m_dicValues.Add (nKey, config);		
		}	
		return true;
	}
	
	public static Show GetData(int nKey) {
		Show config;
		// A missing key leaves config null, which is what callers receive.
		m_dicValues.TryGetValue(nKey, out config);
		return config;
	}		
	
	public static string GetSql() {//此处可以加入条件，以取出满足条件的数据集合
		// Reordering names here without changing the indices in ReadData makes every later setter
		// read the wrong column.
		return "select id,title,type,discribe,resID,hungPoint,lifetime,speed,holdtime,length,subtype,force,xPostion,yPostion,zPostion,xScale,yScale,zScale,xRotate,yRotate,zRotate,ext,param from Show;";
	}	

	/// <summary>
	/// Not cleared by any method here, so a second ReadData over the same table stops on its first
	/// row.
	/// </summary>
	public static Dictionary<int, Show> m_dicValues = new Dictionary<int, Show>();			

}
