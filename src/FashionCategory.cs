/*
 * Toggle tile for one fashion entry. Awake caches the toggle and the child widgets. Init loads the
 * icon for the player's career and tints the quality sprites. When the toggle turns on, onClickMe
 * is called with the entry's id.
 */
using UnityEngine;
using System;

public class FashionCategory:MonoBehaviour
{
	public delegate void handleCatClick(int catType);
	public handleCatClick onClickMe;
	UIToggle toggle;
	UITexture iconTexture;
	UISprite qualitySprite;
	UISprite foreSprite;
	UISprite highlightSprite;
	FashionPanel fashionPanel;
	public Fashion cfg;
	public FashionCategory()
	{
	}
	void Awake()
	{
		toggle=this.GetComponent<UIToggle>();
		iconTexture=transform.FindChild("Icon").GetComponent<UITexture>();
		foreSprite=transform.FindChild("Fore").GetComponent<UISprite>();
		qualitySprite=transform.FindChild("Quality").GetComponent<UISprite>();
		highlightSprite=transform.FindChild("HighLight").GetComponent<UISprite>();
		EventDelegate.Add(toggle.onChange,OnToggleChange);
	}
	public void SetSelected(bool sel)
	{
		toggle.value=sel;
	}
	public bool IsSelected()
	{
		return toggle.value;
	}
	public void Init(Fashion tbl)
	{
		Debug.LogError(tbl.icon);
		cfg=tbl;
		// The icon field holds one comma-separated name per career, indexed by career id minus
		// one, so careerId 2 picks icons[1].
		string[] icons=tbl.icon.Split(new char[]{','});
		int careerId=PersonControl.Instance.careerId-1;
		string iconName=icons[careerId];
		string path="Textures/FashionIcon/"+iconName;
		iconTexture.mainTexture=Resources.Load(path) as Texture2D;
		foreSprite.gameObject.SetActive(true);
		foreSprite.color=UIUtility.GetQualityColor(tbl.quality);
		qualitySprite.gameObject.SetActive(true);
		qualitySprite.color=UIUtility.GetQualityColor(tbl.quality);
	}
	void OnToggleChange()
	{
		// Only a switch to on calls the callback, so the tile being deselected does not.
		if(toggle.value==true)
		{
			if(onClickMe!=null)
			{
				onClickMe(cfg.id);
			}
		}
	}
}
