/*
 * One square of the dice board. It shows an item's icon, quality colour and count, can show a
 * collected marker, and opens item details when clicked. Init caches the children by name and must
 * run before SetData or BeCollect. SetData always stores the id and count, but updates the visuals
 * only when Config has the item, so an unknown id keeps the previous visuals.
 */
using UnityEngine;

public class DiceItem:MonoBehaviour
{

	private const string mIcon="Icon";
	private const string mQuality="Quality";
	private const string mCount="CountLabel";
	private const string mCollect="Collect";

	private UITexture icon;
	private UISprite quality;
	private UILabel countLabel;
	private Transform collect;
	/// <summary>
	/// Kept so that OnClick can look up the same item again.
	/// </summary>
	private int  id;
	private int count;



	public void Init()
	{
		icon=transform.FindChild(mIcon).GetComponent<UITexture>();
		quality=transform.FindChild(mQuality).GetComponent<UISprite>();
		countLabel=transform.FindChild(mCount).GetComponent<UILabel>();
		collect=transform.FindChild(mCollect);
	}
	
	public void SetData(int id,int count)
	{
		this.id=id;
		this.count=count;

		Item tbl=Config.GetItem(id);
		if(tbl!=null)
		{
			icon.mainTexture=ItemHelper.GetIconTexture(tbl);
			quality.color=UIUtility.GetQualityColor(tbl.quality);
			// The count is shown as plain text, so 25 shows "25".
			countLabel.text=count+"";

		}
	}

	public void BeCollect(bool isCollect)
	{
		NGUITools.SetActive(collect.gameObject,isCollect);
	}

	/// <summary>
	/// NGUI sends OnClick to this object. The ItemData it builds carries only the template id and
	/// no stack count.
	/// </summary>
	void OnClick()
	{
		Item tbl=Config.GetItem(id);
		if(tbl!=null)
		{
			ItemData data=new ItemData();
			data.templateId=id;
			BagCellManager.Instance.OnBagCellClickHandle(data,1);
		}

	}
	
}
