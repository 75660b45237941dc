/*
 * Fills one line of the spin history from a rotate result. A null result hides the line; otherwise
 * the hour, minute, player name, quality-colored item name and count are formatted into dictionary
 * text.
 */
using UnityEngine;
using selnero.message;

public class RotateInfo : MonoBehaviour {
	
	private Msg_RotateResult info;
	private UILabel label;
	
	public void Init() {
		label = transform.FindChild("Label").GetComponent<UILabel>();
	}
	
	public void setInfo(Msg_RotateResult info) {
		this.info = info;
		if(info == null) {
			NGUITools.SetActive(gameObject,false);
			return;
		}
		NGUITools.SetActive(gameObject,true);
		Item item = Config.GetItem(info.ItemId);
		if(item == null) {
			return;
		}
		string desc = Config.GetDictionary(7348)._CN;
		label.text = string.Format(desc,info.Hour,info.Minute,info.PlayerName,UIUtility.GetEncodeColor(item.quality) + item.name + "[-]",info.ItemCount);
	}
	
}
