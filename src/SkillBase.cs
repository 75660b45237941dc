/*
 * Loads the SkillBase table into a static dictionary of SkillBase objects keyed by id and serves
 * lookups from it. GetSql supplies a select of sixty columns. ReadData walks the resulting reader
 * and fills one object per row through its setters, and GetData returns the cached row for an id.
 * Each column ordinal in ReadData is tied to that name's position in the select list, so inserting
 * or reordering a column shifts every ordinal after it. Most fields are plain ints or strings.
 * skillLevel, the five buff columns and the twenty effect columns are stored as text and parsed by
 * dbtool.GetIntArray with expected lengths of two, three and five.
 */
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

using UnityEngine;

public class SkillBase
{
	/// <summary>
	/// id is set from column 0, and ReadData reads column 0 again as the dictionary key, so the two
	/// match for every cached row.
	/// </summary>
	public int id;
	public int motionId;
	public int logicId;
	public string fontname;
	public string skillName;
	public string detailInfo;
	public int idx;
	public string description;
	public int aniID;
	public int careerId;
	public int skillType;
	public int skillSubType;
	public int skillClassify;
	/// <summary>
	/// fix_slot keeps the underscore spelling used in the select list, while its accessors are
	/// named GetFixSlot, SetFixSlot and getFixSlot.
	/// </summary>
	public int fix_slot;
	/// <summary>
	/// Held as an int read with GetInt32, not as a bool; nothing here maps it to true or false.
	/// </summary>
	public int isDragAble;
	public string icon;
	public int target;
	public int castDistance;
	public int MPcost;
	public int rageCost;
	public int CD;
	public int combatPower;
	public int level;
	/// <summary>
	/// Filled from text column 23 with an expected length of two; this initial array is replaced
	/// once SetSkillLevel runs.
	/// </summary>
	public int[] skillLevel = new int[2];
	public int preSkill;
	public int aftSkill;
	public int costMoney;
	public int moneyCount;
	public int costSpirit;
	public int spiritCount;
	public int costItem;
	public int itemCount;
	public int itemPrice;
	/// <summary>
	/// buff1 to buff5 are filled from ordinals 33 to 37, so buffN sits at 32 + N, and each passes 3
	/// as its expected length.
	/// </summary>
	public int[] buff1 = new int[3];
	public int[] buff2 = new int[3];
	public int[] buff3 = new int[3];
	public int[] buff4 = new int[3];
	public int[] buff5 = new int[3];
	/// <summary>
	/// effect1 to effect20 are filled from ordinals 38 to 57, so effectN sits at 37 + N (for
	/// example, effect20 at 57), and each passes 5 as its expected length.
	/// </summary>
	public int[] effect1 = new int[5];
	public int[] effect2 = new int[5];
	public int[] effect3 = new int[5];
	public int[] effect4 = new int[5];
	public int[] effect5 = new int[5];
	public int[] effect6 = new int[5];
	public int[] effect7 = new int[5];
	public int[] effect8 = new int[5];
	public int[] effect9 = new int[5];
	public int[] effect10 = new int[5];
	public int[] effect11 = new int[5];
	public int[] effect12 = new int[5];
	public int[] effect13 = new int[5];
	public int[] effect14 = new int[5];
	public int[] effect15 = new int[5];
	public int[] effect16 = new int[5];
	public int[] effect17 = new int[5];
	public int[] effect18 = new int[5];
	public int[] effect19 = new int[5];
	public int[] effect20 = new int[5];
	/// <summary>
	/// pileId and rageInc are the last two columns, ordinals 58 and 59, read after all twenty
	/// effects.
	/// </summary>
	public int pileId;
	public int rageInc;

	public SkillBase()
	{
	}

	/// <summary>
	/// Every field has a Get and a lower-case get accessor that return the same value, plus one Set
	/// that ReadData calls.
	/// </summary>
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

	public int GetMotionId()
	{
		return motionId;
	}

	public void SetMotionId(int value)
	{
		motionId = value;
	}
	public int getMotionId()
	{
		return motionId;
	}

	public int GetLogicId()
	{
		return logicId;
	}

	public void SetLogicId(int value)
	{
		logicId = value;
	}
	public int getLogicId()
	{
		return logicId;
	}

	public string GetFontname()
	{
		return fontname;
	}

	public void SetFontname(string value)
	{
		fontname = value;
	}
	public string getFontname()
	{
		return fontname;
	}

	public string GetSkillName()
	{
		return skillName;
	}

	public void SetSkillName(string value)
	{
		skillName = value;
	}
	public string getSkillName()
	{
		return skillName;
	}

	public string GetDetailInfo()
	{
		return detailInfo;
	}

	public void SetDetailInfo(string value)
	{
		detailInfo = value;
	}
	public string getDetailInfo()
	{
		return detailInfo;
	}

	public int GetIdx()
	{
		return idx;
	}

	public void SetIdx(int value)
	{
		idx = value;
	}
	public int getIdx()
	{
		return idx;
	}

	public string GetDescription()
	{
		return description;
	}

	public void SetDescription(string value)
	{
		description = value;
	}
	public string getDescription()
	{
		return description;
	}

	public int GetAniID()
	{
		return aniID;
	}

	public void SetAniID(int value)
	{
		aniID = value;
	}
	public int getAniID()
	{
		return aniID;
	}

	public int GetCareerId()
	{
		return careerId;
	}

	public void SetCareerId(int value)
	{
		careerId = value;
	}
	public int getCareerId()
	{
		return careerId;
	}

	public int GetSkillType()
	{
		return skillType;
	}

	public void SetSkillType(int value)
	{
		skillType = value;
	}
	public int getSkillType()
	{
		return skillType;
	}

	public int GetSkillSubType()
	{
		return skillSubType;
	}

	public void SetSkillSubType(int value)
	{
		skillSubType = value;
	}
	public int getSkillSubType()
	{
		return skillSubType;
	}

	public int GetSkillClassify()
	{
		return skillClassify;
	}

	public void SetSkillClassify(int value)
	{
		skillClassify = value;
	}
	public int getSkillClassify()
	{
		return skillClassify;
	}

	/// <summary>
	/// The accessor names drop the underscore of fix_slot, so a search for the column name finds
	/// the field and the SQL but not these methods.
	/// </summary>
	public int GetFixSlot()
	{
		return fix_slot;
	}

	public void SetFixSlot(int value)
	{
		fix_slot = value;
	}
	public int getFixSlot()
	{
		return fix_slot;
	}

	public int GetIsDragAble()
	{
		return isDragAble;
	}

	public void SetIsDragAble(int value)
	{
		isDragAble = value;
	}
	public int getIsDragAble()
	{
		return isDragAble;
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

	public int GetTarget()
	{
		return target;
	}

	public void SetTarget(int value)
	{
		target = value;
	}
	public int getTarget()
	{
		return target;
	}

	public int GetCastDistance()
	{
		return castDistance;
	}

	public void SetCastDistance(int value)
	{
		castDistance = value;
	}
	public int getCastDistance()
	{
		return castDistance;
	}

	public int GetMPcost()
	{
		return MPcost;
	}

	public void SetMPcost(int value)
	{
		MPcost = value;
	}
	public int getMPcost()
	{
		return MPcost;
	}

	public int GetRageCost()
	{
		return rageCost;
	}

	public void SetRageCost(int value)
	{
		rageCost = value;
	}
	public int getRageCost()
	{
		return rageCost;
	}

	public int GetCD()
	{
		return CD;
	}

	public void SetCD(int value)
	{
		CD = value;
	}
	public int getCD()
	{
		return CD;
	}

	public int GetCombatPower()
	{
		return combatPower;
	}

	public void SetCombatPower(int value)
	{
		combatPower = value;
	}
	public int getCombatPower()
	{
		return combatPower;
	}

	public int GetLevel()
	{
		return level;
	}

	public void SetLevel(int value)
	{
		level = value;
	}
	public int getLevel()
	{
		return level;
	}

	/// <summary>
	/// Returns the live array, not a copy; writing into it changes the row cached in m_dicValues
	/// for every later GetData caller.
	/// </summary>
	public int[] GetSkillLevel()
	{
		return skillLevel;
	}

	/// <summary>
	/// Unlike the int setters, this takes the raw column text and replaces the array reference with
	/// the one dbtool.GetIntArray builds for two values, so arrays fetched before the call keep
	/// their old contents.
	/// </summary>
	public void SetSkillLevel(string value)
	{
		skillLevel = dbtool.GetIntArray (value, 2);
	}
	public int[] getSkillLevel()
	{
		return skillLevel;
	}

	public int GetPreSkill()
	{
		return preSkill;
	}

	public void SetPreSkill(int value)
	{
		preSkill = value;
	}
	public int getPreSkill()
	{
		return preSkill;
	}

	public int GetAftSkill()
	{
		return aftSkill;
	}

	public void SetAftSkill(int value)
	{
		aftSkill = value;
	}
	public int getAftSkill()
	{
		return aftSkill;
	}

	public int GetCostMoney()
	{
		return costMoney;
	}

	public void SetCostMoney(int value)
	{
		costMoney = value;
	}
	public int getCostMoney()
	{
		return costMoney;
	}

	public int GetMoneyCount()
	{
		return moneyCount;
	}

	public void SetMoneyCount(int value)
	{
		moneyCount = value;
	}
	public int getMoneyCount()
	{
		return moneyCount;
	}

	public int GetCostSpirit()
	{
		return costSpirit;
	}

	public void SetCostSpirit(int value)
	{
		costSpirit = value;
	}
	public int getCostSpirit()
	{
		return costSpirit;
	}

	public int GetSpiritCount()
	{
		return spiritCount;
	}

	public void SetSpiritCount(int value)
	{
		spiritCount = value;
	}
	public int getSpiritCount()
	{
		return spiritCount;
	}

	public int GetCostItem()
	{
		return costItem;
	}

	public void SetCostItem(int value)
	{
		costItem = value;
	}
	public int getCostItem()
	{
		return costItem;
	}

	public int GetItemCount()
	{
		return itemCount;
	}

	public void SetItemCount(int value)
	{
		itemCount = value;
	}
	public int getItemCount()
	{
		return itemCount;
	}

	public int GetItemPrice()
	{
		return itemPrice;
	}

	public void SetItemPrice(int value)
	{
		itemPrice = value;
	}
	public int getItemPrice()
	{
		return itemPrice;
	}

	public int[] GetBuff1()
	{
		return buff1;
	}

	/// <summary>
	/// Each buff setter passes an expected length of 3, and the three-element array from the field
	/// declaration is discarded.
	/// </summary>
	public void SetBuff1(string value)
	{
		buff1 = dbtool.GetIntArray (value, 3);
	}
	public int[] getBuff1()
	{
		return buff1;
	}

	public int[] GetBuff2()
	{
		return buff2;
	}

	public void SetBuff2(string value)
	{
		buff2 = dbtool.GetIntArray (value, 3);
	}
	public int[] getBuff2()
	{
		return buff2;
	}

	public int[] GetBuff3()
	{
		return buff3;
	}

	public void SetBuff3(string value)
	{
		buff3 = dbtool.GetIntArray (value, 3);
	}
	public int[] getBuff3()
	{
		return buff3;
	}

	public int[] GetBuff4()
	{
		return buff4;
	}

	public void SetBuff4(string value)
	{
		buff4 = dbtool.GetIntArray (value, 3);
	}
	public int[] getBuff4()
	{
		return buff4;
	}

	public int[] GetBuff5()
	{
		return buff5;
	}

	public void SetBuff5(string value)
	{
		buff5 = dbtool.GetIntArray (value, 3);
	}
	public int[] getBuff5()
	{
		return buff5;
	}

	public int[] GetEffect1()
	{
		return effect1;
	}

	/// <summary>
	/// Each effect setter passes an expected length of 5, the same size as the field declarations.
	/// </summary>
	public void SetEffect1(string value)
	{
		effect1 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect1()
	{
		return effect1;
	}

	public int[] GetEffect2()
	{
		return effect2;
	}

	public void SetEffect2(string value)
	{
		effect2 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect2()
	{
		return effect2;
	}

	public int[] GetEffect3()
	{
		return effect3;
	}

	public void SetEffect3(string value)
	{
		effect3 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect3()
	{
		return effect3;
	}

	public int[] GetEffect4()
	{
		return effect4;
	}

	public void SetEffect4(string value)
	{
		effect4 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect4()
	{
		return effect4;
	}

	public int[] GetEffect5()
	{
		return effect5;
	}

	public void SetEffect5(string value)
	{
		effect5 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect5()
	{
		return effect5;
	}

	public int[] GetEffect6()
	{
		return effect6;
	}

	public void SetEffect6(string value)
	{
		effect6 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect6()
	{
		return effect6;
	}

	public int[] GetEffect7()
	{
		return effect7;
	}

	public void SetEffect7(string value)
	{
		effect7 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect7()
	{
		return effect7;
	}

	public int[] GetEffect8()
	{
		return effect8;
	}

	public void SetEffect8(string value)
	{
		effect8 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect8()
	{
		return effect8;
	}

	public int[] GetEffect9()
	{
		return effect9;
	}

	public void SetEffect9(string value)
	{
		effect9 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect9()
	{
		return effect9;
	}

	public int[] GetEffect10()
	{
		return effect10;
	}

	public void SetEffect10(string value)
	{
		effect10 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect10()
	{
		return effect10;
	}

	public int[] GetEffect11()
	{
		return effect11;
	}

	public void SetEffect11(string value)
	{
		effect11 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect11()
	{
		return effect11;
	}

	public int[] GetEffect12()
	{
		return effect12;
	}

	public void SetEffect12(string value)
	{
		effect12 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect12()
	{
		return effect12;
	}

	public int[] GetEffect13()
	{
		return effect13;
	}

	public void SetEffect13(string value)
	{
		effect13 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect13()
	{
		return effect13;
	}

	public int[] GetEffect14()
	{
		return effect14;
	}

	public void SetEffect14(string value)
	{
		effect14 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect14()
	{
		return effect14;
	}

	public int[] GetEffect15()
	{
		return effect15;
	}

	public void SetEffect15(string value)
	{
		effect15 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect15()
	{
		return effect15;
	}

	public int[] GetEffect16()
	{
		return effect16;
	}

	public void SetEffect16(string value)
	{
		effect16 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect16()
	{
		return effect16;
	}

	public int[] GetEffect17()
	{
		return effect17;
	}

	public void SetEffect17(string value)
	{
		effect17 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect17()
	{
		return effect17;
	}

	public int[] GetEffect18()
	{
		return effect18;
	}

	public void SetEffect18(string value)
	{
		effect18 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect18()
	{
		return effect18;
	}

	public int[] GetEffect19()
	{
		return effect19;
	}

	public void SetEffect19(string value)
	{
		effect19 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect19()
	{
		return effect19;
	}

	public int[] GetEffect20()
	{
		return effect20;
	}

	/// <summary>
	/// Last of the effect setters; ReadData feeds effect20 from ordinal 57.
	/// </summary>
	public void SetEffect20(string value)
	{
		effect20 = dbtool.GetIntArray (value, 5);
	}
	public int[] getEffect20()
	{
		return effect20;
	}

	public int GetPileId()
	{
		return pileId;
	}

	public void SetPileId(int value)
	{
		pileId = value;
	}
	public int getPileId()
	{
		return pileId;
	}

	public int GetRageInc()
	{
		return rageInc;
	}

	public void SetRageInc(int value)
	{
		rageInc = value;
	}
	public int getRageInc()
	{
		return rageInc;
	}


	/// <summary>
	/// Reads every remaining row and returns true, but stops with false at the first id already in
	/// m_dicValues. Rows stored before that point remain, and later rows are not read. The
	/// dictionary is not cleared first, so calling this again over the same table returns false at
	/// its first row.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			// The setters run in ordinal order from 0 to 59. GetInt32 is used for int fields and
			// GetString for text and array columns, so each column's type and its reader call must
			// agree.
			SkillBase data = new SkillBase();
			data.SetId(pReader.GetInt32(0));
			data.SetMotionId(pReader.GetInt32(1));
			data.SetLogicId(pReader.GetInt32(2));
			data.SetFontname(pReader.GetString(3));
			data.SetSkillName(pReader.GetString(4));
			data.SetDetailInfo(pReader.GetString(5));
			data.SetIdx(pReader.GetInt32(6));
			data.SetDescription(pReader.GetString(7));
			data.SetAniID(pReader.GetInt32(8));
			data.SetCareerId(pReader.GetInt32(9));
			data.SetSkillType(pReader.GetInt32(10));
			data.SetSkillSubType(pReader.GetInt32(11));
			data.SetSkillClassify(pReader.GetInt32(12));
			data.SetFixSlot(pReader.GetInt32(13));
			data.SetIsDragAble(pReader.GetInt32(14));
			data.SetIcon(pReader.GetString(15));
			data.SetTarget(pReader.GetInt32(16));
			data.SetCastDistance(pReader.GetInt32(17));
			data.SetMPcost(pReader.GetInt32(18));
			data.SetRageCost(pReader.GetInt32(19));
			data.SetCD(pReader.GetInt32(20));
			data.SetCombatPower(pReader.GetInt32(21));
			data.SetLevel(pReader.GetInt32(22));
			// Ordinal 23 is read as text, not as an int, because skillLevel is parsed into an
			// array.
			data.SetSkillLevel(pReader.GetString(23));
			data.SetPreSkill(pReader.GetInt32(24));
			data.SetAftSkill(pReader.GetInt32(25));
			data.SetCostMoney(pReader.GetInt32(26));
			data.SetMoneyCount(pReader.GetInt32(27));
			data.SetCostSpirit(pReader.GetInt32(28));
			data.SetSpiritCount(pReader.GetInt32(29));
			data.SetCostItem(pReader.GetInt32(30));
			data.SetItemCount(pReader.GetInt32(31));
			data.SetItemPrice(pReader.GetInt32(32));
			// Ordinals 33 to 37 feed buff1 to buff5; for example, buff3 comes from 32 + 3 = 35.
			data.SetBuff1(pReader.GetString(33));
			data.SetBuff2(pReader.GetString(34));
			data.SetBuff3(pReader.GetString(35));
			data.SetBuff4(pReader.GetString(36));
			data.SetBuff5(pReader.GetString(37));
			// effectN comes from ordinal 37 + N: effect1 from 38, effect10 from 47, effect20 from
			// 57.
			data.SetEffect1(pReader.GetString(38));
			data.SetEffect2(pReader.GetString(39));
			data.SetEffect3(pReader.GetString(40));
			data.SetEffect4(pReader.GetString(41));
			data.SetEffect5(pReader.GetString(42));
			data.SetEffect6(pReader.GetString(43));
			data.SetEffect7(pReader.GetString(44));
			data.SetEffect8(pReader.GetString(45));
			data.SetEffect9(pReader.GetString(46));
			data.SetEffect10(pReader.GetString(47));
			data.SetEffect11(pReader.GetString(48));
			data.SetEffect12(pReader.GetString(49));
			data.SetEffect13(pReader.GetString(50));
			data.SetEffect14(pReader.GetString(51));
			data.SetEffect15(pReader.GetString(52));
			data.SetEffect16(pReader.GetString(53));
			data.SetEffect17(pReader.GetString(54));
			data.SetEffect18(pReader.GetString(55));
			data.SetEffect19(pReader.GetString(56));
			data.SetEffect20(pReader.GetString(57));
			data.SetPileId(pReader.GetInt32(58));
			data.SetRageInc(pReader.GetInt32(59));
			// The key is read from ordinal 0 again rather than taken from data; it is the same
			// value that SetId stored.
			int key = pReader.GetInt32(0);
			// Checking ContainsKey before Add avoids the ArgumentException that Dictionary.Add
			// throws on a duplicate key; the method reports the duplicate through its return value
			// instead.
			if (m_dicValues.ContainsKey(key))
			{
				return false;
			}
			else
				m_dicValues.Add(key, data);
		}
		return true;
	}
	
	/// <summary>
	/// TryGetValue sets data to null when nKey is absent, so an unknown skill id yields null, as
	/// does any row that ReadData never reached.
	/// </summary>
	public static SkillBase GetData(int nKey)
	{
		SkillBase data;
		m_dicValues.TryGetValue(nKey, out data);
		return data;
	}
	
	public static string GetSql()
	{
		// The select list order is the contract with ReadData: position k here is ordinal k there,
		// counted from 0, so id is 0 and rageInc is 59. string.Format gets no arguments, so the
		// text comes back as written as long as it holds no braces.
		string strSql = string.Format("select id,motionId,logicId,fontname,skillName,detailInfo,idx,description,aniID,careerId,skillType,skillSubType,skillClassify,fix_slot,isDragAble,icon,target,castDistance,MPcost,rageCost,CD,combatPower,level,skillLevel,preSkill,aftSkill,costMoney,moneyCount,costSpirit,spiritCount,costItem,itemCount,itemPrice,buff1,buff2,buff3,buff4,buff5,effect1,effect2,effect3,effect4,effect5,effect6,effect7,effect8,effect9,effect10,effect11,effect12,effect13,effect14,effect15,effect16,effect17,effect18,effect19,effect20,pileId,rageInc from SkillBase;");
		return strSql;
	}


	/// <summary>
	/// Static and public, so one table of skills is shared across the program; only ReadData adds
	/// to it here, and nothing in this class removes or clears entries.
	/// </summary>
	public static Dictionary<int, SkillBase> m_dicValues = new Dictionary<int, SkillBase>();
}
