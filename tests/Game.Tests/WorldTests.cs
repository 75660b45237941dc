using SHJXCORE;
using selnero.message;
using UnityEngine;
using Xunit;

// Runs alone: it adds rows to the config tables that ConfigTests clears and reloads.
[CollectionDefinition("World", DisableParallelization = true)]
public class WorldCollection { }

[Collection("World")]
public class WorldTests
{
    [Fact]
    public void PlayerBaseInfoFillsTheHero()
    {
        // LoginManager's fields read the server state texts 1100..1106 of the Dictionary table.
        for (int id = 1100; id <= 1106; id++)
            if (null == Config.GetDictionary(id))
                Dictionary.m_dicValues[id] = new Dictionary();
        PersonControl hero = new GameObject("hero").AddComponent<PersonControl>();
        PersonControl.Instance = hero;
        Singleton<LoginManager>.Instance.PlayerID = 1001;

        Msg_PlayerBaseInfo info = new Msg_PlayerBaseInfo();
        info.PlayerId = 1001;
        info.CharName = "Lanfeng";
        info.Level = 27;
        info.Gold = 350;
        Msg_HumanBaseInfo attr = new Msg_HumanBaseInfo();
        attr.CurHp = 820;
        attr.MaxHp = 1000;
        info.AttrInfo = attr;

        Singleton<SpriteManager>.Instance.SetPlayerBaseInfo(info);

        Assert.Equal("Lanfeng", hero.charName);
        Assert.Equal(27, hero.level);
        Assert.Equal(820, hero.curHp);
        Assert.Equal(1000, hero.maxhp);
        Assert.Equal(350, hero.GetPlayerGold());
        Assert.True(hero.isInit);

        // Base info of another player is not the hero's.
        info.PlayerId = 2002;
        info.Level = 60;
        Singleton<SpriteManager>.Instance.SetPlayerBaseInfo(info);
        Assert.Equal(27, hero.level);
        // Left in the engine, it would tick in a later test's frames and make the managers that read
        // the config once (ChargeDataModel, CardManager) from tables not yet loaded.
        Object.DestroyImmediate(hero.gameObject);
    }

    [Fact]
    public void StatusBitsAreSetAndCleared()
    {
        SpritePlayer sprite = new GameObject("other").AddComponent<SpritePlayer>();
        int both = StatusNdx.Death | StatusNdx.Attacking;

        // GCStatusChanged: the whole mask and the bits it changed.
        sprite.SetStatus(both, both, new int[0]);
        Assert.True(sprite.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD));
        Assert.True(sprite.IsOnStatus(StatusNdx.Attacking));
        Assert.False(sprite.IsOnStatus(GameDefines.ROLE_STATUS_POS_RIDE));

        // Only the changed bit moves: the skill ends, the sprite stays dead.
        sprite.SetStatus(0, StatusNdx.Attacking, new int[0]);
        Assert.False(sprite.IsOnStatus(StatusNdx.Attacking));
        Assert.True(sprite.IsOnStatus(StatusNdx.Death));

        sprite.Relive(1f, 0f, 2f, 100, 50);
        Assert.False(sprite.IsOnStatus(StatusNdx.Death));
        Assert.Equal(100, sprite.curHp);
        Object.DestroyImmediate(sprite.gameObject);
    }
}
