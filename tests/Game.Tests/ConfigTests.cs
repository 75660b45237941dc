using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Xunit;

// The config tables: data/config.sql built into config.db and loaded by DConfig.LoadConfig.
public class ConfigTests
{
    static string SqlPath()
    {
        DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "data", "config.sql")))
            dir = dir.Parent;
        return Path.Combine(dir.FullName, "data", "config.sql");
    }

    static string BuildDb()
    {
        string db = UnityEngine.Application.persistentDataPath + "/AssetBundle/config.db";
        ConfigDb.Build(SqlPath(), db);
        ClearTables();
        return db;
    }

    // The tables keep what they read in static dictionaries; a second load must start empty.
    internal static void ClearTables()
    {
        Type[] types;
        try { types = typeof(Config).Assembly.GetTypes(); }
        catch (ReflectionTypeLoadException e) { types = e.Types; }
        foreach (Type t in types)
        {
            if (t == null) continue;
            FieldInfo f = t.GetField("m_dicValues", BindingFlags.Public | BindingFlags.Static);
            if (f != null && f.GetValue(null) is IDictionary d)
                d.Clear();
        }
    }

    [Fact]
    public void ShippedSqlLoadsEveryTable()
    {
        BuildDb();
        DConfig.LoadConfig();

        Assert.Equal("0", Config.GetConstant("is_gm_version").getConstant1());
        Assert.Equal(1, Config.GetConstant("background_open").constant7[1]);
        Assert.Null(Config.GetConstant("no_such_key"));
        Assert.Equal("GJ_Scene_city", Config.GetSceneBase(11).sceneId);
        Assert.Equal("Model/Player", Config.GetBundles(1).path);
        Assert.Equal(100301, Config.GetLoadingTips(1).dicId);
        Assert.True(RandomName.m_dicValues.Count > 1);

        // Every Dictionary and PreFunction id that the client reads by number has its row (a missing one throws or shows nothing).
        string src = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(SqlPath())), "src");
        foreach (string file in Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories))
            foreach (Match m in Regex.Matches(File.ReadAllText(file), @"Config\.Get(Dictionary|PreFunction)\(\s*(\d+)\s*\)"))
            {
                int id = int.Parse(m.Groups[2].Value);
                Assert.True((m.Groups[1].Value == "Dictionary" ? Config.GetDictionary(id) : (object)Config.GetPreFunction(id)) != null, file + " reads " + m.Value);
            }
        // The preview walks its rows one id after another.
        for (int id = 1; id <= 11; id++)
            Assert.NotNull(Config.GetPreFunction(id));
        // Putting on an equipment reads its meshResId (one per sex, 0: the career's own mesh).
        foreach (Equip equip in Equip.m_dicValues.Values)
            Assert.Equal(2, DConfig.GetIntArray2(equip.meshResId)?.Length ?? 0);
        // The bag's cells show a count only where composition (the stack size) is above 0: every item the stand-in
        // stacks (not money, not equipment, more than one to own) has one.
        foreach (Item item in Item.m_dicValues.Values)
            if (item.type != (int)ItemDef.ItemType.VIRTUAL && item.type != (int)ItemDef.ItemType.EQUIP && item.maxOwnNum != 1)
                Assert.True(item.composition > 0, item.id + " stacks with no stack size");
        // Constants whose readers throw or lose their result without them.
        foreach (string key in new[] { "Active_Soul_Effect", "gang_fight_relive_cost", "gang_fight_relive_time", "new_player_copy_fabao",
            "new_player_copy_wing", "answerA_time", "soul_raise_rate", "soul_raise_describe", "gang_activity_conf" })
            Assert.NotNull(Config.GetConstant(key));
        // The melee's and the invasion's prompts share the one TipsPanel: they do not start in the same second.
        Assert.NotEqual(Config.GetActivity(6).actTime, Config.GetActivity(60).actTime);
        // The world-boss tab shows each wild boss's drops from the DropWorldBoss row its dropid names (none throws).
        foreach (WildBoss boss in WildBoss.m_dicValues.Values)
            Assert.True(Config.GetDropWorldBoss(boss.dropid) != null, "WildBoss " + boss.id + " has no drop row");
    }

    [Fact]
    public void DuplicateIdStopsThatTableOnly()
    {
        string db = BuildDb();
        using (SqliteConnection conn = new SqliteConnection("Data Source=" + db + ";Pooling=False"))
        {
            conn.Open();
            foreach (object[] row in new[] { new object[] { "Item", 1, "first" }, new object[] { "Item", 1, "again" },
                new object[] { "Item", 2, "after" }, new object[] { "ItemGet", 1, "next table" } })
            {
                SqliteCommand cmd = conn.CreateCommand();
                cmd.CommandText = "INSERT INTO " + row[0] + " (id, name) VALUES ($id, $name)";
                cmd.Parameters.AddWithValue("$id", row[1]);
                cmd.Parameters.AddWithValue("$name", row[2]);
                cmd.ExecuteNonQuery();
            }
        }
        DConfig.LoadConfig();

        Assert.Equal("first", Config.GetItem(1).name);
        Assert.Null(Config.GetItem(2));
        Assert.Equal("next table", Config.GetItemGet(1).name);
    }
}
