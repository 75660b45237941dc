/*
 * Holds one treasure item's client-side state. It is filled either from a server Msg_TreasureData
 * or by copying another TreasureData, and both Init overloads return false and leave the fields
 * untouched on null input.
 */
using SHJXCORE;
using selnero;
using UnityEngine;
using selnero.message;

//仙缘单件
public class TreasureData{
	///物品唯一ID
	public long guid;
	///物品模板ID
	public int templateId;
	///锁1表示锁住
	public int lockState;
	///仙缘位置（-1为未穿戴）
	public int pos;
	///仙缘经验
	public int exp;

	public bool Init(Msg_TreasureData data)
	{
		if(data == null)
			return false;
		
		guid = data.ItemId;
		templateId = data.TemplateId;
		lockState = data.State;
		pos = data.Pos;
		exp = data.Exp;
		
		return true;
	}
	
	public bool Init(TreasureData data)
	{
		if(data == null)
			return false;
		
		guid = data.guid;
		templateId = data.templateId;
		lockState = data.lockState;
		pos = data.pos;
		exp = data.exp;
		
		return true;
	}
	
	/// <summary>
	/// Reset sets pos to -1, the unworn value, and sets lockState to -1 rather than 0.
	/// </summary>
	public bool Reset()
	{
		guid = 0;
		templateId = 0;
		lockState = -1;
		pos = -1;
		exp = 0;
		
		return true;
	}
}
