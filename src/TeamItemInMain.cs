/*
 * Shows one team member's entry in the main view: head icon, name, level and live HP, plus a click
 * menu. Init stores the member's guid, id and name and fills the static fields. Every frame,
 * Update looks the member up among other players and then among robots by name, and refreshes the
 * HP and level text. A click opens one of four menus, chosen by whether the member is hired and
 * whether the local player leads the team.
 */
using System;

using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;
using UI_framework;

public class TeamItemInMain : MonoBehaviour
{

    /// <summary>
    /// Child paths under this object, used by Awake to find its widgets.
    /// </summary>
    private const string mHeadIcon = "HeadIcon";
    private const string mLv = "HeadIcon/Lv";
    private const string mTeam = "HeadIcon/Team";
    private const string mNameLabel = "NameLabel";
    private const string mHpLabel = "HpLabel";
    private const string mHpBar = "HpLabel/Fg";
    private const string mLeaderMenu = "LeaderMenuPanel";
    private const string mMemberMenu = "MemberMenuPanel";
    private const string mLeaderHireMenu = "LeaderHireMenuPanel";
    private const string mMemberHireMenu = "MemberHireMenuPanel";
    /// <summary>
    /// Sprite names for the leader and member badges on the head icon.
    /// </summary>
    private const string mLeaderStr = "qi_02_03";
    private const string mMemberStr = "qi_01_03";


    private UISprite HeadIcon;
    private UILabel LvLabel;
    private UISprite teamIcon;
    private UILabel NameLabel;
    private UILabel HpLabel;
    private UISprite HpBar;
    private LeaderMenuPanel leaderMenuPanel;
    private MemberMenuPanel memberMenuPanel;
    private HireMemuPanel leaderHireMenuPanel;
    private HireMemuPanel memberHireMenuPanel;

    /// <summary>
    /// -1 marks an entry that Init has not filled yet; OnSelfClick ignores clicks while either id
    /// is still -1.
    /// </summary>
    private int PlayerId = -1;
    private long PlayerGuid = -1;
    private string PlayerName = string.Empty;

    void Awake()
    {
        try
        {
            HeadIcon = transform.FindChild(mHeadIcon).GetComponent<UISprite>();
            teamIcon = transform.FindChild(mTeam).GetComponent<UISprite>();
            LvLabel = transform.FindChild(mLv).GetComponent<UILabel>();
            NameLabel = transform.FindChild(mNameLabel).GetComponent<UILabel>();
            HpLabel = transform.FindChild(mHpLabel).GetComponent<UILabel>();
            HpBar = transform.FindChild(mHpBar).GetComponent<UISprite>();
            leaderMenuPanel = transform.FindChild(mLeaderMenu).GetComponent<LeaderMenuPanel>();
            // All four menus start hidden and are shown only by OnSelfClick.
            NGUITools.SetActive(leaderMenuPanel.gameObject, false);
            memberMenuPanel = transform.FindChild(mMemberMenu).GetComponent<MemberMenuPanel>();
            NGUITools.SetActive(memberMenuPanel.gameObject, false);
            leaderHireMenuPanel = transform.FindChild(mLeaderHireMenu).GetComponent<HireMemuPanel>();
            NGUITools.SetActive(leaderHireMenuPanel.gameObject, false);
            memberHireMenuPanel = transform.FindChild(mMemberHireMenu).GetComponent<HireMemuPanel>();
            NGUITools.SetActive(memberHireMenuPanel.gameObject, false);
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamItemInMain,Awake Error: " + ex.StackTrace);
        }
    }

    void Start()
    {
        if (null != this.gameObject)
        {
            // Uses += so any click handlers already on this object are kept.
            UIEventListener.Get(this.gameObject).onClick += OnSelfClick;
        }
    }

    void Update()
    {
        try
        {
            SpritePlayer player = Singleton<SpriteManager>.Instance.GetOtherPlayer(PlayerId);
            //如果没有找到，则从机器人列表中查找
            if (null == player)
            {
                // Robots are not found by id, so they are matched by character name instead; the
                // first robot with an equal name wins.
                Dictionary<int, SpritePlayer>.Enumerator enumerator = Singleton<SpriteManager>.Instance.GetRobotEnumerator();
                while (enumerator.MoveNext())
                {
                    SpritePlayer sprite = enumerator.Current.Value;
                    if (sprite.charName.Equals(PlayerName))
                    {
                        player = sprite;
                        break;
                    }
                }
            }

            if (null != player)
            {
                HpLabel.text = player.curHp + "/" + player.maxhp;
                // Example: curHp 250 and maxhp 1000 give a fill of 0.25. Multiplying by 1.0f
                // forces float division, since integer division would give 0.
                HpBar.fillAmount = (player.curHp * 1.0f) / player.maxhp;
            }

            if (Singleton<TeamModel>.Instance.IsHiredMember(PlayerId))
            {
                // Hired members always show "??" for level. The bracketed hex codes are NGUI color
                // tags: yellow for a member found in the scene, grey for the fallback from
                // TeamModel.
                LvLabel.text = "[FFF68C]??";
            }
            else
            {
                if (null != player)
                {
                    LvLabel.text = "[FFF68C]" + player.level;
                }
                else
                {
                    int level = Singleton<TeamModel>.Instance.GetMemberLevel(PlayerId);
                    // A level of 0 or less from TeamModel counts as unknown and shows as "??".
                    LvLabel.text = "[808080]" + ((level > 0) ? level + "" : "??");
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamItemInMain,Update Error: " + ex.StackTrace);
        }
    }

    public void Init(
          long playerGuid
        , int playerId
        , string name
        , int lv
        , int careerId
        , int sexId
        , int curHp
        , int maxHp
        , int isLeader
        )
    {
        try
        {
            PlayerGuid = playerGuid;
            PlayerId = playerId;
            PlayerName = name;
            NameLabel.text = name;
            // Update rewrites LvLabel every frame, so this "Lv." text shows only until the next
            // frame.
            LvLabel.text = "Lv." + (Singleton<TeamModel>.Instance.IsHiredMember(playerId) ? "??" : lv.ToString());
            // The head sprite comes from a two-dimensional table indexed by career and sex, so
            // both ids must be inside its bounds.
            HeadIcon.spriteName = GameDefines.ProfessionHeadIcon[careerId, sexId];
            HpLabel.text = curHp + "/" + maxHp;
            // Any isLeader value above zero shows the leader badge.
            teamIcon.spriteName = isLeader > 0 ? mLeaderStr : mMemberStr;
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamItemInMain,Init Error: " + ex.StackTrace);
        }
    }

    private void OnSelfClick(GameObject button)
    {
        try
        {
            // Clicks do nothing when the local player has no team, when the entry is still empty,
            // or when the entry is the local player.
            if (null == Singleton<TeamModel>.Instance.TeamInfo
                || !Singleton<TeamModel>.Instance.TeamInfo.HasTeamId)
            {
                return;
            }
            if (PlayerId == -1 || PlayerGuid == -1)
            {
                return;
            }
            if (PersonControl.Instance.playerId == PlayerId)
            {
                return;
            }

            int idx = 1;
            int.TryParse(this.gameObject.name, out idx);
            // Four menus cover the cases: hired or regular member, seen by the team leader or by
            // an ordinary member. Each menu is made active before its Init call.
            if (Singleton<TeamModel>.Instance.IsHiredMember(PlayerId))
            {
                if (Singleton<TeamModel>.Instance.isLeader)
                {
                    if (null != leaderHireMenuPanel)
                    {
                        NGUITools.SetActive(leaderHireMenuPanel.gameObject, true);
                        leaderHireMenuPanel.Init(PlayerGuid, PlayerId, PlayerName, true);
                    }
                }
                else
                {
                    if (null != memberHireMenuPanel)
                    {
                        NGUITools.SetActive(memberHireMenuPanel.gameObject, true);
                        memberHireMenuPanel.Init(PlayerGuid, PlayerId, PlayerName, true);
                    }
                }
            }
            else
            {
                if (Singleton<TeamModel>.Instance.isLeader)
                {
                    if (null != leaderMenuPanel)
                    {
                        NGUITools.SetActive(leaderMenuPanel.gameObject, true);
                        leaderMenuPanel.Init(PlayerGuid, PlayerId, PlayerName, true);
                    }
                }
                else
                {
                    if (null != memberMenuPanel)
                    {
                        NGUITools.SetActive(memberMenuPanel.gameObject, true);
                        memberMenuPanel.Init(PlayerGuid, PlayerId, PlayerName, true);
                    }
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("TeamItemInMain,OnSelfClick Error: " + ex.StackTrace);
        }
    }
}
