/*
 * Loads five game configuration tables from a database into static lookup tables, one per class,
 * keyed by each row's integer id. Each class pairs a GetSql query with a ReadData method. ReadData
 * walks an IDataReader over that query's rows, builds one object per row through its setters, and
 * adds it to the class's static m_dicValues; GetData then finds rows by id. The order is: run
 * GetSql's query, hand the reader to ReadData, then call GetData. Columns are read by ordinal, so
 * each select list and its ReadData must keep the same order. Array columns arrive as strings and
 * are passed to dbtool.GetIntArray with a fixed count per field.
 */
using System.Collections.Generic;
using System.Data;

/// <summary>
/// One row of the DropWorldBoss table: scalar ids plus five int arrays whose lengths are fixed at
/// 10, 6, 4, 2 and 4.
/// </summary>
public class DropWorldBoss {
	public int id;
	public string title;
	public int kill_drop_id;
	public int human_normal_drop_id;
	/// <summary>
	/// The initializer only matters for objects built without ReadData. SetHumanDamageDropId
	/// replaces this reference with whatever dbtool.GetIntArray returns for a count of 10.
	/// </summary>
	public int[] human_damage_dropId = new int[10];
	public int[] uiRewardId = new int[6];
	public int[] gang_dropId = new int[4];
	public int[] resultUIPerson = new int[2];
	public int[] gang_money = new int[4];

	/// <summary>
	/// Leaves every field at its default: null strings, zero ints, and the zero-filled arrays from
	/// the initializers.
	/// </summary>
	public DropWorldBoss() {
	}

	public int GetId() {
		return this.id;
	}

	public void SetId(int value) {
		id = value;
	}

	/// <summary>
	/// Lower-case twin of GetId that returns the same field. Every field in these classes has both
	/// a Get and a get form, so either spelling is valid for callers.
	/// </summary>
	public int getId() {
		return this.id;
	}
	public string GetTitle() {
		return this.title;
	}

	public void SetTitle(string value) {
		title = value;
	}

	public string getTitle() {
		return this.title;
	}
	public int GetKillDropId() {
		return this.kill_drop_id;
	}

	public void SetKillDropId(int value) {
		kill_drop_id = value;
	}

	public int getKillDropId() {
		return this.kill_drop_id;
	}

	/// <summary>
	/// Returns the stored array itself, not a copy. A caller that writes into it changes the shared
	/// entry held in m_dicValues.
	/// </summary>
	public int[] GetHumanDamageDropId() {
		return this.human_damage_dropId;
	}
	/// <summary>
	/// Takes the raw column text rather than an int array. The count argument 10 matches the length
	/// of the field's initializer.
	/// </summary>
	public void SetHumanDamageDropId(string value) {
		human_damage_dropId = dbtool.GetIntArray(value,10);
	}

	public int[] getHumanDamageDropId() {
		return this.human_damage_dropId;
	}
	public int GetHumanNormalDropId() {
		return this.human_normal_drop_id;
	}

	public void SetHumanNormalDropId(int value) {
		human_normal_drop_id = value;
	}

	public int getHumanNormalDropId() {
		return this.human_normal_drop_id;
	}

	public int[] GetUiRewardId() {
		return this.uiRewardId;
	}
	public void SetUiRewardId(string value) {
		uiRewardId = dbtool.GetIntArray(value,6);
	}

	public int[] getUiRewardId() {
		return this.uiRewardId;
	}

	public int[] GetGangDropId() {
		return this.gang_dropId;
	}
	public void SetGangDropId(string value) {
		gang_dropId = dbtool.GetIntArray(value,4);
	}

	public int[] getGangDropId() {
		return this.gang_dropId;
	}

	public int[] GetResultUIPerson() {
		return this.resultUIPerson;
	}
	public void SetResultUIPerson(string value) {
		resultUIPerson = dbtool.GetIntArray(value,2);
	}

	public int[] getResultUIPerson() {
		return this.resultUIPerson;
	}

	public int[] GetGangMoney() {
		return this.gang_money;
	}
	public void SetGangMoney(string value) {
		gang_money = dbtool.GetIntArray(value,4);
	}

	public int[] getGangMoney() {
		return this.gang_money;
	}


	/// <summary>
	/// Adds one DropWorldBoss per reader row to m_dicValues and returns true once the reader is
	/// exhausted. On a repeated id it returns false at once. Rows added before that stay in the
	/// table, and later rows are never read. Nothing clears the dictionary, so calling this twice
	/// over the same rows fails on the first row of the second pass.
	/// </summary>
	public static bool ReadData(IDataReader pReader) {
		while (pReader.Read()) {
			DropWorldBoss obj = new DropWorldBoss();
			obj.SetId(pReader.GetInt32(0));
			obj.SetTitle(pReader.GetString(1));
			obj.SetKillDropId(pReader.GetInt32(2));
			// Ordinal 3 holds human_damage_dropId and ordinal 4 holds human_normal_drop_id, which
			// is the select order and the reverse of the field declaration order. Swapping these
			// two calls would hand an int column to a string setter.
			obj.SetHumanDamageDropId(pReader.GetString(3));
			obj.SetHumanNormalDropId(pReader.GetInt32(4));
			obj.SetUiRewardId(pReader.GetString(5));
			obj.SetGangDropId(pReader.GetString(6));
			obj.SetResultUIPerson(pReader.GetString(7));
			obj.SetGangMoney(pReader.GetString(8));

			// The key comes from the same column 0 that SetId used, so a dictionary key and its
			// object's id always agree.
			int nKey = pReader.GetInt32(0);
			// The check runs after the object is fully built, so a duplicate row is parsed and
			// then discarded along with the rest of the load.
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, obj);
		}
		return true;
	}

	/// <summary>
	/// TryGetValue leaves retContent at its default when the id is absent, so a missing id returns
	/// null rather than throwing. This also happens when ReadData has not run yet.
	/// </summary>
	public static DropWorldBoss GetData(int nKey) {
		DropWorldBoss retContent;
		m_dicValues.TryGetValue(nKey, out retContent);
		return retContent;
	}

	/// <summary>
	/// The nine columns here map to ordinals 0 through 8 in ReadData. Adding or reordering a column
	/// means changing both places together.
	/// </summary>
	public static string GetSql() {
		return "select id,title,kill_drop_id,human_damage_dropId,human_normal_drop_id,uiRewardId,gang_dropId,resultUIPerson,gang_money from DropWorldBoss;";
	}

	/// <summary>
	/// Process-wide table shared by every caller of GetData. It only grows through ReadData and is
	/// never replaced here.
	/// </summary>
	public static Dictionary<int, DropWorldBoss> m_dicValues = new Dictionary<int, DropWorldBoss>();
};
/// <summary>
/// One row of the Equip table: 34 columns, mostly strings kept exactly as read, with no parsing at
/// load time.
/// </summary>
public class Equip {
	public int id;
	public string describe;
	public string remark;
	public int profession;
	/// <summary>
	/// The field, setter and column are all spelled postion. The SQL column name has to keep that
	/// spelling for the query to match.
	/// </summary>
	public int postion;
	public int weaponResourceMode;
	public int clothesResourceMode;
	public string resid;
	public string meshResId;
	/// <summary>
	/// Property text and its display name are held as separate raw strings, in eight numbered
	/// pairs.
	/// </summary>
	public string property1;
	public string propertyName1;
	public string property2;
	public string propertyName2;
	public string property3;
	public string propertyName3;
	public string property4;
	public string propertyName4;
	public string property5;
	public string propertyName5;
	public string property6;
	public string propertyName6;
	public string property7;
	public string propertyName7;
	public string property8;
	public string propertyName8;
	/// <summary>
	/// Stored as read. Nothing here checks it against the six randProperty slots that follow.
	/// </summary>
	public int randPropertyGenType;
	public int randPropertyCount;
	public string randProperty1;
	public string randProperty2;
	public string randProperty3;
	public string randProperty4;
	public string randProperty5;
	public string randProperty6;
	public int effectId;

	public Equip() {
	}

	public int GetId() {
		return this.id;
	}

	public void SetId(int value) {
		id = value;
	}

	public int getId() {
		return this.id;
	}
	public string GetDescribe() {
		return this.describe;
	}

	public void SetDescribe(string value) {
		describe = value;
	}

	public string getDescribe() {
		return this.describe;
	}
	public string GetRemark() {
		return this.remark;
	}

	public void SetRemark(string value) {
		remark = value;
	}

	public string getRemark() {
		return this.remark;
	}
	public int GetProfession() {
		return this.profession;
	}

	public void SetProfession(int value) {
		profession = value;
	}

	public int getProfession() {
		return this.profession;
	}
	public int GetPostion() {
		return this.postion;
	}

	public void SetPostion(int value) {
		postion = value;
	}

	public int getPostion() {
		return this.postion;
	}
	public int GetWeaponResourceMode() {
		return this.weaponResourceMode;
	}

	public void SetWeaponResourceMode(int value) {
		weaponResourceMode = value;
	}

	public int getWeaponResourceMode() {
		return this.weaponResourceMode;
	}
	public int GetClothesResourceMode() {
		return this.clothesResourceMode;
	}

	public void SetClothesResourceMode(int value) {
		clothesResourceMode = value;
	}

	public int getClothesResourceMode() {
		return this.clothesResourceMode;
	}
	public string GetResid() {
		return this.resid;
	}

	public void SetResid(string value) {
		resid = value;
	}

	public string getResid() {
		return this.resid;
	}
	public string GetMeshResId() {
		return this.meshResId;
	}

	public void SetMeshResId(string value) {
		meshResId = value;
	}

	public string getMeshResId() {
		return this.meshResId;
	}
	public string GetProperty1() {
		return this.property1;
	}

	public void SetProperty1(string value) {
		property1 = value;
	}

	public string getProperty1() {
		return this.property1;
	}
	public string GetPropertyName1() {
		return this.propertyName1;
	}

	public void SetPropertyName1(string value) {
		propertyName1 = value;
	}

	public string getPropertyName1() {
		return this.propertyName1;
	}
	public string GetProperty2() {
		return this.property2;
	}

	public void SetProperty2(string value) {
		property2 = value;
	}

	public string getProperty2() {
		return this.property2;
	}
	public string GetPropertyName2() {
		return this.propertyName2;
	}

	public void SetPropertyName2(string value) {
		propertyName2 = value;
	}

	public string getPropertyName2() {
		return this.propertyName2;
	}
	public string GetProperty3() {
		return this.property3;
	}

	public void SetProperty3(string value) {
		property3 = value;
	}

	public string getProperty3() {
		return this.property3;
	}
	public string GetPropertyName3() {
		return this.propertyName3;
	}

	public void SetPropertyName3(string value) {
		propertyName3 = value;
	}

	public string getPropertyName3() {
		return this.propertyName3;
	}
	public string GetProperty4() {
		return this.property4;
	}

	public void SetProperty4(string value) {
		property4 = value;
	}

	public string getProperty4() {
		return this.property4;
	}
	public string GetPropertyName4() {
		return this.propertyName4;
	}

	public void SetPropertyName4(string value) {
		propertyName4 = value;
	}

	public string getPropertyName4() {
		return this.propertyName4;
	}
	public string GetProperty5() {
		return this.property5;
	}

	public void SetProperty5(string value) {
		property5 = value;
	}

	public string getProperty5() {
		return this.property5;
	}
	public string GetPropertyName5() {
		return this.propertyName5;
	}

	public void SetPropertyName5(string value) {
		propertyName5 = value;
	}

	public string getPropertyName5() {
		return this.propertyName5;
	}
	public string GetProperty6() {
		return this.property6;
	}

	public void SetProperty6(string value) {
		property6 = value;
	}

	public string getProperty6() {
		return this.property6;
	}
	public string GetPropertyName6() {
		return this.propertyName6;
	}

	public void SetPropertyName6(string value) {
		propertyName6 = value;
	}

	public string getPropertyName6() {
		return this.propertyName6;
	}
	public string GetProperty7() {
		return this.property7;
	}

	public void SetProperty7(string value) {
		property7 = value;
	}

	public string getProperty7() {
		return this.property7;
	}
	public string GetPropertyName7() {
		return this.propertyName7;
	}

	public void SetPropertyName7(string value) {
		propertyName7 = value;
	}

	public string getPropertyName7() {
		return this.propertyName7;
	}
	public string GetProperty8() {
		return this.property8;
	}

	public void SetProperty8(string value) {
		property8 = value;
	}

	public string getProperty8() {
		return this.property8;
	}
	public string GetPropertyName8() {
		return this.propertyName8;
	}

	public void SetPropertyName8(string value) {
		propertyName8 = value;
	}

	public string getPropertyName8() {
		return this.propertyName8;
	}
	public int GetRandPropertyGenType() {
		return this.randPropertyGenType;
	}

	public void SetRandPropertyGenType(int value) {
		randPropertyGenType = value;
	}

	public int getRandPropertyGenType() {
		return this.randPropertyGenType;
	}
	public int GetRandPropertyCount() {
		return this.randPropertyCount;
	}

	public void SetRandPropertyCount(int value) {
		randPropertyCount = value;
	}

	public int getRandPropertyCount() {
		return this.randPropertyCount;
	}
	public string GetRandProperty1() {
		return this.randProperty1;
	}

	public void SetRandProperty1(string value) {
		randProperty1 = value;
	}

	public string getRandProperty1() {
		return this.randProperty1;
	}
	public string GetRandProperty2() {
		return this.randProperty2;
	}

	public void SetRandProperty2(string value) {
		randProperty2 = value;
	}

	public string getRandProperty2() {
		return this.randProperty2;
	}
	public string GetRandProperty3() {
		return this.randProperty3;
	}

	public void SetRandProperty3(string value) {
		randProperty3 = value;
	}

	public string getRandProperty3() {
		return this.randProperty3;
	}
	public string GetRandProperty4() {
		return this.randProperty4;
	}

	public void SetRandProperty4(string value) {
		randProperty4 = value;
	}

	public string getRandProperty4() {
		return this.randProperty4;
	}
	public string GetRandProperty5() {
		return this.randProperty5;
	}

	public void SetRandProperty5(string value) {
		randProperty5 = value;
	}

	public string getRandProperty5() {
		return this.randProperty5;
	}
	public string GetRandProperty6() {
		return this.randProperty6;
	}

	public void SetRandProperty6(string value) {
		randProperty6 = value;
	}

	public string getRandProperty6() {
		return this.randProperty6;
	}
	public int GetEffectId() {
		return this.effectId;
	}

	public void SetEffectId(int value) {
		effectId = value;
	}

	public int getEffectId() {
		return this.effectId;
	}


	/// <summary>
	/// Builds one Equip per row and fills m_dicValues, following the same rules as
	/// DropWorldBoss.ReadData. It returns false on the first repeated id and leaves earlier rows
	/// loaded.
	/// </summary>
	public static bool ReadData(IDataReader pReader) {
		while (pReader.Read()) {
			Equip obj = new Equip();
			obj.SetId(pReader.GetInt32(0));
			obj.SetDescribe(pReader.GetString(1));
			obj.SetRemark(pReader.GetString(2));
			obj.SetProfession(pReader.GetInt32(3));
			obj.SetPostion(pReader.GetInt32(4));
			obj.SetWeaponResourceMode(pReader.GetInt32(5));
			obj.SetClothesResourceMode(pReader.GetInt32(6));
			obj.SetResid(pReader.GetString(7));
			obj.SetMeshResId(pReader.GetString(8));
			// The property pairs occupy ordinals 9 to 24: propertyN sits at 7 + 2N and
			// propertyNameN at 8 + 2N. For example, property5 is at 7 + 10 = 17 and propertyName5
			// at 18.
			obj.SetProperty1(pReader.GetString(9));
			obj.SetPropertyName1(pReader.GetString(10));
			obj.SetProperty2(pReader.GetString(11));
			obj.SetPropertyName2(pReader.GetString(12));
			obj.SetProperty3(pReader.GetString(13));
			obj.SetPropertyName3(pReader.GetString(14));
			obj.SetProperty4(pReader.GetString(15));
			obj.SetPropertyName4(pReader.GetString(16));
			obj.SetProperty5(pReader.GetString(17));
			obj.SetPropertyName5(pReader.GetString(18));
			obj.SetProperty6(pReader.GetString(19));
			obj.SetPropertyName6(pReader.GetString(20));
			obj.SetProperty7(pReader.GetString(21));
			obj.SetPropertyName7(pReader.GetString(22));
			obj.SetProperty8(pReader.GetString(23));
			obj.SetPropertyName8(pReader.GetString(24));
			// Ordinals 25 and 26 are the only int columns between the string blocks. They are read
			// with GetInt32 and must stay integer-typed in the table.
			obj.SetRandPropertyGenType(pReader.GetInt32(25));
			obj.SetRandPropertyCount(pReader.GetInt32(26));
			// randPropertyN is at ordinal 26 + N, so slots 1 to 6 cover ordinals 27 to 32.
			obj.SetRandProperty1(pReader.GetString(27));
			obj.SetRandProperty2(pReader.GetString(28));
			obj.SetRandProperty3(pReader.GetString(29));
			obj.SetRandProperty4(pReader.GetString(30));
			obj.SetRandProperty5(pReader.GetString(31));
			obj.SetRandProperty6(pReader.GetString(32));
			// Ordinal 33 is the last of the 34 columns in GetSql.
			obj.SetEffectId(pReader.GetInt32(33));

			// The key repeats column 0, matching the id passed to SetId above.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, obj);
		}
		return true;
	}

	/// <summary>
	/// Returns null for an unknown or not-yet-loaded id, because TryGetValue leaves the out value
	/// at default.
	/// </summary>
	public static Equip GetData(int nKey) {
		Equip retContent;
		m_dicValues.TryGetValue(nKey, out retContent);
		return retContent;
	}

	public static string GetSql() {
		// The 34 names here line up with ordinals 0 to 33 in ReadData. Inserting a column anywhere
		// shifts every later index in ReadData.
		return "select id,describe,remark,profession,postion,weaponResourceMode,clothesResourceMode,resid,meshResId,property1,propertyName1,property2,propertyName2,property3,propertyName3,property4,propertyName4,property5,propertyName5,property6,propertyName6,property7,propertyName7,property8,propertyName8,randPropertyGenType,randPropertyCount,randProperty1,randProperty2,randProperty3,randProperty4,randProperty5,randProperty6,effectId from Equip;";
	}

	/// <summary>
	/// Shared static table of every loaded Equip row, keyed by id.
	/// </summary>
	public static Dictionary<int, Equip> m_dicValues = new Dictionary<int, Equip>();
};
/// <summary>
/// One row of the EquipPlay table: two ints plus six refine arrays, each four entries long.
/// </summary>
public class EquipPlay {
	public int id;
	public string title;
	public int strengthExpRate;
	public int refineMax;
	/// <summary>
	/// All six refine fields start as four zeros and are replaced by the array that
	/// dbtool.GetIntArray returns when ReadData runs.
	/// </summary>
	public int[] refineProperty1 = new int[4];
	public int[] refineProperty2 = new int[4];
	public int[] refineProperty3 = new int[4];
	public int[] refineProperty4 = new int[4];
	public int[] refineProperty5 = new int[4];
	public int[] refineProperty6 = new int[4];

	public EquipPlay() {
	}

	public int GetId() {
		return this.id;
	}

	public void SetId(int value) {
		id = value;
	}

	public int getId() {
		return this.id;
	}
	public string GetTitle() {
		return this.title;
	}

	public void SetTitle(string value) {
		title = value;
	}

	public string getTitle() {
		return this.title;
	}
	public int GetStrengthExpRate() {
		return this.strengthExpRate;
	}

	public void SetStrengthExpRate(int value) {
		strengthExpRate = value;
	}

	public int getStrengthExpRate() {
		return this.strengthExpRate;
	}
	public int GetRefineMax() {
		return this.refineMax;
	}

	public void SetRefineMax(int value) {
		refineMax = value;
	}

	public int getRefineMax() {
		return this.refineMax;
	}

	public int[] GetRefineProperty1() {
		return this.refineProperty1;
	}
	/// <summary>
	/// The count 4 matches the initializer length. The same count is used for all six refine
	/// setters.
	/// </summary>
	public void SetRefineProperty1(string value) {
		refineProperty1 = dbtool.GetIntArray(value,4);
	}

	public int[] getRefineProperty1() {
		return this.refineProperty1;
	}

	public int[] GetRefineProperty2() {
		return this.refineProperty2;
	}
	public void SetRefineProperty2(string value) {
		refineProperty2 = dbtool.GetIntArray(value,4);
	}

	public int[] getRefineProperty2() {
		return this.refineProperty2;
	}

	public int[] GetRefineProperty3() {
		return this.refineProperty3;
	}
	public void SetRefineProperty3(string value) {
		refineProperty3 = dbtool.GetIntArray(value,4);
	}

	public int[] getRefineProperty3() {
		return this.refineProperty3;
	}

	public int[] GetRefineProperty4() {
		return this.refineProperty4;
	}
	public void SetRefineProperty4(string value) {
		refineProperty4 = dbtool.GetIntArray(value,4);
	}

	public int[] getRefineProperty4() {
		return this.refineProperty4;
	}

	public int[] GetRefineProperty5() {
		return this.refineProperty5;
	}
	public void SetRefineProperty5(string value) {
		refineProperty5 = dbtool.GetIntArray(value,4);
	}

	public int[] getRefineProperty5() {
		return this.refineProperty5;
	}

	public int[] GetRefineProperty6() {
		return this.refineProperty6;
	}
	public void SetRefineProperty6(string value) {
		refineProperty6 = dbtool.GetIntArray(value,4);
	}

	public int[] getRefineProperty6() {
		return this.refineProperty6;
	}


	/// <summary>
	/// Loads EquipPlay rows into m_dicValues. It returns false on the first repeated id and leaves
	/// earlier rows in place.
	/// </summary>
	public static bool ReadData(IDataReader pReader) {
		while (pReader.Read()) {
			EquipPlay obj = new EquipPlay();
			obj.SetId(pReader.GetInt32(0));
			obj.SetTitle(pReader.GetString(1));
			obj.SetStrengthExpRate(pReader.GetInt32(2));
			obj.SetRefineMax(pReader.GetInt32(3));
			// refinePropertyN is read from ordinal 3 + N, so refineProperty1 is at 4 and
			// refineProperty6 is at 9.
			obj.SetRefineProperty1(pReader.GetString(4));
			obj.SetRefineProperty2(pReader.GetString(5));
			obj.SetRefineProperty3(pReader.GetString(6));
			obj.SetRefineProperty4(pReader.GetString(7));
			obj.SetRefineProperty5(pReader.GetString(8));
			obj.SetRefineProperty6(pReader.GetString(9));

			// Column 0 is read a second time as the key, so the key equals the id set above.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, obj);
		}
		return true;
	}

	/// <summary>
	/// A missing id returns null instead of throwing.
	/// </summary>
	public static EquipPlay GetData(int nKey) {
		EquipPlay retContent;
		m_dicValues.TryGetValue(nKey, out retContent);
		return retContent;
	}

	/// <summary>
	/// Ten columns, ordinals 0 to 9, matching ReadData one for one.
	/// </summary>
	public static string GetSql() {
		return "select id,title,strengthExpRate,refineMax,refineProperty1,refineProperty2,refineProperty3,refineProperty4,refineProperty5,refineProperty6 from EquipPlay;";
	}

	/// <summary>
	/// Shared static EquipPlay table, keyed by id and filled only by ReadData.
	/// </summary>
	public static Dictionary<int, EquipPlay> m_dicValues = new Dictionary<int, EquipPlay>();
};
/// <summary>
/// One row of the EquipRandAttr table: scalar weights together with two-element int arrays for each
/// range.
/// </summary>
public class EquipRandAttr {
	public int id;
	public string title;
	public int career;
	public int position;
	public int quality;
	public int typeWeight;
	public int weight1;
	public int weight2;
	public int weight3;
	public int weight4;
	public int weight5;
	public int specialWeight1;
	public int specialWeight2;
	public int specialWeight3;
	/// <summary>
	/// Every array field in this class holds two entries, and each setter passes 2 to
	/// dbtool.GetIntArray.
	/// </summary>
	public int[] levelRange = new int[2];
	public int[] typeRule = new int[2];
	public int[] range1 = new int[2];
	public int[] range2 = new int[2];
	public int[] range3 = new int[2];
	public int[] range4 = new int[2];
	public int[] range5 = new int[2];
	public int[] specialRang1 = new int[2];
	public int[] specialRang2 = new int[2];
	public int[] specialRang3 = new int[2];

	public EquipRandAttr() {
	}

	public int GetId() {
		return this.id;
	}

	public void SetId(int value) {
		id = value;
	}

	public int getId() {
		return this.id;
	}
	public string GetTitle() {
		return this.title;
	}

	public void SetTitle(string value) {
		title = value;
	}

	public string getTitle() {
		return this.title;
	}

	/// <summary>
	/// Although declared after the scalar fields, levelRange is the third column in the select list
	/// and is read from ordinal 2.
	/// </summary>
	public int[] GetLevelRange() {
		return this.levelRange;
	}
	public void SetLevelRange(string value) {
		levelRange = dbtool.GetIntArray(value,2);
	}

	public int[] getLevelRange() {
		return this.levelRange;
	}
	public int GetCareer() {
		return this.career;
	}

	public void SetCareer(int value) {
		career = value;
	}

	public int getCareer() {
		return this.career;
	}
	public int GetPosition() {
		return this.position;
	}

	public void SetPosition(int value) {
		position = value;
	}

	public int getPosition() {
		return this.position;
	}
	public int GetQuality() {
		return this.quality;
	}

	public void SetQuality(int value) {
		quality = value;
	}

	public int getQuality() {
		return this.quality;
	}

	public int[] GetTypeRule() {
		return this.typeRule;
	}
	public void SetTypeRule(string value) {
		typeRule = dbtool.GetIntArray(value,2);
	}

	public int[] getTypeRule() {
		return this.typeRule;
	}
	public int GetTypeWeight() {
		return this.typeWeight;
	}

	public void SetTypeWeight(int value) {
		typeWeight = value;
	}

	public int getTypeWeight() {
		return this.typeWeight;
	}
	public int GetWeight1() {
		return this.weight1;
	}

	public void SetWeight1(int value) {
		weight1 = value;
	}

	public int getWeight1() {
		return this.weight1;
	}

	public int[] GetRange1() {
		return this.range1;
	}
	public void SetRange1(string value) {
		range1 = dbtool.GetIntArray(value,2);
	}

	public int[] getRange1() {
		return this.range1;
	}
	public int GetWeight2() {
		return this.weight2;
	}

	public void SetWeight2(int value) {
		weight2 = value;
	}

	public int getWeight2() {
		return this.weight2;
	}

	public int[] GetRange2() {
		return this.range2;
	}
	public void SetRange2(string value) {
		range2 = dbtool.GetIntArray(value,2);
	}

	public int[] getRange2() {
		return this.range2;
	}
	public int GetWeight3() {
		return this.weight3;
	}

	public void SetWeight3(int value) {
		weight3 = value;
	}

	public int getWeight3() {
		return this.weight3;
	}

	public int[] GetRange3() {
		return this.range3;
	}
	public void SetRange3(string value) {
		range3 = dbtool.GetIntArray(value,2);
	}

	public int[] getRange3() {
		return this.range3;
	}
	public int GetWeight4() {
		return this.weight4;
	}

	public void SetWeight4(int value) {
		weight4 = value;
	}

	public int getWeight4() {
		return this.weight4;
	}

	public int[] GetRange4() {
		return this.range4;
	}
	public void SetRange4(string value) {
		range4 = dbtool.GetIntArray(value,2);
	}

	public int[] getRange4() {
		return this.range4;
	}
	public int GetWeight5() {
		return this.weight5;
	}

	public void SetWeight5(int value) {
		weight5 = value;
	}

	public int getWeight5() {
		return this.weight5;
	}

	public int[] GetRange5() {
		return this.range5;
	}
	public void SetRange5(string value) {
		range5 = dbtool.GetIntArray(value,2);
	}

	public int[] getRange5() {
		return this.range5;
	}
	public int GetSpecialWeight1() {
		return this.specialWeight1;
	}

	public void SetSpecialWeight1(int value) {
		specialWeight1 = value;
	}

	public int getSpecialWeight1() {
		return this.specialWeight1;
	}

	public int[] GetSpecialRang1() {
		return this.specialRang1;
	}
	public void SetSpecialRang1(string value) {
		specialRang1 = dbtool.GetIntArray(value,2);
	}

	public int[] getSpecialRang1() {
		return this.specialRang1;
	}
	public int GetSpecialWeight2() {
		return this.specialWeight2;
	}

	public void SetSpecialWeight2(int value) {
		specialWeight2 = value;
	}

	public int getSpecialWeight2() {
		return this.specialWeight2;
	}

	public int[] GetSpecialRang2() {
		return this.specialRang2;
	}
	public void SetSpecialRang2(string value) {
		specialRang2 = dbtool.GetIntArray(value,2);
	}

	public int[] getSpecialRang2() {
		return this.specialRang2;
	}
	public int GetSpecialWeight3() {
		return this.specialWeight3;
	}

	public void SetSpecialWeight3(int value) {
		specialWeight3 = value;
	}

	public int getSpecialWeight3() {
		return this.specialWeight3;
	}

	public int[] GetSpecialRang3() {
		return this.specialRang3;
	}
	public void SetSpecialRang3(string value) {
		specialRang3 = dbtool.GetIntArray(value,2);
	}

	public int[] getSpecialRang3() {
		return this.specialRang3;
	}


	/// <summary>
	/// Loads EquipRandAttr rows into m_dicValues. It stops with false on the first repeated id and
	/// keeps the rows added before it.
	/// </summary>
	public static bool ReadData(IDataReader pReader) {
		while (pReader.Read()) {
			EquipRandAttr obj = new EquipRandAttr();
			obj.SetId(pReader.GetInt32(0));
			obj.SetTitle(pReader.GetString(1));
			obj.SetLevelRange(pReader.GetString(2));
			obj.SetCareer(pReader.GetInt32(3));
			obj.SetPosition(pReader.GetInt32(4));
			obj.SetQuality(pReader.GetInt32(5));
			obj.SetTypeRule(pReader.GetString(6));
			obj.SetTypeWeight(pReader.GetInt32(7));
			// Each weight and range pair is interleaved: weightN is at ordinal 6 + 2N and rangeN
			// at 7 + 2N. For example, weight1 is at 8 and range1 at 9, while weight5 is at 16 and
			// range5 at 17.
			obj.SetWeight1(pReader.GetInt32(8));
			obj.SetRange1(pReader.GetString(9));
			obj.SetWeight2(pReader.GetInt32(10));
			obj.SetRange2(pReader.GetString(11));
			obj.SetWeight3(pReader.GetInt32(12));
			obj.SetRange3(pReader.GetString(13));
			obj.SetWeight4(pReader.GetInt32(14));
			obj.SetRange4(pReader.GetString(15));
			obj.SetWeight5(pReader.GetInt32(16));
			obj.SetRange5(pReader.GetString(17));
			// The special pairs continue the same pattern: specialWeightN is at 16 + 2N and
			// specialRangN at 17 + 2N. That gives 18 and 19 for the first pair and 22 and 23 for
			// the third.
			obj.SetSpecialWeight1(pReader.GetInt32(18));
			obj.SetSpecialRang1(pReader.GetString(19));
			obj.SetSpecialWeight2(pReader.GetInt32(20));
			obj.SetSpecialRang2(pReader.GetString(21));
			obj.SetSpecialWeight3(pReader.GetInt32(22));
			obj.SetSpecialRang3(pReader.GetString(23));

			// The key comes from column 0 again, the same value passed to SetId.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, obj);
		}
		return true;
	}

	/// <summary>
	/// Returns null when the id is not in the table.
	/// </summary>
	public static EquipRandAttr GetData(int nKey) {
		EquipRandAttr retContent;
		m_dicValues.TryGetValue(nKey, out retContent);
		return retContent;
	}

	/// <summary>
	/// Twenty-four columns, ordinals 0 to 23. Their order differs from the field declarations, so
	/// ReadData follows this list rather than the class layout.
	/// </summary>
	public static string GetSql() {
		return "select id,title,levelRange,career,position,quality,typeRule,typeWeight,weight1,range1,weight2,range2,weight3,range3,weight4,range4,weight5,range5,specialWeight1,specialRang1,specialWeight2,specialRang2,specialWeight3,specialRang3 from EquipRandAttr;";
	}

	/// <summary>
	/// Shared static EquipRandAttr table, keyed by id.
	/// </summary>
	public static Dictionary<int, EquipRandAttr> m_dicValues = new Dictionary<int, EquipRandAttr>();
};
/// <summary>
/// One row of the EquipRandAttrCount table: an id, a title and six int weights.
/// </summary>
public class EquipRandAttrCount {
	public int id;
	public string title;
	public int weight1;
	public int weight2;
	public int weight3;
	public int weight4;
	public int weight5;
	public int weight6;

	public EquipRandAttrCount() {
	}

	public int GetId() {
		return this.id;
	}

	public void SetId(int value) {
		id = value;
	}

	public int getId() {
		return this.id;
	}
	public string GetTitle() {
		return this.title;
	}

	public void SetTitle(string value) {
		title = value;
	}

	public string getTitle() {
		return this.title;
	}
	public int GetWeight1() {
		return this.weight1;
	}

	public void SetWeight1(int value) {
		weight1 = value;
	}

	public int getWeight1() {
		return this.weight1;
	}
	public int GetWeight2() {
		return this.weight2;
	}

	public void SetWeight2(int value) {
		weight2 = value;
	}

	public int getWeight2() {
		return this.weight2;
	}
	public int GetWeight3() {
		return this.weight3;
	}

	public void SetWeight3(int value) {
		weight3 = value;
	}

	public int getWeight3() {
		return this.weight3;
	}
	public int GetWeight4() {
		return this.weight4;
	}

	public void SetWeight4(int value) {
		weight4 = value;
	}

	public int getWeight4() {
		return this.weight4;
	}
	public int GetWeight5() {
		return this.weight5;
	}

	public void SetWeight5(int value) {
		weight5 = value;
	}

	public int getWeight5() {
		return this.weight5;
	}
	public int GetWeight6() {
		return this.weight6;
	}

	public void SetWeight6(int value) {
		weight6 = value;
	}

	public int getWeight6() {
		return this.weight6;
	}


	/// <summary>
	/// Loads EquipRandAttrCount rows into m_dicValues and returns false on the first repeated id.
	/// Rows loaded before the duplicate stay in the table.
	/// </summary>
	public static bool ReadData(IDataReader pReader) {
		while (pReader.Read()) {
			EquipRandAttrCount obj = new EquipRandAttrCount();
			obj.SetId(pReader.GetInt32(0));
			obj.SetTitle(pReader.GetString(1));
			// weightN is read from ordinal N + 1, so weight1 is at 2 and weight6 is at 7.
			obj.SetWeight1(pReader.GetInt32(2));
			obj.SetWeight2(pReader.GetInt32(3));
			obj.SetWeight3(pReader.GetInt32(4));
			obj.SetWeight4(pReader.GetInt32(5));
			obj.SetWeight5(pReader.GetInt32(6));
			obj.SetWeight6(pReader.GetInt32(7));

			// The key is column 0, so it matches the id stored on the object.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, obj);
		}
		return true;
	}

	/// <summary>
	/// A missing id yields null through TryGetValue's default out value.
	/// </summary>
	public static EquipRandAttrCount GetData(int nKey) {
		EquipRandAttrCount retContent;
		m_dicValues.TryGetValue(nKey, out retContent);
		return retContent;
	}

	public static string GetSql() {
		// Eight columns, ordinals 0 to 7, in the same order ReadData reads them.
		return "select id,title,weight1,weight2,weight3,weight4,weight5,weight6 from EquipRandAttrCount;";
	}

	/// <summary>
	/// Shared static EquipRandAttrCount table. It grows only through ReadData and is never cleared
	/// here.
	/// </summary>
	public static Dictionary<int, EquipRandAttrCount> m_dicValues = new Dictionary<int, EquipRandAttrCount>();
};

// Imported by client files as a namespace; the tables themselves are global.
namespace SqlConfig {
}
