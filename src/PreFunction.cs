/*
 * Holds PreFunction table rows, loaded by ReadData into a shared static dictionary keyed by id and
 * fetched by GetData. ReadData maps sixteen columns by position, in the order GetSql selects them,
 * through the setters. Two text columns, reward and rewardCount, go through SetReward and
 * SetRewardCount. These store what dbtool.GetIntArray returns for the text and a length of 4
 * instead of the raw string.
 */
using System.Data;
using System.Collections.Generic;

public class PreFunction
{
	public int id;
	public string title;
	public string name;
	public int level;
	public int openTask;
	public int rewardTask;
	public int copy;
	public string nameIcon;
	public string icon;
	public string funcPicture;
	public string model;
	public float modelSize;
	public string description;
	public string detail;
	/// <summary>
	/// Both arrays start as four zeros, so an object not filled by ReadData still returns a
	/// four-element array.
	/// </summary>
	public int[] reward = new int[4];
	public int[] rewardCount = new int[4];

	public int GetId() {
		return id;
	}

	public void SetId(int value) {
		id = value;
	}

	public int getId() {
		return id;
	}

	public string GetTitle() {
		return title;
	}

	public void SetTitle(string value) {
		title = value;
	}

	public string getTitle() {
		return title;
	}

	public string GetName() {
		return name;
	}

	public void SetName(string value) {
		name = value;
	}

	public string getName() {
		return name;
	}

	public int GetLevel() {
		return level;
	}

	public void SetLevel(int value) {
		level = value;
	}

	public int getLevel() {
		return level;
	}

	public int GetOpenTask() {
		return openTask;
	}

	public void SetOpenTask(int value) {
		openTask = value;
	}

	public int getOpenTask() {
		return openTask;
	}

	public int GetRewardTask() {
		return rewardTask;
	}

	public void SetRewardTask(int value) {
		rewardTask = value;
	}

	public int getRewardTask() {
		return rewardTask;
	}

	public int GetCopy() {
		return copy;
	}

	public void SetCopy(int value) {
		copy = value;
	}

	public int getCopy() {
		return copy;
	}

	public string GetNameIcon() {
		return nameIcon;
	}

	public void SetNameIcon(string value) {
		nameIcon = value;
	}

	public string getNameIcon() {
		return nameIcon;
	}

	public string GetIcon() {
		return icon;
	}

	public void SetIcon(string value) {
		icon = value;
	}

	public string getIcon() {
		return icon;
	}

	public string GetFuncPicture() {
		return funcPicture;
	}

	public void SetFuncPicture(string value) {
		funcPicture = value;
	}

	public string getFuncPicture() {
		return funcPicture;
	}

	public string GetModel() {
		return model;
	}

	public void SetModel(string value) {
		model = value;
	}

	public string getModel() {
		return model;
	}

	public float GetModelSize() {
		return modelSize;
	}

	public void SetModelSize(float value) {
		modelSize = value;
	}

	public float getModelSize() {
		return modelSize;
	}

	public string GetDescription() {
		return description;
	}

	public void SetDescription(string value) {
		description = value;
	}

	public string getDescription() {
		return description;
	}

	public string GetDetail() {
		return detail;
	}

	public void SetDetail(string value) {
		detail = value;
	}

	public string getDetail() {
		return detail;
	}

	/// <summary>
	/// Returns the stored array itself, not a copy, so a caller that writes into it changes the
	/// cached row.
	/// </summary>
	public int[] GetReward() {
		return reward;
	}

	/// <summary>
	/// Takes text, not an int array: the field becomes the result of dbtool.GetIntArray with 4 as
	/// its second argument, replacing the initial array.
	/// </summary>
	public void SetReward(string value) {
		reward = dbtool.GetIntArray(value, 4);
	}

	public int[] getReward() {
		return reward;
	}

	public int[] GetRewardCount() {
		return rewardCount;
	}

	public void SetRewardCount(string value) {
		rewardCount = dbtool.GetIntArray(value, 4);
	}

	public int[] getRewardCount() {
		return rewardCount;
	}

	/// <summary>
	/// Sixteen positional reads must line up with GetSql. Index 11 is read with GetFloat for
	/// modelSize, and indices 14 and 15 are strings handed to the array setters.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			PreFunction pData = new PreFunction();
			pData.SetId(pReader.GetInt32(0));
			pData.SetTitle(pReader.GetString(1));
			pData.SetName(pReader.GetString(2));
			pData.SetLevel(pReader.GetInt32(3));
			pData.SetOpenTask(pReader.GetInt32(4));
			pData.SetRewardTask(pReader.GetInt32(5));
			pData.SetCopy(pReader.GetInt32(6));
			pData.SetNameIcon(pReader.GetString(7));
			pData.SetIcon(pReader.GetString(8));
			pData.SetFuncPicture(pReader.GetString(9));
			pData.SetModel(pReader.GetString(10));
			pData.SetModelSize(pReader.GetFloat(11));
			pData.SetDescription(pReader.GetString(12));
			pData.SetDetail(pReader.GetString(13));
			pData.SetReward(pReader.GetString(14));
			pData.SetRewardCount(pReader.GetString(15));

			int pKey = pReader.GetInt32(0);
			// A duplicate id ends the load with false; rows read before it remain in the
			// dictionary.
			if(m_dicValues.ContainsKey(pKey)) return false;
			m_dicValues.Add(pKey, pData);
		}
		return true;
	}
	public static PreFunction GetData(int nKey)
	{
		PreFunction pData;
		// An id absent from the dictionary gives null.
		m_dicValues.TryGetValue(nKey, out pData);
		return pData;
	}
	public static string GetSql()
	{
		return "select id,title,name,level,openTask,rewardTask,copy,nameIcon,icon,funcPicture,model,modelSize,description,detail,reward,rewardCount from PreFunction;";
	}
	/// <summary>
	/// Shared by every caller, and nothing in this class removes entries, so loading the same rows
	/// twice fails at the first row.
	/// </summary>
	public static Dictionary<int, PreFunction> m_dicValues = new Dictionary<int, PreFunction>();
}
