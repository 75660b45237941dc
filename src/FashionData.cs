/*
 * Holds one owned fashion built from a server Msg_FashionData, copying its id and time fields and
 * attaching its Fashion config row.
 */
using UnityEngine;
using selnero.message;

public class FashionData
{
	public int id;
	public int gotTime;
	public int limitTime;
	public Fashion tbl;
	public FashionData()
	{
	}
	public bool Init(Msg_FashionData data)
	{
		// Returns false only for null data. A missing config row is logged, but the method still
		// returns true with tbl left null.
		if(data==null)
		{
			return false;
		}
		id=data.TblId;
		gotTime=data.GotTime;
		limitTime=data.PersistTime;
		Fashion fs=Config.GetFashion(data.TblId);
		if(fs==null)
		{
			Logger.Log("FashionData.Init : Fashion is null.",LogType.Error);
		}
		tbl=fs;
		return true;
	}
}
