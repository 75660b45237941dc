/*
 * A list entry that shows one friend's name in its "1_NameLabel" child and keeps that friend's
 * name and guid for sending mail.
 */
using UnityEngine;

public class MailSendFriendItem : PanelBase
{
	private UILabel nameLabel;

	private const string nameLabelPath = "1_NameLabel";

	public long PlayerGuid { get; set; }

	public string PlayerName { get; set; }

	public override void Init()
	{
		try
		{
			base.Init();
			nameLabel = AddSubObject<UILabel>("1_NameLabel");
		}
		catch (UnityException ex)
		{
			LogManager.Log(ex.ToString(), LogType.Error);
		}
	}

	/// <summary>
	/// Init must run first so that nameLabel is set; the same string goes to both the label and
	/// PlayerName.
	/// </summary>
	public void SetPlayerInfo(string playerName, long guid)
	{
		PlayerName = nameLabel.text = playerName;
		PlayerGuid = guid;
	}
}
