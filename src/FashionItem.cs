/*
 * A clickable tile in a fashion list. Awake caches the child widgets by name and wires the
 * button's click. Init then fills the icon, quality tint and state badge from one Fashion config
 * row and the manager's owned record, so it must run after Awake. A click highlights the tile and
 * passes its config to onClickMe.
 */
using UnityEngine;
using SHJXCORE;

public class FashionItem : MonoBehaviour {
	
	public delegate void handleClick(Fashion cfg);
	public handleClick onClickMe;

	private UIButton buttonSelf;
	private UITexture iconTexture;
	private UISprite qualitySprite;
	private UISprite foreSprite;
	private UISprite highlightSprite;
	private UISprite stateSprite;

	private FashionPanel fashionPanel;

	[System.NonSerialized] public int fashionType;
    public Fashion cfg;

    public FashionData data;
	
	void Awake () {
		buttonSelf = GetComponent<UIButton>();
		iconTexture = transform.FindChild("Icon").GetComponent<UITexture>();
        foreSprite = transform.FindChild("Fore").GetComponent<UISprite>();
		qualitySprite = transform.FindChild("Quality").GetComponent<UISprite>();
		highlightSprite = transform.FindChild("HighLight").GetComponent<UISprite>();
        stateSprite = transform.FindChild("State").GetComponent<UISprite>();
		UIEventListener.Get(buttonSelf.gameObject).onClick = OnSelfClicked;
	}
	
	public void SetSelected(bool sel){
		NGUITools.SetActive(highlightSprite.gameObject, sel);
	}

    public void Init(Fashion tbl)
    {
        this.cfg = tbl;
        string fashionIcon = tbl.icon;
        string[] fashionIcons = fashionIcon.Split(',');
        // The icon field holds comma-separated entries, one per career, chosen by careerId minus
        // one. For example, careerId 2 picks the second entry. A field with fewer entries than the
        // career number throws IndexOutOfRangeException.
        int careerIndex = PersonControl.Instance.careerId - 1;
        string iconPath = fashionIcons[careerIndex];
        string prefabPath = "Textures/FashionIcon/" + iconPath;
        iconTexture.mainTexture = Resources.Load(prefabPath) as Texture2D;

        foreSprite.gameObject.SetActive(true);
        foreSprite.color = UIUtility.GetQualityColor(tbl.quality);

        qualitySprite.gameObject.SetActive(true);
        qualitySprite.color = UIUtility.GetQualityColor(tbl.quality);

        // A null record means the player does not own this fashion, and SetFashionData shows that
        // state.
        FashionData fashionData = FashionManager.Instance.GetFashionData(tbl.id);
        SetFashionData(fashionData);
    }
	
	public void OnSelfClicked(GameObject button){
		// Only this tile is highlighted here. Clearing other tiles' highlight is left to whoever
		// handles onClickMe.
		SetSelected(true);
		if(onClickMe != null) {
            onClickMe(this.cfg);
		}
	}

    public void SetFashionData(FashionData data)
    {
        this.data = data;
        // There are three states: null data means not owned; a config id equal to the player's
        // current fashionId means worn; any other owned item clears the badge.
        if (data == null)
        {
            stateSprite.spriteName = "not_gotten";
        }
        else if (data.tbl.id == PersonControl.Instance.fashionId)
        {
            stateSprite.spriteName = "zhanshizhong";
        }
        else
        {
            stateSprite.spriteName = string.Empty;
        }
    }
}
