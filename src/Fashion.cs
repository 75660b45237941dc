/*
 * Loads the rows of the Fashion table into memory and serves them by id. GetSql gives the query,
 * and ReadData walks the reader's rows in that column order. For each row it builds a Fashion
 * through its setters, which parse the text columns with dbtool, and adds it to the static
 * m_dicValues keyed by id. GetData looks rows up there later. Every column has a Get, a get and a
 * Set method; the two getters return the same field.
 */
using System.Collections.Generic;
using System.Data;

/// <summary>
/// One row of the Fashion table. Most columns are text that the setters turn into fixed-size
/// arrays; the sizes below are the ones passed to dbtool, not limits checked here.
/// </summary>
public class Fashion
{
    /// <summary>
    /// Holds the row's key. ReadData reads column 0 a second time for the dictionary key, so it
    /// always equals this value.
    /// </summary>
    public int id;
    public string title;
    public int fashionType;
    public string name;
    public int quality;
    public int minLevel;
    public string fashionDesc;
    public string icon;
    /// <summary>
    /// Four slots each for the two model arrays, textureId and uiBundleId, matching the count given
    /// in their setters.
    /// </summary>
    public int[] maleModelId = new int[4];
    public int[] femaleModelId = new int[4];
    public int[] textureId = new int[4];
    public int[] uiBundleId = new int[4];
    /// <summary>
    /// Only float array in these tables; six values, parsed by dbtool.GetFloatArray.
    /// </summary>
    public float[] uiPosition = new float[6];
    /// <summary>
    /// Two ints from column 13, parsed with count 2.
    /// </summary>
    public int[] cost = new int[2];
    /// <summary>
    /// The eight attr arrays take three ints each, the size used in every matching setter.
    /// </summary>
    public int[] jiankeAttr1 = new int[3];
    public int[] gongshouAttr1 = new int[3];
    public int[] qiangkeAttr1 = new int[3];
    public int[] fashiAttr1 = new int[3];
    public int[] jiankeAttr2 = new int[3];
    public int[] gongshouAttr2 = new int[3];
    public int[] qiangkeAttr2 = new int[3];
    public int[] fashiAttr2 = new int[3];

    /// <summary>
    /// Fields keep their defaults, including the preallocated arrays, until a setter runs; ReadData
    /// calls every setter.
    /// </summary>
    public Fashion()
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
    public int GetFashionType()
    {
        return fashionType;
    }
    public void SetFashionType(int value)
    {
        fashionType = value;
    }
    public int getFashionType()
    {
        return fashionType;
    }
    public string GetName()
    {
        return name;
    }
    public void SetName(string value)
    {
        name = value;
    }
    public string getName()
    {
        return name;
    }
    public int GetQuality()
    {
        return quality;
    }
    public void SetQuality(int value)
    {
        quality = value;
    }
    public int getQuality()
    {
        return quality;
    }
    public int GetMinLevel()
    {
        return minLevel;
    }
    public void SetMinLevel(int value)
    {
        minLevel = value;
    }
    public int getMinLevel()
    {
        return minLevel;
    }
    public string GetFashionDesc()
    {
        return fashionDesc;
    }
    public void SetFashionDesc(string value)
    {
        fashionDesc = value;
    }
    public string getFashionDesc()
    {
        return fashionDesc;
    }
    public string GetIcon()
    {
        return icon;
    }
    public void SetIcon(string value)
    {
        icon = value;
    }
    public string getIcon()
    {
        return icon;
    }
    /// <summary>
    /// Returns the stored array itself, not a copy, so a caller that changes its elements changes
    /// the row held in m_dicValues. The same holds for each array getter here.
    /// </summary>
    public int[] GetMaleModelId()
    {
        return maleModelId;
    }
    /// <summary>
    /// Replaces the field with the array dbtool returns rather than filling the preallocated one.
    /// The length is whatever GetIntArray produces for count 4.
    /// </summary>
    public void SetMaleModelId(string value)
    {
        maleModelId = dbtool.GetIntArray(value, 4);
    }
    public int[] getMaleModelId()
    {
        return maleModelId;
    }
    public int[] GetFemaleModelId()
    {
        return femaleModelId;
    }
    public void SetFemaleModelId(string value)
    {
        femaleModelId = dbtool.GetIntArray(value, 4);
    }
    public int[] getFemaleModelId()
    {
        return femaleModelId;
    }
    public int[] GetTextureId()
    {
        return textureId;
    }
    public void SetTextureId(string value)
    {
        textureId = dbtool.GetIntArray(value, 4);
    }
    public int[] getTextureId()
    {
        return textureId;
    }
    public int[] GetUiBundleId()
    {
        return uiBundleId;
    }
    public void SetUiBundleId(string value)
    {
        uiBundleId = dbtool.GetIntArray(value, 4);
    }
    public int[] getUiBundleId()
    {
        return uiBundleId;
    }
    public float[] GetUiPosition()
    {
        return uiPosition;
    }
    /// <summary>
    /// Float parsing goes through dbtool.GetFloatArray, so number formatting in the stored text
    /// follows that helper's rules.
    /// </summary>
    public void SetUiPosition(string value)
    {
        uiPosition = dbtool.GetFloatArray(value, 6);
    }
    public float[] getUiPosition()
    {
        return uiPosition;
    }
    public int[] GetCost()
    {
        return cost;
    }
    /// <summary>
    /// The count given to dbtool here is 2, matching the size the field is created with.
    /// </summary>
    public void SetCost(string value)
    {
        cost = dbtool.GetIntArray(value, 2);
    }
    public int[] getCost()
    {
        return cost;
    }
    public int[] GetJiankeAttr1()
    {
        return jiankeAttr1;
    }
    public void SetJiankeAttr1(string value)
    {
        jiankeAttr1 = dbtool.GetIntArray(value, 3);
    }
    public int[] getJiankeAttr1()
    {
        return jiankeAttr1;
    }
    public int[] GetGongshouAttr1()
    {
        return gongshouAttr1;
    }
    public void SetGongshouAttr1(string value)
    {
        gongshouAttr1 = dbtool.GetIntArray(value, 3);
    }
    public int[] getGongshouAttr1()
    {
        return gongshouAttr1;
    }
    public int[] GetQiangkeAttr1()
    {
        return qiangkeAttr1;
    }
    public void SetQiangkeAttr1(string value)
    {
        qiangkeAttr1 = dbtool.GetIntArray(value, 3);
    }
    public int[] getQiangkeAttr1()
    {
        return qiangkeAttr1;
    }
    public int[] GetFashiAttr1()
    {
        return fashiAttr1;
    }
    public void SetFashiAttr1(string value)
    {
        fashiAttr1 = dbtool.GetIntArray(value, 3);
    }
    public int[] getFashiAttr1()
    {
        return fashiAttr1;
    }
    public int[] GetJiankeAttr2()
    {
        return jiankeAttr2;
    }
    public void SetJiankeAttr2(string value)
    {
        jiankeAttr2 = dbtool.GetIntArray(value, 3);
    }
    public int[] getJiankeAttr2()
    {
        return jiankeAttr2;
    }
    public int[] GetGongshouAttr2()
    {
        return gongshouAttr2;
    }
    public void SetGongshouAttr2(string value)
    {
        gongshouAttr2 = dbtool.GetIntArray(value, 3);
    }
    public int[] getGongshouAttr2()
    {
        return gongshouAttr2;
    }
    public int[] GetQiangkeAttr2()
    {
        return qiangkeAttr2;
    }
    public void SetQiangkeAttr2(string value)
    {
        qiangkeAttr2 = dbtool.GetIntArray(value, 3);
    }
    public int[] getQiangkeAttr2()
    {
        return qiangkeAttr2;
    }
    public int[] GetFashiAttr2()
    {
        return fashiAttr2;
    }
    public void SetFashiAttr2(string value)
    {
        fashiAttr2 = dbtool.GetIntArray(value, 3);
    }
    public int[] getFashiAttr2()
    {
        return fashiAttr2;
    }

	/// <summary>
	/// Shared by all instances and static across calls. Nothing in this class clears it, so calling
	/// ReadData again with rows already loaded fails on the first of them.
	/// </summary>
	public static Dictionary<int, Fashion> m_dicValues = new Dictionary<int, Fashion>();
	/// <summary>
	/// Reads 22 columns, indexes 0 to 21, in GetSql order. A repeated id returns false with earlier
	/// rows kept.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		// Each Read advances to the next row; when it returns false the loop ends. An empty reader
		// leaves the dictionary unchanged and returns true.
		while(pReader.Read())
		{
			// A new instance is built and fully parsed before its id is checked, so a duplicate
			// row is parsed and then discarded.
			Fashion t = new Fashion();
			t.SetId(pReader.GetInt32(0));
			t.SetTitle(pReader.GetString(1));
			t.SetFashionType(pReader.GetInt32(2));
			t.SetName(pReader.GetString(3));
			t.SetQuality(pReader.GetInt32(4));
			t.SetMinLevel(pReader.GetInt32(5));
			t.SetFashionDesc(pReader.GetString(6));
			t.SetIcon(pReader.GetString(7));
			t.SetMaleModelId(pReader.GetString(8));
			t.SetFemaleModelId(pReader.GetString(9));
			t.SetTextureId(pReader.GetString(10));
			t.SetUiBundleId(pReader.GetString(11));
			// Column 12 is the float column; the other text columns from 8 to 21 are parsed as
			// ints.
			t.SetUiPosition(pReader.GetString(12));
			t.SetCost(pReader.GetString(13));
			t.SetJiankeAttr1(pReader.GetString(14));
			t.SetGongshouAttr1(pReader.GetString(15));
			t.SetQiangkeAttr1(pReader.GetString(16));
			t.SetFashiAttr1(pReader.GetString(17));
			t.SetJiankeAttr2(pReader.GetString(18));
			t.SetGongshouAttr2(pReader.GetString(19));
			t.SetQiangkeAttr2(pReader.GetString(20));
			t.SetFashiAttr2(pReader.GetString(21));
			// The key is read straight from the reader, not from t.id, though both come from
			// column 0.
			int nKey = pReader.GetInt32(0);
			// Returning here stops at the first repeated id. Rows after it are left unread, and
			// rows added before it stay in the dictionary.
			if(m_dicValues.ContainsKey(nKey))
				return false;
			// Add runs only after the ContainsKey check, so it cannot throw for a repeated key
			// inside this loop.
			m_dicValues.Add(nKey, t);
		}
		return true;
	}
	/// <summary>
	/// Null when no row has this id.
	/// </summary>
	public static Fashion GetData(int nKey)
	{
		Fashion value;
		// The return value of TryGetValue is ignored; on a miss value holds the default for a
		// class, which is null.
		m_dicValues.TryGetValue(nKey, out value);
		return value;
	}
	/// <summary>
	/// No filter or ordering clause, so ReadData receives every row of the table in whatever order
	/// the database returns them.
	/// </summary>
	public static string GetSql()
	{
		// Changing this column order requires moving the matching GetString/GetInt32 indexes in
		// ReadData.
		return "select id,title,fashionType,name,quality,minLevel,fashionDesc,icon,maleModelId,femaleModelId,textureId,uiBundleId,uiPosition,cost,jiankeAttr1,gongshouAttr1,qiangkeAttr1,fashiAttr1,jiankeAttr2,gongshouAttr2,qiangkeAttr2,fashiAttr2 from Fashion;";
	}
}
