/*
 * One reward row in the PK result grid; SetInfo writes the AttrLabel child's text and shows or
 * hides the Arrow child.
 */
using UnityEngine;

public class PKResultItem:PanelBase{
	
	private const string attrLabelPath = "AttrLabel";
	private const string numLabelPath = "NumLabel";
	private const string arrowSpritePath = "Arrow";
	
	public override void Init ()
	{
		// A UnityException from base initialisation is logged, not thrown on.
		try{
			base.Init();					
		}catch(UnityException e){
			LogManager.Log(e.ToString(),LogType.Error);
		}
	}
	
	public void SetInfo(string attr,string num,bool showArrow){
		transform.Find(attrLabelPath).gameObject.GetComponent<UILabel>().text = attr;
		transform.Find(arrowSpritePath).gameObject.SetActive(showArrow);
	}
}
