/*
 * One selectable row in the gang-member list of the wedding invite screen. Init binds the labels,
 * status sprite and invite button under fixed child paths and wires the button's click.
 * SetGangItem stores the member, fills the text, and shows either the status sprite or the invite
 * button depending on WeddingManager's invited check. RefreshState repeats that check for the
 * stored member, so Init and SetGangItem must run before it. A click passes this row to every
 * handler registered through SetClickHanedle.
 */
using fastJSON;
using UnityEngine;
using selnero.message;
using ShjxCore;
using SHJXCORE;

public class WeddingGangItem : PanelBase {
	// components
	private const string levelPath = "Labels/1_LevelLabel";
	private const string namePath = "Labels/2_NameLabel";
	private const string jobPath = "Labels/3_JobLabel";
	private const string onlineLabelPath = "Labels/5_OnlineLabel";
	private const string statusLabelPath = "Labels/4_StatusLabel";
	private const string inviteButtonPath = "InvateButton";

	private UILabel levelLabel;
	private UILabel nameLabel;
	private UILabel jobLabel;
	private UILabel onlineLabel;
	private UISprite statusSprite;
	private UIImageButton inviteButton;

	// data
	private Msg_GangMember memberInfo;

	public delegate void ItemClickHandle(WeddingGangItem item);
	private ItemClickHandle ClickHandle = null;

	public WeddingGangItem() {
	}

	public override void Init() {
		try {
			base.Init();
			levelLabel = AddSubObject<UILabel>(levelPath);
			nameLabel = AddSubObject<UILabel>(namePath);
			jobLabel = AddSubObject<UILabel>(jobPath);
			onlineLabel = AddSubObject<UILabel>(onlineLabelPath);
			statusSprite = AddSubObject<UISprite>(statusLabelPath);
			inviteButton = AddSubObject<UIImageButton>(inviteButtonPath);

			// Assigning onClick replaces any earlier listener on the button, so running Init again
			// leaves a single wiring.
			UIEventListener.Get(inviteButton.gameObject).onClick = OnInviteClick;
		}
		catch (UnityException e) {
			LogManager.Log(e.ToString(), LogType.FULL);
		}
	}

	public void SetGangItem(Msg_GangMember member) {
		this.memberInfo = member;

		levelLabel.text = "Lv" + member.MemberLevel;
		nameLabel.text = member.MemberName;
		jobLabel.text = GangManager.Instance.GetGangJobName(member.MemberJob);
		// The online label is always cleared for gang rows.
		onlineLabel.text = string.Empty;
		
		bool isAlreadyInvited = WeddingManager.Instance.IsAlreadyInvited(member.MemberGuid);
		// The sprite and the button are toggled in opposite directions, so exactly one of them is
		// visible.
		NGUITools.SetActive(statusSprite.gameObject, isAlreadyInvited);
		NGUITools.SetActive(inviteButton.gameObject,!isAlreadyInvited);
	}

	public void RefreshState() {
		bool isAlreadyInvited = WeddingManager.Instance.IsAlreadyInvited(memberInfo.MemberGuid);
		NGUITools.SetActive(statusSprite.gameObject, isAlreadyInvited);
		NGUITools.SetActive(inviteButton.gameObject,!isAlreadyInvited);
	}

	public Msg_GangMember GetMemberInfo() {
		return memberInfo;
	}

	public void SetClickHanedle(ItemClickHandle handle) {
		// Handlers are combined with +=, so each call adds another handler and one click runs all
		// of them.
		ClickHandle += handle;
	}

	private void OnInviteClick(GameObject button) {
		if(ClickHandle != null) {
			ClickHandle(this);
		}
	}

	private void OnDestroy() {
		// Dropping the handlers on destroy releases the delegates that point at the owning panel.
		ClickHandle = null;
	}
	
}
