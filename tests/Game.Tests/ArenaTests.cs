using GameServer;
using selnero.message;
using UnityEngine;
using Xunit;

// The arena, played in the shared game (GameFixture): the activity hall's PvP
// category opens the arena's page, which shows the entrants just above the hero to challenge and the
// ladder.
[Collection("Game")]
public class ArenaTests
{
    const string Hall = "/UI Root/Camera/StretchObj/ActivityPanelNew(Clone)";
    const string Entries = Hall + "/CopySelect/ScrollView_Right/ScrollGrid";
    const string Page = Hall + "/ArenaPanel(Clone)";
    const string Cards = Page + "/Info/Player/SrollView_Players/Players/";
    const string Result = "/UI Root/Camera/StretchObj/PKResultPanel(Clone)";
    const string Tips = "/UI Root/Camera/StretchObj/TipsPanel(Clone)";
    readonly GameFixture m_game;

    public ArenaTests(GameFixture game)
    {
        m_game = game;
    }

    Session Hero
    {
        get { return m_game.Server.Game.SessionOf(PersonControl.Instance.playerId); }
    }

    static string Text(int dictionary, params object[] args)
    {
        return string.Format(Config.GetDictionary(dictionary)._CN, args);
    }

    static string Label(string path)
    {
        GameObject label = GameObject.Find(path);
        return label == null || !label.activeInHierarchy ? null : label.GetComponent<UILabel>().text;
    }

    void Click(string path)
    {
        m_game.Command("click " + path);
        m_game.Player.Run(0.3f);
    }

    // At level 31 (whose Exp row holds the arena's points): MainPanel's activity button, the PvP
    // category, the arena's entry.
    void OpenArena()
    {
        m_game.Gm("levelup 31");
        Click("/UI Root/Camera/MainPanel(Clone)/FuncModule/ButtonsPanel/SortButtons/a_ActivityBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Hall) != null, 10f));
        m_game.Player.Run(0.5f);
        Click(Hall + "/CopySelect/ScrollView/ScrollGrid/46");
        Click(Entries + "/8/5_go");
        Assert.True(m_game.RunUntil(() => Label(Page + "/Info/Player/Infor/MainInfo1") == Arena.RankOf(Hero.Role).ToString(), 5f));
    }

    void CloseArena()
    {
        Click(Hall + "/BG/CloseBtn");
        Assert.True(m_game.RunUntil(() => GameObject.Find(Hall) == null, 3f));
    }

    GameServer.Arena Arena
    {
        get { return m_game.Server.Game.Area<GameServer.Arena>(); }
    }

    // The arena's page shows the hero's rank, the challenges left and the three entrants just
    // above it; a refresh while it cools down shows the game's tip and changes nothing; the rewards of
    // the ranks, and the rank tab shows the ladder from its top.
    [Fact]
    public void TheArenaShowsTheEntrantsAboveTheHeroAndTheLadder()
    {
        int level = PersonControl.Instance.level;
        OpenArena();
        int rank = Arena.RankOf(Hero.Role);
        Msg_RankItemInfo above = Arena.Item(rank - 2), next = Arena.Item(rank - 3);
        Assert.Equal(above.Name + " Lv" + above.Lv, Label(Cards + "0_PlayerInArena/Info/Name"));
        Assert.Equal(Text(8614) + "[FFFF00]" + next.Rank, Label(Cards + "1/Info/Rank"));
        Assert.StartsWith(Text(6701) + ": ", Label(Page + "/Info/Player/Infor/RemainTimes"));

        Click(Page + "/Info/Player/SrollView_Players/Refresh");
        Assert.Matches("[0-9]+" + Text(6712, ""), m_game.Screen());
        Assert.Equal(above.Name + " Lv" + above.Lv, Label(Cards + "0_PlayerInArena/Info/Name"));

        // the rank rewards of the hero's level group
        const string Rewards = "/UI Root/Camera/StretchObj/ArenaRewardPanel(Clone)";
        Click(Page + "/Info/Player/Btns/Collect");
        Assert.Equal(Text(6718, "1—3"), Label(Rewards + "/Rewards/Grid/ArenaRewardItem(Clone)/Rank"));
        Assert.Equal("2000", Label(Rewards + "/Rewards/Grid/ArenaRewardItem(Clone)/Rewards/1/CountLabel"));
        Click(Rewards + "/Close");

        Click(Page + "/Other/Toggles/Rank");
        Assert.True(m_game.RunUntil(() => Label(Page + "/Info/Rank/Info/Page") == "1/1", 3f));
        Assert.EndsWith(Arena.Item(0).Name, Label(Page + "/Info/Rank/ScrollView_Rank/Grid/0/Name"));
        Assert.EndsWith(Arena.Item(1).CombatPower.ToString(), Label(Page + "/Info/Rank/ScrollView_Rank/Grid/1/Fight"));
        Assert.Equal(Text(6702) + " " + rank, Label(Page + "/Info/Rank/Info/MyRank"));
        CloseArena();
        m_game.Gm("levelup " + System.Math.Max(level, 31));
    }

    // The page shows beside its 真气 and 经验 icons what a loss pays (its level's Exp row,
    // areafail); a challenge of the entrant just above carries the hero to the arena, where its mirage
    // stands; the hero's auto-fight (on in the arena) beats it, the result shows the hero's new rank,
    // which the ladder holds, and the win's 真气 and exp it lists (areawin) are the hero's (真气's tip
    // shown) back in the city; the arena's record tells of the fight, and the new rank's reward is collected once.
    [Fact]
    public void TheHeroBeatsTheMirageOfTheEntrantAboveAndTakesItsPlace()
    {
        int level = PersonControl.Instance.level;
        const string Rewards = "/UI Root/Camera/StretchObj/ArenaRewardPanel(Clone)";
        OpenArena();
        int rank = Arena.RankOf(Hero.Role), city = Hero.Role.SceneId, exp = Hero.Role.Exp;
        Exp points = Config.GetExp(31);
        System.Func<int[], int, int> paid = (pairs, item) => pairs[System.Array.IndexOf(pairs, item) + 1];
        const int SkillPoints = 100006, ExpItem = 100005;
        int skill = PersonControl.Instance.skillPoint;
        Assert.Equal(paid(points.areafail, SkillPoints).ToString(), Label(Page + "/Info/Player/Infor/MainInfo"));
        Assert.Equal(paid(points.areafail, ExpItem).ToString(), Label(Page + "/Info/Player/Infor/MainInfo2"));
        System.Func<bool> inCity = () => SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID == city && UIControl.GetPanel("MainPanel") != null && UIControl.GetPanel("MainPanel").IsShown;
        try
        {
            Click(Cards + "0_PlayerInArena/Challenge");
            Assert.True(m_game.RunUntil(() => Label(Result + "/ExoInfo/Info") == Text(7215, rank - 1), 60f));
            // the skill point pushed with the result, and its tip (a few seconds' float)
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.skillPoint == skill + paid(points.areawin, SkillPoints), 5f));
            Assert.Contains(AttrUtility.getStr(SkillPoints, paid(points.areawin, SkillPoints)), m_game.Screen());
            // the panel's Start (a frame after it shows) joins btn_out to its handler
            m_game.Player.Run(0.5f);
            Assert.EndsWith(Text(7216), Label(Result + "/ExoInfo/result_draw/Label"));
            foreach (int item in new[] { SkillPoints, ExpItem })
                Assert.Contains("AttrLabel: " + Config.GetItem(item).name + ":" + paid(points.areawin, item), m_game.Screen());
            Assert.Equal(rank - 1, Arena.RankOf(Hero.Role));

            // the tournament's sign-up prompt, shown on entering the arena while it takes sign-ups, is declined
            if (Label(Tips + "/Anchor_Center/ContentLabel") == Text(8634))
                Click(Tips + "/Anchor_Bottom/1_CancelButton");
            Click(Result + "/btn_out");
            Assert.True(m_game.RunUntil(inCity, 30f));
            Assert.Null(Hero.Role.ArenaFight);
            Assert.True(m_game.RunUntil(() => Label("/UI Root/Camera/MainPanel(Clone)/ExpModule/CurExpLabel") == (exp + paid(points.areawin, ExpItem)).ToString(), 5f));

            // the arena's record tells of the fight
            Msg_RankItemInfo beaten = Arena.Item(rank - 1);
            OpenArena();
            Click(Page + "/Info/Player/Btns/Record");
            string record = Label(Page + "/Info/Record/ScrollView/Grid/0/Label");
            Assert.StartsWith(Text(6710) + Text(7210, 0, beaten.Name, points.areawin[1], Config.GetItem(points.areawin[0]).name).Substring(2), record);
            Click(Page + "/Info/Record/Other/Close");

            // the new rank's reward (its level group's list) collected once a day: the coins in the
            // bag, a second Collect refused with its tip
            int[] reward = System.Linq.Enumerable.First(ArenaReward.m_dicValues.Values, r => r.upperLimit <= rank - 1 && rank - 1 <= r.lowerLimit).primaryReward;
            int coins = PersonControl.Instance.GetPlayerGold() + reward[System.Array.IndexOf(reward, 100001) + 1];
            Click(Page + "/Info/Player/Btns/Collect");
            Click(Rewards + "/Collect");
            Assert.True(m_game.RunUntil(() => PersonControl.Instance.GetPlayerGold() == coins, 5f));
            Click(Rewards + "/Collect");
            Assert.True(m_game.RunUntil(() => m_game.Screen().Contains(Text(GameServer.Reward.Taken)), 5f));
            Assert.Equal(coins, PersonControl.Instance.GetPlayerGold());
            Click(Rewards + "/Close");
            CloseArena();
        }
        finally
        {
            // even after a failure the hero leaves as a player would: the prompt declined, the result's way out, the hall closed
            if (Label(Tips + "/Anchor_Center/ContentLabel") != null)
                Click(Tips + "/Anchor_Bottom/1_CancelButton");
            if (GameObject.Find(Result) != null)
                Click(Result + "/btn_out");
            m_game.RunUntil(inCity, 30f);
            if (GameObject.Find(Rewards) != null)
                Click(Rewards + "/Close");
            if (GameObject.Find(Hall) != null)
                Click(Hall + "/BG/CloseBtn");
            m_game.Gm("levelup " + System.Math.Max(level, 31));
        }
    }

    // In a fight (with an entrant too strong to be beaten in it), MainPanel's exit button
    // asks to give it up (Dictionary 4045): cancelled, the fight goes on; confirmed, it is lost: the
    // result shows the loss, the rank kept and the loss's exp (areafail), the hero's back in the city.
    [Fact]
    public void TheHeroGivesUpAFightByMainPanelsExitButton()
    {
        int level = PersonControl.Instance.level;
        const string Exit = "/UI Root/Camera/MainPanel(Clone)/FuncModule/StayDisplay/ExitBtn";
        OpenArena();
        int rank = Arena.RankOf(Hero.Role), city = Hero.Role.SceneId, exp = Hero.Role.Exp;
        int[] loss = Config.GetExp(31).areafail;
        int paid = loss[System.Array.IndexOf(loss, 100005) + 1];
        Click(Cards + "1/Challenge");
        Assert.True(m_game.RunUntil(() => SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID == Config.GetArena(300).sceneBaseId && Label(Exit + "/Label") != null, 30f));
        // the tournament's sign-up prompt, shown on entering the arena while it takes sign-ups, is declined
        if (Label(Tips + "/Anchor_Center/ContentLabel") == Text(8634))
            Click(Tips + "/Anchor_Bottom/1_CancelButton");
        Click(Exit);
        Assert.True(m_game.RunUntil(() => Label(Tips + "/Anchor_Center/ContentLabel") == Text(4045), 3f));
        Click(Tips + "/Anchor_Bottom/1_CancelButton");
        Assert.False(Hero.Role.ArenaFight.Over);
        Click(Exit);
        Assert.True(m_game.RunUntil(() => Label(Tips + "/Anchor_Center/ContentLabel") == Text(4045), 3f));
        Click(Tips + "/Anchor_Bottom/0_OKButton");
        Assert.True(m_game.RunUntil(() => Label(Result + "/ExoInfo/Info") == Text(7214), 5f));
        m_game.Player.Run(0.5f);
        Assert.Equal(Text(7217), Label(Result + "/ExoInfo/result_draw/Label"));
        Assert.True(GameFixture.Shows(Config.GetItem(100005).name + ":" + paid));
        Assert.Equal(rank, Arena.RankOf(Hero.Role));
        Click(Result + "/btn_out");
        Assert.True(m_game.RunUntil(() => Hero.Role.SceneId == city && Label("/UI Root/Camera/MainPanel(Clone)/ExpModule/CurExpLabel") == (exp + paid).ToString(), 30f));
        m_game.Gm("levelup " + System.Math.Max(level, 31));
    }

    // Another role, placed below the hero, challenges it and beats the hero's mirage: the hero is
    // told of the lost defence, its record file tells of it with the place the hero holds now, and the
    // arena's record shows it.
    [Fact]
    public void AnotherRoleBeatsTheHerosMirageAndTheRecordTellsTheHerosNewPlace()
    {
        int rank = Arena.RankOf(Hero.Role);
        string records = Application.persistentDataPath + "//" + PersonControl.Instance.guid + ".txt";
        using (OtherPlayer rival = new OtherPlayer(m_game.Server, "Rival09"))
        {
            rival.Send(new CGOutLineArena());
            Assert.NotNull(rival.Receive<GCOutLineArenaRet>());
            rival.Send(new CGCreatePKCopyScene { PlayerId = Hero.Role.Guid });
            Assert.Equal(0, rival.Receive<GCCreatePKCopySceneRet>().RetCode);
            Role role = m_game.Server.Game.SessionOf(rival.PlayerId).Role;
            CGAttack attack = new CGAttack { Skill = role.Skills[0] };
            attack.AddTargetInfo(new Msg_TargetInfo { ToId = (int)Hero.Role.Guid, ToType = (int)Enum_ObjType.OBT_ROBOT });
            lock (m_game.Server.Game)
                role.ArenaFight.Hp = 1;
            rival.Send(attack);
            Assert.Equal(1, rival.Receive<GCFinishCopyScene>().Grade);
            string told = Text(7213, "", "Rival09") + Text(7215, "[FF0000]" + (rank + 1) + "[-]");
            Assert.True(m_game.RunUntil(() => PKDataModel.Instance.ReadPLRecordInfoFromFile(records, 1)?[0].EndsWith(told) == true, 5f));
            Assert.Equal(rank + 1, Arena.RankOf(Hero.Role));
            rival.Send(new CGCopyExit());
        }
        OpenArena();
        Click(Page + "/Info/Player/Btns/Record");
        Assert.StartsWith(Text(6710) + Text(7213, 0, "Rival09").Substring(2), Label(Page + "/Info/Record/ScrollView/Grid/0/Label"));
        Click(Page + "/Info/Record/Other/Close");
        CloseArena();
    }

    // The GM's clearactivitytimes (a new day) gives back the challenges made today: the page's
    // refresh, once its cooldown is over, shows them.
    [Fact]
    public void ANewDayGivesBackTheArenasChallenges()
    {
        int level = PersonControl.Instance.level;
        Hero.Role.ArenaDay = System.DateTime.Today;
        Hero.Role.ArenaDone = Config.GetArena(300).chance;
        m_game.Gm("clearactivitytimes");
        // the monster invasion the new day starts is declined
        if (m_game.RunUntil(() => Label(Tips + "/Anchor_Center/ContentLabel") == Text(523405), 2f))
            Click(Tips + "/Anchor_Bottom/1_CancelButton");
        OpenArena();
        const string Refresh = Page + "/Info/Player/SrollView_Players/Refresh";
        Assert.True(m_game.RunUntil(() => GameObject.Find(Refresh + "/Bg") != null, 12f));
        Click(Refresh);
        Assert.True(m_game.RunUntil(() => Label(Page + "/Info/Player/Infor/RemainTimes") == Text(6701) + ": " + Config.GetArena(300).chance, 3f));
        CloseArena();
        m_game.Gm("levelup " + System.Math.Max(level, 31));
    }
}
