/*
 * Loads five database tables (RmbBag, RmbBagExpReward, RobotRank, RotateTableReward and
 * SceneAction) into static dictionaries, one per class, keyed by the integer in column 0. Each
 * class pairs a GetSql query with a ReadData method. ReadData walks an IDataReader, reads each
 * column by its position in that query and fills a new instance through its setters. GetData then
 * looks rows up by id. The dictionaries are static and shared, so a load must run before GetData
 * finds anything, and reading the same rows again fails at the first id already stored. Text
 * columns that hold lists go through dbtool helpers with a fixed length.
 */
using System.Collections.Generic;
using System.Data;

/// <summary>
/// One row of the RmbBag table: type, name, texture, price and four single item id columns, cached
/// by id in m_dicValues.
/// </summary>
public class RmbBag
{
	/// <summary>
	/// Set from column 0 by ReadData, the same value used as the dictionary key, so a loaded row's
	/// id matches the key it is stored under.
	/// </summary>
	public int id;
	public int bagType;
	public string bagName;
	public string bagTexture;
	public int price;
	/// <summary>
	/// The four item ids are separate int columns at ordinals 5 through 8, not a list column, so no
	/// dbtool conversion applies to them.
	/// </summary>
	public int itemId1;
	public int itemId2;
	public int itemId3;
	public int itemId4;

	/// <summary>
	/// Empty body, so a new instance has ints at 0 and strings at null until the setters run.
	/// </summary>
	public   RmbBag()
    {
    }

	public int     GetId()
	{
	    return id;
	}

	public void    SetId(int value)
	{
        id = value;
	}

    /// <summary>
    /// Returns the same field as GetId, so both spellings give identical results; each field in
    /// every class here has this Get/get pair.
    /// </summary>
    public int     getId()
    {
        return id;
    }

	public int     GetBagType()
	{
	    return bagType;
	}

	public void    SetBagType(int value)
	{
        bagType = value;
	}

    public int     getBagType()
    {
        return bagType;
    }

	public string  GetBagName()
	{
	    return bagName;
	}

	public void    SetBagName(string value)
	{
        bagName = value;
	}

    public string  getBagName()
    {
        return bagName;
    }

	public string  GetBagTexture()
	{
	    return bagTexture;
	}

	public void    SetBagTexture(string value)
	{
        bagTexture = value;
	}

    public string  getBagTexture()
    {
        return bagTexture;
    }

	public int     GetPrice()
	{
	    return price;
	}

	public void    SetPrice(int value)
	{
        price = value;
	}

    public int     getPrice()
    {
        return price;
    }

	public int     GetItemId1()
	{
	    return itemId1;
	}

	public void    SetItemId1(int value)
	{
        itemId1 = value;
	}

    public int     getItemId1()
    {
        return itemId1;
    }

	public int     GetItemId2()
	{
	    return itemId2;
	}

	public void    SetItemId2(int value)
	{
        itemId2 = value;
	}

    public int     getItemId2()
    {
        return itemId2;
    }

	public int     GetItemId3()
	{
	    return itemId3;
	}

	public void    SetItemId3(int value)
	{
        itemId3 = value;
	}

    public int     getItemId3()
    {
        return itemId3;
    }

	public int     GetItemId4()
	{
	    return itemId4;
	}

	public void    SetItemId4(int value)
	{
        itemId4 = value;
	}

    public int     getItemId4()
    {
        return itemId4;
    }

    /// <summary>
    /// Static and shared by every caller; nothing in this class removes entries, so rows from every
    /// successful ReadData call accumulate here.
    /// </summary>
    public static Dictionary<int, RmbBag> m_dicValues = new Dictionary<int, RmbBag>();
    /// <summary>
    /// Reads all remaining rows and returns true, including when the reader is empty. At the first
    /// id already in m_dicValues it returns false at once. Rows added earlier in the same call stay
    /// cached, and later rows are left unread.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            RmbBag pValue = new RmbBag();
            // Ordinals 0 to 8 follow the column order of GetSql exactly; name and texture are read
            // with GetString, every other column with GetInt32.
            pValue.SetId(pReader.GetInt32(0));
            pValue.SetBagType(pReader.GetInt32(1));
            pValue.SetBagName(pReader.GetString(2));
            pValue.SetBagTexture(pReader.GetString(3));
            pValue.SetPrice(pReader.GetInt32(4));
            pValue.SetItemId1(pReader.GetInt32(5));
            pValue.SetItemId2(pReader.GetInt32(6));
            pValue.SetItemId3(pReader.GetInt32(7));
            pValue.SetItemId4(pReader.GetInt32(8));
            // Column 0 is read a second time for the key; it is the same value just passed to
            // SetId.
            int id = pReader.GetInt32(0);
            // The check runs after the instance is built, so a duplicate's object is discarded;
            // without it Dictionary.Add would throw on a repeated key instead of returning false.
            if (m_dicValues.ContainsKey(id))
                return false;
            m_dicValues.Add(id, pValue);
        }
        return true;
    }

    /// <summary>
    /// Returns the cached row, or null when nKey is absent because TryGetValue sets value to its
    /// default null on a miss; both return statements hand back the same variable.
    /// </summary>
    public static RmbBag GetData(int nKey)
    {
        RmbBag value = null;
        if (m_dicValues.TryGetValue(nKey, out value))
        {
            return value;
        }
        return value;
    }

    /// <summary>
    /// This column list fixes the ordinals ReadData uses: price is fifth, so it is read with
    /// GetInt32(4). Reordering or inserting a column here must be mirrored in ReadData.
    /// </summary>
    public static string GetSql()
    {
        return "select id,bagType,bagName,bagTexture,price,itemId1,itemId2,itemId3,itemId4 from RmbBag;";
    }
}

/// <summary>
/// One row of RmbBagExpReward: a name and four profession text columns, loaded and cached by id in
/// the same way as RmbBag.
/// </summary>
public class RmbBagExpReward
{
	public int id;
	public string name;
	/// <summary>
	/// profession_1 to profession_4 come from ordinals 2 to 5 and are stored as the raw strings;
	/// nothing in this class parses them.
	/// </summary>
	public string profession_1;
	public string profession_2;
	public string profession_3;
	public string profession_4;

	public   RmbBagExpReward()
    {
    }

	public int     GetId()
	{
	    return id;
	}

	public void    SetId(int value)
	{
        id = value;
	}

    public int     getId()
    {
        return id;
    }

	public string  GetName()
	{
	    return name;
	}

	public void    SetName(string value)
	{
        name = value;
	}

    public string  getName()
    {
        return name;
    }

	public string  GetProfession1()
	{
	    return profession_1;
	}

	public void    SetProfession1(string value)
	{
        profession_1 = value;
	}

    public string  getProfession1()
    {
        return profession_1;
    }

	public string  GetProfession2()
	{
	    return profession_2;
	}

	public void    SetProfession2(string value)
	{
        profession_2 = value;
	}

    public string  getProfession2()
    {
        return profession_2;
    }

	public string  GetProfession3()
	{
	    return profession_3;
	}

	public void    SetProfession3(string value)
	{
        profession_3 = value;
	}

    public string  getProfession3()
    {
        return profession_3;
    }

	public string  GetProfession4()
	{
	    return profession_4;
	}

	public void    SetProfession4(string value)
	{
        profession_4 = value;
	}

    public string  getProfession4()
    {
        return profession_4;
    }

    /// <summary>
    /// Separate from RmbBag.m_dicValues even though both tables are keyed by id, so the same id can
    /// exist in each.
    /// </summary>
    public static Dictionary<int, RmbBagExpReward> m_dicValues = new Dictionary<int, RmbBagExpReward>();
    /// <summary>
    /// Same loading rule as RmbBag: returns false on the first id already cached and leaves the
    /// rest of the reader unread.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            RmbBagExpReward pValue = new RmbBagExpReward();
            pValue.SetId(pReader.GetInt32(0));
            // Every column after the id is text, so all five are read with GetString at ordinals 1
            // to 5.
            pValue.SetName(pReader.GetString(1));
            pValue.SetProfession1(pReader.GetString(2));
            pValue.SetProfession2(pReader.GetString(3));
            pValue.SetProfession3(pReader.GetString(4));
            pValue.SetProfession4(pReader.GetString(5));
            int id = pReader.GetInt32(0);
            if (m_dicValues.ContainsKey(id))
                return false;
            m_dicValues.Add(id, pValue);
        }
        return true;
    }

    public static RmbBagExpReward GetData(int nKey)
    {
        RmbBagExpReward value = null;
        if (m_dicValues.TryGetValue(nKey, out value))
        {
            return value;
        }
        return value;
    }

    /// <summary>
    /// Six columns, ordinals 0 to 5, in the order ReadData reads them; profession setters are named
    /// without the underscore the columns use.
    /// </summary>
    public static string GetSql()
    {
        return "select id,name,profession_1,profession_2,profession_3,profession_4 from RmbBagExpReward;";
    }
}

/// <summary>
/// One row of RobotRank: title, player name, level, power, a set of integer combat stats and three
/// list columns (equip, skill, soulid) held as int arrays.
/// </summary>
public class RobotRank
{
	public int id;
	public string title;
	public string playerName;
	public int level;
	public int power;
	public int health;
	public int mana;
	public int pattack;
	public int mattack;
	public int pdefense;
	public int mdefense;
	public int hit;
	public int miss;
	public int crit;
	public int critResist;
	public int critIncreased;
	public int critReduction;
	public int criticalHit;
	public int strengthDefuse;
	public int damageIncrease;
	public int damageReduce;
    /// <summary>
    /// These arrays start zeroed at lengths 8, 20 and 4. ReadData replaces each with the result of
    /// dbtool.GetIntArray called with that same length.
    /// </summary>
    public int[] equip = new int[8];
    public int[] skill = new int[20];
    public int[] soulid = new int[4];

	/// <summary>
	/// The array field initializers run before this empty body, so a new instance already has
	/// zeroed equip, skill and soulid arrays.
	/// </summary>
	public   RobotRank()
    {
    }

	public int     GetId()
	{
	    return id;
	}

	public void    SetId(int value)
	{
        id = value;
	}

    public int     getId()
    {
        return id;
    }

	public string  GetTitle()
	{
	    return title;
	}

	public void    SetTitle(string value)
	{
        title = value;
	}

    public string  getTitle()
    {
        return title;
    }

	public string  GetPlayerName()
	{
	    return playerName;
	}

	public void    SetPlayerName(string value)
	{
        playerName = value;
	}

    public string  getPlayerName()
    {
        return playerName;
    }

	public int     GetLevel()
	{
	    return level;
	}

	public void    SetLevel(int value)
	{
        level = value;
	}

    public int     getLevel()
    {
        return level;
    }

	public int     GetPower()
	{
	    return power;
	}

	public void    SetPower(int value)
	{
        power = value;
	}

    public int     getPower()
    {
        return power;
    }

    /// <summary>
    /// Returns the stored array itself, not a copy, so writing to an element changes the cached row
    /// that every later GetData caller sees.
    /// </summary>
    public int[]   GetEquip()
	{
	    return equip;
	}

	/// <summary>
	/// Takes the column text rather than an array; the 8 passed to dbtool.GetIntArray matches the
	/// length equip is created with.
	/// </summary>
	public void    SetEquip(string value)
	{
        equip = dbtool.GetIntArray(value, 8);
	}

	public int[]   getEquip()
	{
	    return equip;
	}

	public int[]   GetSkill()
	{
	    return skill;
	}

	/// <summary>
	/// Passes 20, the same length skill is created with.
	/// </summary>
	public void    SetSkill(string value)
	{
        skill = dbtool.GetIntArray(value, 20);
	}

	public int[]   getSkill()
	{
	    return skill;
	}

	public int[]   GetSoulid()
	{
	    return soulid;
	}

	/// <summary>
	/// Passes 4, the same length soulid is created with.
	/// </summary>
	public void    SetSoulid(string value)
	{
        soulid = dbtool.GetIntArray(value, 4);
	}

	public int[]   getSoulid()
	{
	    return soulid;
	}

	public int     GetHealth()
	{
	    return health;
	}

	public void    SetHealth(int value)
	{
        health = value;
	}

    public int     getHealth()
    {
        return health;
    }

	public int     GetMana()
	{
	    return mana;
	}

	public void    SetMana(int value)
	{
        mana = value;
	}

    public int     getMana()
    {
        return mana;
    }

	public int     GetPattack()
	{
	    return pattack;
	}

	public void    SetPattack(int value)
	{
        pattack = value;
	}

    public int     getPattack()
    {
        return pattack;
    }

	public int     GetMattack()
	{
	    return mattack;
	}

	public void    SetMattack(int value)
	{
        mattack = value;
	}

    public int     getMattack()
    {
        return mattack;
    }

	public int     GetPdefense()
	{
	    return pdefense;
	}

	public void    SetPdefense(int value)
	{
        pdefense = value;
	}

    public int     getPdefense()
    {
        return pdefense;
    }

	public int     GetMdefense()
	{
	    return mdefense;
	}

	public void    SetMdefense(int value)
	{
        mdefense = value;
	}

    public int     getMdefense()
    {
        return mdefense;
    }

	public int     GetHit()
	{
	    return hit;
	}

	public void    SetHit(int value)
	{
        hit = value;
	}

    public int     getHit()
    {
        return hit;
    }

	public int     GetMiss()
	{
	    return miss;
	}

	public void    SetMiss(int value)
	{
        miss = value;
	}

    public int     getMiss()
    {
        return miss;
    }

	public int     GetCrit()
	{
	    return crit;
	}

	public void    SetCrit(int value)
	{
        crit = value;
	}

    public int     getCrit()
    {
        return crit;
    }

	public int     GetCritResist()
	{
	    return critResist;
	}

	public void    SetCritResist(int value)
	{
        critResist = value;
	}

    public int     getCritResist()
    {
        return critResist;
    }

	public int     GetCritIncreased()
	{
	    return critIncreased;
	}

	public void    SetCritIncreased(int value)
	{
        critIncreased = value;
	}

    public int     getCritIncreased()
    {
        return critIncreased;
    }

	public int     GetCritReduction()
	{
	    return critReduction;
	}

	public void    SetCritReduction(int value)
	{
        critReduction = value;
	}

    public int     getCritReduction()
    {
        return critReduction;
    }

	public int     GetCriticalHit()
	{
	    return criticalHit;
	}

	public void    SetCriticalHit(int value)
	{
        criticalHit = value;
	}

    public int     getCriticalHit()
    {
        return criticalHit;
    }

	public int     GetStrengthDefuse()
	{
	    return strengthDefuse;
	}

	public void    SetStrengthDefuse(int value)
	{
        strengthDefuse = value;
	}

    public int     getStrengthDefuse()
    {
        return strengthDefuse;
    }

	public int     GetDamageIncrease()
	{
	    return damageIncrease;
	}

	public void    SetDamageIncrease(int value)
	{
        damageIncrease = value;
	}

    public int     getDamageIncrease()
    {
        return damageIncrease;
    }

	public int     GetDamageReduce()
	{
	    return damageReduce;
	}

	public void    SetDamageReduce(int value)
	{
        damageReduce = value;
	}

    public int     getDamageReduce()
    {
        return damageReduce;
    }

    public static Dictionary<int, RobotRank> m_dicValues = new Dictionary<int, RobotRank>();
    /// <summary>
    /// Ordinals do not follow field declaration order. The three list columns sit at 5 to 7,
    /// between power and health, so health is column 8 and damageReduce column 23, the last of the
    /// 24 columns in GetSql.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            RobotRank pValue = new RobotRank();
            pValue.SetId(pReader.GetInt32(0));
            pValue.SetTitle(pReader.GetString(1));
            pValue.SetPlayerName(pReader.GetString(2));
            pValue.SetLevel(pReader.GetInt32(3));
            pValue.SetPower(pReader.GetInt32(4));
            // The list columns are read as strings and converted by the setters, so they must be
            // text columns in the table.
            pValue.SetEquip(pReader.GetString(5));
            pValue.SetSkill(pReader.GetString(6));
            pValue.SetSoulid(pReader.GetString(7));
            pValue.SetHealth(pReader.GetInt32(8));
            pValue.SetMana(pReader.GetInt32(9));
            pValue.SetPattack(pReader.GetInt32(10));
            pValue.SetMattack(pReader.GetInt32(11));
            pValue.SetPdefense(pReader.GetInt32(12));
            pValue.SetMdefense(pReader.GetInt32(13));
            pValue.SetHit(pReader.GetInt32(14));
            pValue.SetMiss(pReader.GetInt32(15));
            pValue.SetCrit(pReader.GetInt32(16));
            pValue.SetCritResist(pReader.GetInt32(17));
            pValue.SetCritIncreased(pReader.GetInt32(18));
            pValue.SetCritReduction(pReader.GetInt32(19));
            pValue.SetCriticalHit(pReader.GetInt32(20));
            pValue.SetStrengthDefuse(pReader.GetInt32(21));
            pValue.SetDamageIncrease(pReader.GetInt32(22));
            pValue.SetDamageReduce(pReader.GetInt32(23));
            // Key taken again from column 0, as in the other loaders; a repeat stops the whole
            // load with false.
            int id = pReader.GetInt32(0);
            if (m_dicValues.ContainsKey(id))
                return false;
            m_dicValues.Add(id, pValue);
        }
        return true;
    }

    public static RobotRank GetData(int nKey)
    {
        RobotRank value = null;
        if (m_dicValues.TryGetValue(nKey, out value))
        {
            return value;
        }
        return value;
    }

    /// <summary>
    /// Twenty-four columns in the exact order ReadData indexes them; moving any of equip, skill or
    /// soulid shifts every stat after it.
    /// </summary>
    public static string GetSql()
    {
        return "select id,title,playerName,level,power,equip,skill,soulid,health,mana,pattack,mattack,pdefense,mdefense,hit,miss,crit,critResist,critIncreased,critReduction,criticalHit,strengthDefuse,damageIncrease,damageReduce from RobotRank;";
    }
}

/// <summary>
/// One row of RotateTableReward: a title plus seven numbered slots. Each slot has item id, count,
/// weight and sort arrays of four ints and a description string.
/// </summary>
public class RotateTableReward
{
	public int id;
	public string title;
	/// <summary>
	/// desc1 to desc7 belong to slots 1 to 7 but are declared apart from the slot arrays; in the
	/// table each descN column comes right after sortN.
	/// </summary>
	public string desc1;
	public string desc2;
	public string desc3;
	public string desc4;
	public string desc5;
	public string desc6;
	public string desc7;
    /// <summary>
    /// Each slot array starts as a zeroed array of four; its setter replaces it with
    /// dbtool.GetIntArray(value, 4).
    /// </summary>
    public int[] itemId1 = new int[4];
    public int[] count1 = new int[4];
    public int[] weight1 = new int[4];
    public int[] sort1 = new int[4];
    public int[] itemId2 = new int[4];
    public int[] count2 = new int[4];
    public int[] weight2 = new int[4];
    public int[] sort2 = new int[4];
    public int[] itemId3 = new int[4];
    public int[] count3 = new int[4];
    public int[] weight3 = new int[4];
    public int[] sort3 = new int[4];
    public int[] itemId4 = new int[4];
    public int[] count4 = new int[4];
    public int[] weight4 = new int[4];
    public int[] sort4 = new int[4];
    public int[] itemId5 = new int[4];
    public int[] count5 = new int[4];
    public int[] weight5 = new int[4];
    public int[] sort5 = new int[4];
    public int[] itemId6 = new int[4];
    public int[] count6 = new int[4];
    public int[] weight6 = new int[4];
    public int[] sort6 = new int[4];
    public int[] itemId7 = new int[4];
    public int[] count7 = new int[4];
    public int[] weight7 = new int[4];
    public int[] sort7 = new int[4];

	public   RotateTableReward()
    {
    }

	public int     GetId()
	{
	    return id;
	}

	public void    SetId(int value)
	{
        id = value;
	}

    public int     getId()
    {
        return id;
    }

	public string  GetTitle()
	{
	    return title;
	}

	public void    SetTitle(string value)
	{
        title = value;
	}

    public string  getTitle()
    {
        return title;
    }

	/// <summary>
	/// Like every array getter here, returns the live array held by the cached row rather than a
	/// copy.
	/// </summary>
	public int[]   GetItemId1()
	{
	    return itemId1;
	}

	/// <summary>
	/// Slot setters all take the column text and use length 4, so the four arrays of a slot are
	/// requested at the same length.
	/// </summary>
	public void    SetItemId1(string value)
	{
        itemId1 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getItemId1()
	{
	    return itemId1;
	}

	public int[]   GetCount1()
	{
	    return count1;
	}

	public void    SetCount1(string value)
	{
        count1 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getCount1()
	{
	    return count1;
	}

	public int[]   GetWeight1()
	{
	    return weight1;
	}

	public void    SetWeight1(string value)
	{
        weight1 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getWeight1()
	{
	    return weight1;
	}

	public int[]   GetSort1()
	{
	    return sort1;
	}

	public void    SetSort1(string value)
	{
        sort1 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getSort1()
	{
	    return sort1;
	}

	public string  GetDesc1()
	{
	    return desc1;
	}

	public void    SetDesc1(string value)
	{
        desc1 = value;
	}

    public string  getDesc1()
    {
        return desc1;
    }

	public int[]   GetItemId2()
	{
	    return itemId2;
	}

	public void    SetItemId2(string value)
	{
        itemId2 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getItemId2()
	{
	    return itemId2;
	}

	public int[]   GetCount2()
	{
	    return count2;
	}

	public void    SetCount2(string value)
	{
        count2 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getCount2()
	{
	    return count2;
	}

	public int[]   GetWeight2()
	{
	    return weight2;
	}

	public void    SetWeight2(string value)
	{
        weight2 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getWeight2()
	{
	    return weight2;
	}

	public int[]   GetSort2()
	{
	    return sort2;
	}

	public void    SetSort2(string value)
	{
        sort2 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getSort2()
	{
	    return sort2;
	}

	public string  GetDesc2()
	{
	    return desc2;
	}

	public void    SetDesc2(string value)
	{
        desc2 = value;
	}

    public string  getDesc2()
    {
        return desc2;
    }

	public int[]   GetItemId3()
	{
	    return itemId3;
	}

	public void    SetItemId3(string value)
	{
        itemId3 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getItemId3()
	{
	    return itemId3;
	}

	public int[]   GetCount3()
	{
	    return count3;
	}

	public void    SetCount3(string value)
	{
        count3 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getCount3()
	{
	    return count3;
	}

	public int[]   GetWeight3()
	{
	    return weight3;
	}

	public void    SetWeight3(string value)
	{
        weight3 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getWeight3()
	{
	    return weight3;
	}

	public int[]   GetSort3()
	{
	    return sort3;
	}

	public void    SetSort3(string value)
	{
        sort3 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getSort3()
	{
	    return sort3;
	}

	public string  GetDesc3()
	{
	    return desc3;
	}

	public void    SetDesc3(string value)
	{
        desc3 = value;
	}

    public string  getDesc3()
    {
        return desc3;
    }

	public int[]   GetItemId4()
	{
	    return itemId4;
	}

	public void    SetItemId4(string value)
	{
        itemId4 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getItemId4()
	{
	    return itemId4;
	}

	public int[]   GetCount4()
	{
	    return count4;
	}

	public void    SetCount4(string value)
	{
        count4 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getCount4()
	{
	    return count4;
	}

	public int[]   GetWeight4()
	{
	    return weight4;
	}

	public void    SetWeight4(string value)
	{
        weight4 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getWeight4()
	{
	    return weight4;
	}

	public int[]   GetSort4()
	{
	    return sort4;
	}

	public void    SetSort4(string value)
	{
        sort4 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getSort4()
	{
	    return sort4;
	}

	public string  GetDesc4()
	{
	    return desc4;
	}

	public void    SetDesc4(string value)
	{
        desc4 = value;
	}

    public string  getDesc4()
    {
        return desc4;
    }

	public int[]   GetItemId5()
	{
	    return itemId5;
	}

	public void    SetItemId5(string value)
	{
        itemId5 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getItemId5()
	{
	    return itemId5;
	}

	public int[]   GetCount5()
	{
	    return count5;
	}

	public void    SetCount5(string value)
	{
        count5 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getCount5()
	{
	    return count5;
	}

	public int[]   GetWeight5()
	{
	    return weight5;
	}

	public void    SetWeight5(string value)
	{
        weight5 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getWeight5()
	{
	    return weight5;
	}

	public int[]   GetSort5()
	{
	    return sort5;
	}

	public void    SetSort5(string value)
	{
        sort5 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getSort5()
	{
	    return sort5;
	}

	public string  GetDesc5()
	{
	    return desc5;
	}

	public void    SetDesc5(string value)
	{
        desc5 = value;
	}

    public string  getDesc5()
    {
        return desc5;
    }

	public int[]   GetItemId6()
	{
	    return itemId6;
	}

	public void    SetItemId6(string value)
	{
        itemId6 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getItemId6()
	{
	    return itemId6;
	}

	public int[]   GetCount6()
	{
	    return count6;
	}

	public void    SetCount6(string value)
	{
        count6 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getCount6()
	{
	    return count6;
	}

	public int[]   GetWeight6()
	{
	    return weight6;
	}

	public void    SetWeight6(string value)
	{
        weight6 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getWeight6()
	{
	    return weight6;
	}

	public int[]   GetSort6()
	{
	    return sort6;
	}

	public void    SetSort6(string value)
	{
        sort6 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getSort6()
	{
	    return sort6;
	}

	public string  GetDesc6()
	{
	    return desc6;
	}

	public void    SetDesc6(string value)
	{
        desc6 = value;
	}

    public string  getDesc6()
    {
        return desc6;
    }

	public int[]   GetItemId7()
	{
	    return itemId7;
	}

	public void    SetItemId7(string value)
	{
        itemId7 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getItemId7()
	{
	    return itemId7;
	}

	public int[]   GetCount7()
	{
	    return count7;
	}

	public void    SetCount7(string value)
	{
        count7 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getCount7()
	{
	    return count7;
	}

	public int[]   GetWeight7()
	{
	    return weight7;
	}

	public void    SetWeight7(string value)
	{
        weight7 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getWeight7()
	{
	    return weight7;
	}

	public int[]   GetSort7()
	{
	    return sort7;
	}

	public void    SetSort7(string value)
	{
        sort7 = dbtool.GetIntArray(value, 4);
	}

	public int[]   getSort7()
	{
	    return sort7;
	}

	public string  GetDesc7()
	{
	    return desc7;
	}

	public void    SetDesc7(string value)
	{
        desc7 = value;
	}

    public string  getDesc7()
    {
        return desc7;
    }

    /// <summary>
    /// Static cache shared by all callers, filled only through ReadData in the code shown.
    /// </summary>
    public static Dictionary<int, RotateTableReward> m_dicValues = new Dictionary<int, RotateTableReward>();
    /// <summary>
    /// Each slot takes five consecutive columns starting at 2 + 5 × (slot − 1). For slot 3 that
    /// gives itemId3=12, count3=13, weight3=14, sort3=15 and desc3=16. Slot 7 ends at 36, the last
    /// of 37 columns.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            RotateTableReward pValue = new RotateTableReward();
            pValue.SetId(pReader.GetInt32(0));
            pValue.SetTitle(pReader.GetString(1));
            pValue.SetItemId1(pReader.GetString(2));
            pValue.SetCount1(pReader.GetString(3));
            pValue.SetWeight1(pReader.GetString(4));
            pValue.SetSort1(pReader.GetString(5));
            // The description is the fifth column of each slot and, unlike the other four, is
            // stored as plain text without conversion.
            pValue.SetDesc1(pReader.GetString(6));
            pValue.SetItemId2(pReader.GetString(7));
            pValue.SetCount2(pReader.GetString(8));
            pValue.SetWeight2(pReader.GetString(9));
            pValue.SetSort2(pReader.GetString(10));
            pValue.SetDesc2(pReader.GetString(11));
            pValue.SetItemId3(pReader.GetString(12));
            pValue.SetCount3(pReader.GetString(13));
            pValue.SetWeight3(pReader.GetString(14));
            pValue.SetSort3(pReader.GetString(15));
            pValue.SetDesc3(pReader.GetString(16));
            pValue.SetItemId4(pReader.GetString(17));
            pValue.SetCount4(pReader.GetString(18));
            pValue.SetWeight4(pReader.GetString(19));
            pValue.SetSort4(pReader.GetString(20));
            pValue.SetDesc4(pReader.GetString(21));
            pValue.SetItemId5(pReader.GetString(22));
            pValue.SetCount5(pReader.GetString(23));
            pValue.SetWeight5(pReader.GetString(24));
            pValue.SetSort5(pReader.GetString(25));
            pValue.SetDesc5(pReader.GetString(26));
            pValue.SetItemId6(pReader.GetString(27));
            pValue.SetCount6(pReader.GetString(28));
            pValue.SetWeight6(pReader.GetString(29));
            pValue.SetSort6(pReader.GetString(30));
            pValue.SetDesc6(pReader.GetString(31));
            pValue.SetItemId7(pReader.GetString(32));
            pValue.SetCount7(pReader.GetString(33));
            pValue.SetWeight7(pReader.GetString(34));
            pValue.SetSort7(pReader.GetString(35));
            pValue.SetDesc7(pReader.GetString(36));
            // Same duplicate rule as the other tables: the first repeated id returns false and
            // leaves the remaining rows unread.
            int id = pReader.GetInt32(0);
            if (m_dicValues.ContainsKey(id))
                return false;
            m_dicValues.Add(id, pValue);
        }
        return true;
    }

    public static RotateTableReward GetData(int nKey)
    {
        RotateTableReward value = null;
        if (m_dicValues.TryGetValue(nKey, out value))
        {
            return value;
        }
        return value;
    }

    /// <summary>
    /// Thirty-seven columns: id, title, then seven groups of itemId, count, weight, sort and desc;
    /// the interleaved order is what ReadData's ordinals depend on.
    /// </summary>
    public static string GetSql()
    {
        return "select id,title,itemId1,count1,weight1,sort1,desc1,itemId2,count2,weight2,sort2,desc2,itemId3,count3,weight3,sort3,desc3,itemId4,count4,weight4,sort4,desc4,itemId5,count5,weight5,sort5,desc5,itemId6,count6,weight6,sort6,desc6,itemId7,count7,weight7,sort7,desc7 from RotateTableReward;";
    }
}

/// <summary>
/// One row of SceneAction: scene, time and action integers, a float delay, a string parameter, and
/// integer and float parameter lists of length 10.
/// </summary>
public class SceneAction
{
	public int id;
	public string describe;
	public int scene;
	public int time;
	public int action;
	/// <summary>
	/// Read from column 5 with IDataReader.GetFloat, the only scalar float column in these tables.
	/// </summary>
	public float delay;
	public string sparam;
    /// <summary>
    /// Both parameter arrays start zeroed at length 10; the setters replace them using the same
    /// length.
    /// </summary>
    public int[] iparam = new int[10];
    public float[] fparams = new float[10];

	public   SceneAction()
    {
    }

	public int     GetId()
	{
	    return id;
	}

	public void    SetId(int value)
	{
        id = value;
	}

    public int     getId()
    {
        return id;
    }

	public string  GetDescribe()
	{
	    return describe;
	}

	public void    SetDescribe(string value)
	{
        describe = value;
	}

    public string  getDescribe()
    {
        return describe;
    }

	public int     GetScene()
	{
	    return scene;
	}

	public void    SetScene(int value)
	{
        scene = value;
	}

    public int     getScene()
    {
        return scene;
    }

	public int     GetTime()
	{
	    return time;
	}

	public void    SetTime(int value)
	{
        time = value;
	}

    public int     getTime()
    {
        return time;
    }

	public int     GetAction()
	{
	    return action;
	}

	public void    SetAction(int value)
	{
        action = value;
	}

    public int     getAction()
    {
        return action;
    }

	public float   GetDelay()
	{
	    return delay;
	}

	public void    SetDelay(float value)
	{
        delay = value;
	}

    public float   getDelay()
    {
        return delay;
    }

	public string  GetSparam()
	{
	    return sparam;
	}

	public void    SetSparam(string value)
	{
        sparam = value;
	}

    public string  getSparam()
    {
        return sparam;
    }

	public int[]   GetIparam()
	{
	    return iparam;
	}

	public void    SetIparam(string value)
	{
        iparam = dbtool.GetIntArray(value, 10);
	}

	public int[]   getIparam()
	{
	    return iparam;
	}

	public float[] GetFparams()
	{
	    return fparams;
	}

	/// <summary>
	/// Uses dbtool.GetFloatArray rather than GetIntArray; it is the only float list in this file.
	/// </summary>
	public void    SetFparams(string value)
	{
        fparams = dbtool.GetFloatArray(value, 10);
	}

	public float[] getFparams()
	{
	    return fparams;
	}

    public static Dictionary<int, SceneAction> m_dicValues = new Dictionary<int, SceneAction>();
    /// <summary>
    /// Nine columns read at ordinals 0 to 8 in GetSql order. Column 5 uses GetFloat, and columns 7
    /// and 8 are text converted to the int and float arrays.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            SceneAction pValue = new SceneAction();
            pValue.SetId(pReader.GetInt32(0));
            pValue.SetDescribe(pReader.GetString(1));
            pValue.SetScene(pReader.GetInt32(2));
            pValue.SetTime(pReader.GetInt32(3));
            pValue.SetAction(pReader.GetInt32(4));
            pValue.SetDelay(pReader.GetFloat(5));
            pValue.SetSparam(pReader.GetString(6));
            pValue.SetIparam(pReader.GetString(7));
            pValue.SetFparams(pReader.GetString(8));
            // Key re-read from column 0. A repeated id returns false before Add, so Add never sees
            // a duplicate.
            int id = pReader.GetInt32(0);
            if (m_dicValues.ContainsKey(id))
                return false;
            m_dicValues.Add(id, pValue);
        }
        return true;
    }

    /// <summary>
    /// Null when nKey is not cached, including before any ReadData call, so callers must check the
    /// result.
    /// </summary>
    public static SceneAction GetData(int nKey)
    {
        SceneAction value = null;
        if (m_dicValues.TryGetValue(nKey, out value))
        {
            return value;
        }
        return value;
    }

    /// <summary>
    /// The column order here matches ReadData's ordinals: iparam is eighth (GetString(7)) and
    /// fparams ninth (GetString(8)).
    /// </summary>
    public static string GetSql()
    {
        return "select id,describe,scene,time,action,delay,sparam,iparam,fparams from SceneAction;";
    }
}
