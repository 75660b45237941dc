/*
 * One opponent entry in the PK list. Awake finds its labels and head icon by child name, and Start
 * hooks the button click. SetOtherPlayerData fills the entry and keeps the data, which a click
 * passes to OfflinePKConfirmPanel.
 */
using UnityEngine;
using selnero.message;

public class PkPlayerInfo:MonoBehaviour{
	
	private UILabel NameLabel;
	private UILabel LevelLabel;
	private UILabel FightLabel;
	private UILabel RankLabel;
	private UISprite HeadIcon;
	private UIImageButton PlayerBtn;
	private Msg_RankItemInfo data;
	
	void Awake()
	{
		// A missing child leaves its field null; SetOtherPlayerData uses all five without checks,
		// so each child must exist before it is called.
		Transform NamePath = BlackTechnology.SearchChild(transform, "NameLabel", -1);
		if(null != NamePath)
		{
			NameLabel = NamePath.GetComponent<UILabel>();
		}
		Transform LevelPath = BlackTechnology.SearchChild(transform, "LevelLabel", -1);
		if(null != LevelPath)
		{
			LevelLabel = LevelPath.GetComponent<UILabel>();
		}
		Transform FightPath = BlackTechnology.SearchChild(transform, "FightLabel", -1);
		if(null != FightPath)
		{
			FightLabel = FightPath.GetComponent<UILabel>();
		}
		Transform RankLabelPortPath = BlackTechnology.SearchChild(transform, "RankLabel", -1);
		if(null != RankLabelPortPath)
		{
			RankLabel = RankLabelPortPath.GetComponent<UILabel>();
		}
		Transform HeadIconPath = BlackTechnology.SearchChild(transform, "HeadIcon", -1);
		if(null != HeadIconPath)
		{
			HeadIcon = HeadIconPath.GetComponent<UISprite>();
		}
		// The button is expected on this same object; without it no click handler is attached.
		PlayerBtn = transform.GetComponent<UIImageButton>();
	}
	
	void Start()
	{
		if(null != PlayerBtn)
		{
			UIEventListener.Get(PlayerBtn.gameObject).onClick+=PlayerBtnClick;
		}
	}
	
	public void SetOtherPlayerData(Msg_RankItemInfo data)
	{
		this.data = data;
		NameLabel.text = data.Name;
		LevelLabel.text = Config.GetDictionary(8673)._CN+data.Lv.ToString();
		FightLabel.text = Config.GetDictionary(8615)._CN+data.CombatPower.ToString();
		RankLabel.text = Config.GetDictionary(8614)._CN+data.Rank.ToString();
		// The head icon is picked from a table indexed by career and sex.
		HeadIcon.spriteName = GameDefines.ProfessionHeadIcon[data.CareerId,data.SexId];
	}
	
	void PlayerBtnClick(GameObject button)
	{
		// Opens the confirm panel with the stored entry, which is null if clicked before
		// SetOtherPlayerData ran.
		UITool.OpenPanelWithData(Panels.OfflinePKConfirmPanel,data,true);
	}
	
}
