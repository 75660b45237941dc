/*
 * Clones its own GameObject from an editor context-menu command, putting each copy under the same
 * parent with local position, rotation and scale reset, then asks a UIGrid on that parent to lay
 * the copies out again.
 */
using UnityEngine;

public class AutoDuplicate : MonoBehaviour {
	int _DuplicateNum;
	public int DuplicateNum = 10;
	
	void SetNameByNum(ref int addnum ,GameObject go)
	{
		addnum++;
		string name= gameObject.name.ToString().Substring(0, gameObject.name.ToString().Length-1);
		name += addnum.ToString();
		go.name = name; 
	}
	
	void SetNameSame(GameObject go)
	{
		string name = gameObject.name;
		go.name = name;
	}
	
	[ContextMenu("Execute")]
	void Duplicate()
	{
		// The original counts toward the total, so a DuplicateNum of 10 makes 9 copies, and a
		// value of 1 or less makes none.
		_DuplicateNum = DuplicateNum - 1;
		bool flag = false;
		int addnum=0;
		bool z = true;//是不是用跟随数字来命名
		for(int i =0; i < _DuplicateNum; i++)
		{
			GameObject temp= Instantiate(gameObject) as GameObject;		
			temp.transform.parent = gameObject.transform.parent;
			temp.transform.localPosition = Vector3.zero;
			temp.transform.localEulerAngles = Vector3.zero;
			temp.transform.localScale = Vector3.one;
			if(!flag)
			{
				// Only the last character is parsed: "Item7" gives copies named Item8, Item9,
				// Item10 and so on, while a name not ending in a digit makes every copy take the
				// original name.
				string num=this.gameObject.name.ToString().Substring(this.gameObject.name.ToString().Length-1);
				bool isNum= int.TryParse(num,out addnum); 
				if(isNum)
				{
					SetNameByNum(ref addnum,temp);
				}else
				{
					SetNameSame(temp); 
					z = false;
				}
				flag = true;
			}else
			{
				if(z)
				{
					SetNameByNum(ref addnum ,temp);
				}else
				{
					SetNameSame(temp); 
				}
			}
		}
		
		UIGrid grid = transform.parent.GetComponent<UIGrid>();
		if(grid)
			grid.Reposition();
	}
}
