/*
 * Loads the rows of the FabaoBase table into one static dictionary keyed by id and serves lookups
 * from it. GetSql supplies the select statement, and a caller runs it and hands the resulting
 * IDataReader to ReadData. ReadData builds one FabaoBase per row through the setters and stores
 * it, and GetData then returns records by key. Scalar columns are copied as read, while columns
 * backing array fields arrive as strings and are turned into int arrays by dbtool.GetIntArray. The
 * capitalised and lower-case getters return the same field.
 */
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Each instance holds one row. The public fields and the Get/Set pairs are two routes to the same
/// values, so a change through either one is seen by the other.
/// </summary>
public class FabaoBase
{
    public int id;
    public string title;
    public string fabaoName;
    public int fabaoQuality;
    public int fabaoLevel;
    public int fabaoSubLvl;
    public int nextFabaoId;
    public int openMission;
    public string fabaoDescribe;
    public int texturePath;
    public string iconName;
    public int modelId;
    public int effectId;
    public int needExp;
    /// <summary>
    /// Array fields start with the length their setter asks dbtool.GetIntArray for: 3 here and 2
    /// for the attr fields. The setter replaces this initial array rather than filling it, so an
    /// initial array stays in place only if its setter is never called.
    /// </summary>
    public int[] itemCondition1 = new int[3];
    public int[] itemCondition2 = new int[3];
    public int addExp;
    public int doubleRate;
    public int[] attr1 = new int[2];
    public int[] attr2_0 = new int[2];
    public int[] attr2_1 = new int[2];
    public int[] attr3 = new int[2];
    public int[] attr4 = new int[2];
    public int[] attr5 = new int[2];
    public int[] attr6 = new int[2];
    public int[] attr7 = new int[2];
    public int[] attr8 = new int[2];

    public FabaoBase()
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
    public string GetFabaoName()
    {
        return fabaoName;
    }
    public void SetFabaoName(string value)
    {
        fabaoName = value;
    }
    public string getFabaoName()
    {
        return fabaoName;
    }
    public int GetFabaoQuality()
    {
        return fabaoQuality;
    }
    public void SetFabaoQuality(int value)
    {
        fabaoQuality = value;
    }
    public int getFabaoQuality()
    {
        return fabaoQuality;
    }
    public int GetFabaoLevel()
    {
        return fabaoLevel;
    }
    public void SetFabaoLevel(int value)
    {
        fabaoLevel = value;
    }
    public int getFabaoLevel()
    {
        return fabaoLevel;
    }
    public int GetFabaoSubLvl()
    {
        return fabaoSubLvl;
    }
    public void SetFabaoSubLvl(int value)
    {
        fabaoSubLvl = value;
    }
    public int getFabaoSubLvl()
    {
        return fabaoSubLvl;
    }
    public int GetNextFabaoId()
    {
        return nextFabaoId;
    }
    public void SetNextFabaoId(int value)
    {
        nextFabaoId = value;
    }
    public int getNextFabaoId()
    {
        return nextFabaoId;
    }
    public int GetOpenMission()
    {
        return openMission;
    }
    public void SetOpenMission(int value)
    {
        openMission = value;
    }
    public int getOpenMission()
    {
        return openMission;
    }
    public string GetFabaoDescribe()
    {
        return fabaoDescribe;
    }
    public void SetFabaoDescribe(string value)
    {
        fabaoDescribe = value;
    }
    public string getFabaoDescribe()
    {
        return fabaoDescribe;
    }
    public int GetTexturePath()
    {
        return texturePath;
    }
    public void SetTexturePath(int value)
    {
        texturePath = value;
    }
    public int getTexturePath()
    {
        return texturePath;
    }
    public string GetIconName()
    {
        return iconName;
    }
    public void SetIconName(string value)
    {
        iconName = value;
    }
    public string getIconName()
    {
        return iconName;
    }
    public int GetModelId()
    {
        return modelId;
    }
    public void SetModelId(int value)
    {
        modelId = value;
    }
    public int getModelId()
    {
        return modelId;
    }
    public int GetEffectId()
    {
        return effectId;
    }
    public void SetEffectId(int value)
    {
        effectId = value;
    }
    public int getEffectId()
    {
        return effectId;
    }
    public int GetNeedExp()
    {
        return needExp;
    }
    public void SetNeedExp(int value)
    {
        needExp = value;
    }
    public int getNeedExp()
    {
        return needExp;
    }
    /// <summary>
    /// Both getter forms hand back the stored array itself, not a copy, so writing into it alters
    /// the cached record that every later GetData caller sees.
    /// </summary>
    public int[] GetItemCondition1()
    {
        return itemCondition1;
    }
    /// <summary>
    /// Takes the raw column text and stores a new array from dbtool.GetIntArray with length
    /// argument 3, matching the field's initial size.
    /// </summary>
    public void SetItemCondition1(string value)
    {
        itemCondition1 = dbtool.GetIntArray(value, 3);
    }
    public int[] getItemCondition1()
    {
        return itemCondition1;
    }
    public int[] GetItemCondition2()
    {
        return itemCondition2;
    }
    public void SetItemCondition2(string value)
    {
        itemCondition2 = dbtool.GetIntArray(value, 3);
    }
    public int[] getItemCondition2()
    {
        return itemCondition2;
    }
    public int GetAddExp()
    {
        return addExp;
    }
    public void SetAddExp(int value)
    {
        addExp = value;
    }
    public int getAddExp()
    {
        return addExp;
    }
    public int GetDoubleRate()
    {
        return doubleRate;
    }
    public void SetDoubleRate(int value)
    {
        doubleRate = value;
    }
    public int getDoubleRate()
    {
        return doubleRate;
    }
    public int[] GetAttr1()
    {
        return attr1;
    }
    /// <summary>
    /// All the attr setters, including the attr2_0 and attr2_1 pair exposed as Attr20 and Attr21,
    /// request 2 values per column.
    /// </summary>
    public void SetAttr1(string value)
    {
        attr1 = dbtool.GetIntArray(value, 2);
    }
    public int[] getAttr1()
    {
        return attr1;
    }
    public int[] GetAttr20()
    {
        return attr2_0;
    }
    public void SetAttr20(string value)
    {
        attr2_0 = dbtool.GetIntArray(value, 2);
    }
    public int[] getAttr20()
    {
        return attr2_0;
    }
    public int[] GetAttr21()
    {
        return attr2_1;
    }
    public void SetAttr21(string value)
    {
        attr2_1 = dbtool.GetIntArray(value, 2);
    }
    public int[] getAttr21()
    {
        return attr2_1;
    }
    public int[] GetAttr3()
    {
        return attr3;
    }
    public void SetAttr3(string value)
    {
        attr3 = dbtool.GetIntArray(value, 2);
    }
    public int[] getAttr3()
    {
        return attr3;
    }
    public int[] GetAttr4()
    {
        return attr4;
    }
    public void SetAttr4(string value)
    {
        attr4 = dbtool.GetIntArray(value, 2);
    }
    public int[] getAttr4()
    {
        return attr4;
    }
    public int[] GetAttr5()
    {
        return attr5;
    }
    public void SetAttr5(string value)
    {
        attr5 = dbtool.GetIntArray(value, 2);
    }
    public int[] getAttr5()
    {
        return attr5;
    }
    public int[] GetAttr6()
    {
        return attr6;
    }
    public void SetAttr6(string value)
    {
        attr6 = dbtool.GetIntArray(value, 2);
    }
    public int[] getAttr6()
    {
        return attr6;
    }
    public int[] GetAttr7()
    {
        return attr7;
    }
    public void SetAttr7(string value)
    {
        attr7 = dbtool.GetIntArray(value, 2);
    }
    public int[] getAttr7()
    {
        return attr7;
    }
    public int[] GetAttr8()
    {
        return attr8;
    }
    public void SetAttr8(string value)
    {
        attr8 = dbtool.GetIntArray(value, 2);
    }
    public int[] getAttr8()
    {
        return attr8;
    }

	/// <summary>
	/// This dictionary is static and shared by every caller. Nothing in this class clears it, so
	/// entries stay for the life of the process, and a second ReadData over the same rows stops at
	/// the first id it already holds.
	/// </summary>
	public static Dictionary<int, FabaoBase> m_dicValues = new Dictionary<int, FabaoBase>();
	/// <summary>
	/// Consumes the reader to its end, reading columns by ordinal, so the order here must match the
	/// select list in GetSql: 0 is id, 14 and 15 are the item conditions, and 18 to 26 are the nine
	/// attr columns.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while(pReader.Read())
		{
			FabaoBase t = new FabaoBase();
			t.SetId(pReader.GetInt32(0));
			t.SetTitle(pReader.GetString(1));
			t.SetFabaoName(pReader.GetString(2));
			t.SetFabaoQuality(pReader.GetInt32(3));
			t.SetFabaoLevel(pReader.GetInt32(4));
			t.SetFabaoSubLvl(pReader.GetInt32(5));
			t.SetNextFabaoId(pReader.GetInt32(6));
			t.SetOpenMission(pReader.GetInt32(7));
			t.SetFabaoDescribe(pReader.GetString(8));
			t.SetTexturePath(pReader.GetInt32(9));
			t.SetIconName(pReader.GetString(10));
			t.SetModelId(pReader.GetInt32(11));
			t.SetEffectId(pReader.GetInt32(12));
			t.SetNeedExp(pReader.GetInt32(13));
			t.SetItemCondition1(pReader.GetString(14));
			t.SetItemCondition2(pReader.GetString(15));
			t.SetAddExp(pReader.GetInt32(16));
			t.SetDoubleRate(pReader.GetInt32(17));
			t.SetAttr1(pReader.GetString(18));
			t.SetAttr20(pReader.GetString(19));
			t.SetAttr21(pReader.GetString(20));
			t.SetAttr3(pReader.GetString(21));
			t.SetAttr4(pReader.GetString(22));
			t.SetAttr5(pReader.GetString(23));
			t.SetAttr6(pReader.GetString(24));
			t.SetAttr7(pReader.GetString(25));
			t.SetAttr8(pReader.GetString(26));
			// The key is read again from column 0, so it always equals the id just stored on the
			// record.
			int nKey = pReader.GetInt32(0);
			// A repeated id aborts the load at once. With ids 1, 2, 1, the first two rows are
			// stored, the third record is dropped, false is returned, and any rows after it stay
			// unread in the reader.
			if(m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, t);
		}
		// Reached only when every row was added without a duplicate key, which includes the case
		// of an empty result.
		return true;
	}
	public static FabaoBase GetData(int nKey)
	{
		FabaoBase value;
		// TryGetValue leaves value as null when the key is absent, so an unknown id yields null
		// rather than an exception.
		m_dicValues.TryGetValue(nKey, out value);
		return value;
	}
	/// <summary>
	/// Lists all 27 columns in the order ReadData reads them, so adding or moving a column needs
	/// the matching change to the ordinals there.
	/// </summary>
	public static string GetSql()
	{
		return "select id,title,fabaoName,fabaoQuality,fabaoLevel,fabaoSubLvl,nextFabaoId,openMission,fabaoDescribe,texturePath,iconName,modelId,effectId,needExp,itemCondition1,itemCondition2,addExp,doubleRate,attr1,attr2_0,attr2_1,attr3,attr4,attr5,attr6,attr7,attr8 from FabaoBase;";
	}
}
