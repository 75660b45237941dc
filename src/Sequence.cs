/*
 * Holds one row of the Sequence table per object and keeps every loaded row in a static dictionary
 * keyed by id. GetSql supplies the select statement. ReadData walks a reader over that result,
 * copies columns 0 to 14 into a new object through its setters, and adds the object to
 * m_dicValues. GetData then looks rows up by id. ReadData reads columns by position in the order
 * GetSql lists them, so the two must change together. The three tparam columns arrive as text and
 * are passed to dbtool with a count of 2.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// 序列帧表 数据类
/// </summary>

public class Sequence
{

	/// <summary>
	/// Key of the row; ReadData stores the object under this same column-0 value.
	/// </summary>
	public int id;
	public string remark;
	public int resId;
	public int type;
	/// <summary>
	/// The Invisible*, HideMainUI, DisableHUDText and SkipType fields are plain ints read from
	/// columns 7 to 14; no code here restricts their range.
	/// </summary>
	public int InvisibleSelf;
	public int InvisibleCNpc;
	public int InvisibleNpcEnemy;
	public int InvisibleNpcDummy;
	public int HideMainUI;
	public int InvisibleEffectLayer;
	public int DisableHUDText;
	public int SkipType;
	/// <summary>
	/// The three tparam arrays start with 2 slots each, but SetTparam0/1/2 replace them with the
	/// array dbtool returns. The getters hand out the array itself, so writing into it changes the
	/// cached row.
	/// </summary>
	public int[] tparam0 = new int[2];
	public string[] tparam1 = new string[2];
	public float[] tparam2 = new float[2];
	public Sequence ()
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

	/// <summary>
	/// Lower-case twin of GetId; both return the same field, and the same holds for every other
	/// Get/get pair below.
	/// </summary>
	public int getId ()
	{
		return id;
	}

	public string GetRemark ()
	{
		return remark;
	}

	public void SetRemark (string value)
	{
		remark = value;
	}

	public string getRemark ()
	{
		return remark;
	}

	public int GetResId ()
	{
		return resId;
	}

	public void SetResId (int value)
	{
		resId = value;
	}

	public int getResId ()
	{
		return resId;
	}

	/// <summary>
	/// Calls of GetType() on an expression typed Sequence bind to this int-returning method, while
	/// calls through an object or base reference still reach System.Object.GetType.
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

	public int[] GetTparam0 ()
	{
		return tparam0;
	}

	/// <summary>
	/// The count 2 passed here matches the length of the initial tparam0 array, as the counts in
	/// SetTparam1 and SetTparam2 do for theirs.
	/// </summary>
	public void SetTparam0 (string value)
	{
		tparam0 = dbtool.GetIntArray (value, 2);
	}
	public int[] getTparam0 ()
	{
		return tparam0;
	}
		
	public string[] GetTparam1 ()
	{
		return tparam1;
	}

	public void SetTparam1 (string value)
	{
		tparam1 = dbtool.GetStringArray (value, 2);
	}
	public string[] getTparam1 ()
	{
		return tparam1;
	}
		
	public float[] GetTparam2 ()
	{
		return tparam2;
	}

	public void SetTparam2 (string value)
	{
		tparam2 = dbtool.GetFloatArray (value, 2);
	}
	public float[] getTparam2 ()
	{
		return tparam2;
	}

	public int GetInvisibleSelf ()
	{
		return InvisibleSelf;
	}

	public void SetInvisibleSelf (int value)
	{
		InvisibleSelf = value;
	}

	public int getInvisibleSelf ()
	{
		return InvisibleSelf;
	}

	public int GetInvisibleCNpc ()
	{
		return InvisibleCNpc;
	}

	public void SetInvisibleCNpc (int value)
	{
		InvisibleCNpc = value;
	}

	public int getInvisibleCNpc ()
	{
		return InvisibleCNpc;
	}

	public int GetInvisibleNpcEnemy ()
	{
		return InvisibleNpcEnemy;
	}

	public void SetInvisibleNpcEnemy (int value)
	{
		InvisibleNpcEnemy = value;
	}

	public int getInvisibleNpcEnemy ()
	{
		return InvisibleNpcEnemy;
	}

	public int GetInvisibleNpcDummy ()
	{
		return InvisibleNpcDummy;
	}

	public void SetInvisibleNpcDummy (int value)
	{
		InvisibleNpcDummy = value;
	}

	public int getInvisibleNpcDummy ()
	{
		return InvisibleNpcDummy;
	}

	public int GetHideMainUI ()
	{
		return HideMainUI;
	}

	public void SetHideMainUI (int value)
	{
		HideMainUI = value;
	}

	public int getHideMainUI ()
	{
		return HideMainUI;
	}

	public int GetInvisibleEffectLayer ()
	{
		return InvisibleEffectLayer;
	}

	public void SetInvisibleEffectLayer (int value)
	{
		InvisibleEffectLayer = value;
	}

	public int getInvisibleEffectLayer ()
	{
		return InvisibleEffectLayer;
	}

	public int GetDisableHUDText ()
	{
		return DisableHUDText;
	}

	public void SetDisableHUDText (int value)
	{
		DisableHUDText = value;
	}

	public int getDisableHUDText ()
	{
		return DisableHUDText;
	}

	public int GetSkipType ()
	{
		return SkipType;
	}

	public void SetSkipType (int value)
	{
		SkipType = value;
	}

	public int getSkipType ()
	{
		return SkipType;
	}

	/// <summary>
	/// Reads every remaining row; with zero rows it returns true and adds nothing. On the first id
	/// already in m_dicValues it returns false at once: earlier rows of this call stay in the
	/// dictionary, the duplicate object is dropped and later rows stay unread. Because the
	/// dictionary is static and not cleared here, a second call over the same table fails on its
	/// first row.
	/// </summary>
	public static bool ReadData (IDataReader pReader)
	{
		while (pReader.Read()) {
			Sequence config = new Sequence();

			// Column indices follow the select list in GetSql: 0 id, 1 remark, 2 resId, 3 type, 4
			// to 6 the tparam texts, and 7 to 14 the flag ints.
			config.SetId(pReader.GetInt32(0));
			config.SetRemark(pReader.GetString(1));
			config.SetResId(pReader.GetInt32(2));
			config.SetType(pReader.GetInt32(3));
			config.SetTparam0(pReader.GetString(4));
			config.SetTparam1(pReader.GetString(5));
			config.SetTparam2(pReader.GetString(6));
			config.SetInvisibleSelf(pReader.GetInt32(7));
			config.SetInvisibleCNpc(pReader.GetInt32(8));
			config.SetInvisibleNpcEnemy(pReader.GetInt32(9));
			config.SetInvisibleNpcDummy(pReader.GetInt32(10));
			config.SetHideMainUI(pReader.GetInt32(11));
			config.SetInvisibleEffectLayer(pReader.GetInt32(12));
			config.SetDisableHUDText(pReader.GetInt32(13));
			config.SetSkipType(pReader.GetInt32(14));


			// Column 0 is read again as the key, so it equals the id just stored.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) {
				return false;
			}

			m_dicValues.Add(nKey, config);
		}
		return true;
	}

	/// <summary>
	/// Returns null for an id that was never loaded, since TryGetValue leaves the out value at its
	/// default.
	/// </summary>
	public static Sequence GetData (int nKey)
	{
		Sequence config;
		m_dicValues.TryGetValue (nKey, out config);
		return config;
	}

	public static string GetSql ()
	{//此处可以加入条件，以取出满足条件的数据集合
		return "select id,remark,resId,type,tparam0,tparam1,tparam2,InvisibleSelf,InvisibleCNpc,InvisibleNpcEnemy,InvisibleNpcDummy,HideMainUI,InvisibleEffectLayer,DisableHUDText,SkipType from Sequence;";
	}

	/// <summary>
	/// Shared by every caller; filled only by ReadData and read by GetData.
	/// </summary>
	public static Dictionary<int, Sequence> m_dicValues = new Dictionary<int, Sequence>();		

}
