// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the battle area. The scene's monsters (the MonsterBase rows whose map is the scene, at their pos)
// are shown to a client that entered the scene (GCNewChar); CGAttack is answered with GCSkillStart and
// GCDamageDetail, the damage computed from the attacker's attack, the skill's SkillBase row and the
// target's (a monster's or another player's) defence and hp, and the skill's buff (GCNewImpact, GCDelImpact when it ends); a dead monster leaves its drops (GCItemDrop, from its DropBase row) and its
// exp to the killer (GCGainExpTips, which may raise the level), and comes back after a while; a monster
// that was hit, or an aggressive one that sees the hero (MonsterAi), follows and strikes back until
// the hero dies (CGResurgence revives it) or runs beyond its follow area (GCGiveupPursuit). Drops are
// picked up (CGDropPickUp) into the bag; the PK mode is switched among the scene's modes. The scene's
// air walls (its Obstacle rows) are shown with its monsters. A role whose soul is sent to fight is
// told the status that lets the auto-fight call the soul up (GCStatusChanged).
using System;
using System.Collections.Generic;
using AttributeDef;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int PkMode = (int)Enum_PKModeType.PK_MODE_PEACE;
        public int KilledMonsters;
        // The buffs a skill put on the role: its SkillBuff row and when it ends (ms since 1970), by
        // the index the client keeps it under.
        public Dictionary<int, (SkillBuff Row, long Ends)> Buffs = new Dictionary<int, (SkillBuff, long)>();
        public int NextBuffIndex = 1;
        // The status bits last told to the clients (GCStatusChanged).
        public int Status;
    }

    public class Battle : Area
    {
        // A monster comes back this long after its death (ms).
        const int RespawnTime = 10000;
        // The SkillBuff type that raises the attack by its typePar1 while it lasts.
        const int AttackBuff = 2;
        // The codes the client shows as the Dictionary words them.
        const int NotEnoughGold = 301651;
        const int PickedUp = (int)ReturnCode.GS_PICKUPITEM_SUCCEED;
        const int PickUpFailed = 8825;      // the bag is full
        // Msg_SoulInfo.Pos of the soul sent to fight.
        const int FightingSoul = GameDefines.SOUL_POS_FIGHT;

        class Monster
        {
            public int Id;
            public MonsterBase Row;
            public long SceneId;            // its Role.Place
            public int X, Y, Z;             // cm
            public int Hp;
            public Session Target;          // the role it follows and strikes
            public long NextStrike;         // ms since 1970
            public long RespawnAt;          // ms since 1970 once dead; 0 alive
            public bool Once;               // called up by another area: it does not come back
            public Dictionary<Session, int> Hits = new Dictionary<Session, int>();  // the hp each role took from it
        }

        // What a killer may pick up: a kill's drops by their list index, each item by its index.
        class Drop
        {
            public Session Owner;
            public Dictionary<int, Msg_DropItem> Items = new Dictionary<int, Msg_DropItem>();
        }

        readonly List<Monster> m_monsters = new List<Monster>();
        readonly HashSet<int> m_spawned = new HashSet<int>();
        readonly Dictionary<Session, long> m_inScene = new Dictionary<Session, long>();
        readonly Dictionary<int, Drop> m_drops = new Dictionary<int, Drop>();
        readonly Random m_random = new Random();
        int m_nextMonsterId = 1000001;
        int m_nextDropList = 1;

        public override void EnterScene(Session session)
        {
            Role role = session.Role;
            // A client that enters a scene has left the one before: the monsters there follow it no more.
            Unfollow(session);
            m_inScene[session] = role.Place;
            // The client makes its hero anew in each scene (ResUtil), with no status bits: told again.
            role.Status = 0;
            // A scene that does not offer the role's PK mode puts it in its first one.
            SceneBase scene = Config.GetSceneBase(role.SceneId);
            int[] modes = scene != null ? DConfig.GetIntArray(scene.pkModeGroup) : new int[0];
            if (modes.Length > 0 && Array.IndexOf(modes, role.PkMode) < 0)
            {
                role.PkMode = modes[0];
                GCChangePKMode mode = new GCChangePKMode();
                mode.Mode = role.PkMode;
                session.Send(mode);
            }
            if (m_spawned.Add(role.SceneId))
            {
                foreach (MonsterBase row in MonsterBase.m_dicValues.Values)
                    if (row.map == role.SceneId)
                        Spawn(row, role.SceneId);
            }
            GCNewChar chars = new GCNewChar();
            foreach (Monster m in m_monsters)
                if (m.RespawnAt == 0 && m.SceneId == role.Place)
                    chars.AddCharList(CharInfo(m, role));
            // The scene's air walls (Obstacle rows), which the client builds by their id.
            foreach (Obstacle wall in Obstacle.m_dicValues.Values)
                if (wall.sceneID == role.SceneId)
                {
                    Msg_CharInfo c = new Msg_CharInfo();
                    c.CharId = wall.id;
                    c.ObjType = (int)Enum_ObjType.OBT_NPC;
                    c.ModelId = wall.id;
                    c.SceneId = role.SceneServerId;
                    chars.AddCharList(c);
                }
            if (chars.charListCount > 0)
                session.Send(chars);
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.PkMode = role.PkMode;
        }

        Monster Spawn(MonsterBase row, long sceneId)
        {
            Monster m = new Monster();
            m.Id = m_nextMonsterId++;
            m.Row = row;
            m.SceneId = sceneId;
            int[] p = DConfig.GetIntArray3(row.pos);
            m.X = p[0];
            m.Y = p[1];
            m.Z = p[2];
            m.Hp = (int)row.health;
            m_monsters.Add(m);
            return m;
        }

        // Another area calls up a monster of the row (a gang's defence wave) where the row puts it in
        // the scene (a Role.Place), shown to the clients there; killed, it does not come back. Its object id.
        public int CallUp(MonsterBase row, long sceneId)
        {
            Monster m = Spawn(row, sceneId);
            m.Once = true;
            foreach (Session s in Watching(sceneId))
            {
                GCNewChar chars = new GCNewChar();
                chars.AddCharList(CharInfo(m, s.Role));
                s.Send(chars);
            }
            return m.Id;
        }

        public bool Alive(int id)
        {
            return m_monsters.Exists(m => m.Id == id);
        }

        // Whether a monster of the MonsterBase row lies killed, not yet back.
        public bool Down(int rowId)
        {
            return m_monsters.Exists(m => m.Row.id == rowId && m.RespawnAt > 0);
        }

        // The hp each role took from the monster, null when it is gone.
        public Dictionary<Session, int> Hits(int id)
        {
            return m_monsters.Find(x => x.Id == id && x.RespawnAt == 0)?.Hits;
        }

        // A monster called up goes from the scene (its time is over).
        public void Dismiss(int id)
        {
            Monster m = m_monsters.Find(x => x.Id == id);
            if (m == null)
                return;
            m_monsters.Remove(m);
            GCDeleteChar gone = new GCDeleteChar();
            gone.AddCharList(new Msg_CharInfo { CharId = m.Id, ObjType = (int)Enum_ObjType.OBT_NPC });
            SendAll(m, gone);
        }

        // A monster as the client places it: an enemy NPC whose model is its MonsterBase row.
        static Msg_CharInfo CharInfo(Monster m, Role role)
        {
            Msg_CharInfo c = new Msg_CharInfo();
            c.CharId = m.Id;
            c.ObjType = (int)Enum_ObjType.OBT_NPC;
            c.ModelId = m.Row.id;
            c.PosX = m.X;
            c.PosY = m.Y;
            c.PosZ = m.Z;
            c.SceneId = role.SceneServerId;
            c.MaxHP = (int)m.Row.health;
            c.HP = m.Hp;
            c.Lv = m.Row.lv;
            c.Name = m.Row.monsterName;
            c.MoveSpeed = m.Row.speed;
            c.FightCamp = m.Row.fightCamp;
            return c;
        }

        // The sessions whose clients are in this scene.
        List<Session> Watching(long sceneId)
        {
            List<Session> list = new List<Session>();
            foreach (KeyValuePair<Session, long> p in m_inScene)
                if (p.Key.Role != null && p.Value == sceneId)
                    list.Add(p.Key);
            return list;
        }

        void SendAll(Monster m, PacketDistributed msg)
        {
            foreach (Session s in Watching(m.SceneId))
                s.Send(msg);
        }

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGAttack m:
                    Attack(session, m);
                    return true;
                case CGResurgence m:
                    Resurgence(session, m.ReliveType);
                    return true;
                case CGDropPickUp m:
                    PickUp(session, m);
                    return true;
                case CGChangePKMode m:
                    {
                        // Only a mode the scene's pkModeGroup offers.
                        SceneBase scene = Config.GetSceneBase(role.SceneId);
                        if (scene == null || Array.IndexOf(DConfig.GetIntArray(scene.pkModeGroup), m.Mode) < 0)
                            return true;
                        role.PkMode = m.Mode;
                        GCChangePKMode changed = new GCChangePKMode();
                        changed.Mode = m.Mode;
                        session.Send(changed);
                        GCRefeshPkMode others = new GCRefeshPkMode();
                        others.PlayerId = role.PlayerId;
                        others.PkMode = m.Mode;
                        foreach (Session s in Watching(role.Place))
                            if (s != session)
                                s.Send(others);
                        return true;
                    }
                case CGAskMonsterOwner m:
                    {
                        Monster monster = m_monsters.Find(x => x.Id == m.CharId);
                        GCAskMonsterOwnerRet owner = new GCAskMonsterOwnerRet();
                        owner.CharId = m.CharId;
                        if (monster != null && monster.Target != null && monster.Target.Role != null)
                        {
                            owner.OwnerId = monster.Target.Role.PlayerId;
                            owner.OwnerType = (int)Enum_ObjType.OBT_PLAYER;
                        }
                        session.Send(owner);
                        return true;
                    }
                case CGAskKillMonsterNum m:
                    {
                        GCAskKillMonsterNumRet num = new GCAskKillMonsterNumRet();
                        num.KillNum = role.KilledMonsters;
                        session.Send(num);
                        return true;
                    }
                case CGBreakSkill m:
                    {
                        GCBreakSkill broken = new GCBreakSkill();
                        broken.PlayerID = role.PlayerId;
                        broken.SkillbaseID = m.SkillbaseID;
                        foreach (Session s in Watching(role.Place))
                            s.Send(broken);
                        return true;
                    }
            }
            return false;
        }

        void Attack(Session session, CGAttack m)
        {
            Role role = session.Role;
            SkillBase skill = Config.GetSkillBase(m.Skill);
            // Only the role's own skills (while its soul is out, the fighting soul's), while it lives
            // and has the mana.
            Msg_SoulInfo soul = role.SoulActive ? role.Souls.Find(s => s.Pos == Soul.Fighting) : null;
            bool own = role.Skills.Contains(m.Skill) || soul != null && soul.skillListList.Contains(m.Skill);
            if (skill == null || !own || role.Hp <= 0 || role.Mp < skill.MPcost)
                return;
            role.PosX = m.PosX;
            role.PosY = m.PosY;
            role.PosZ = m.PosZ;
            if (skill.MPcost > 0)
            {
                role.Mp -= skill.MPcost;
                GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
                cur.AddNewInfo(GmCommands.Attr((int)AttrCurFlag.CURMP, role.Mp));
                session.Send(cur);
            }
            if (skill.buff1[0] > 0)
                Buff(session, Config.GetSkillBuff(skill.buff1[0]));
            Monster target = null;
            Role foe = null;        // a player hit (whether its PK mode lets it be is the client's check)
            foreach (Msg_TargetInfo t in m.targetInfoList)
                if (t.ToType == (int)Enum_ObjType.OBT_NPC)
                    target = m_monsters.Find(x => x.Id == t.ToId && x.RespawnAt == 0 && x.SceneId == role.Place);
                else if (t.ToType == (int)Enum_ObjType.OBT_PLAYER)
                    foe = Watching(role.Place).Find(s => s.Role.PlayerId == t.ToId && s.Role.Hp > 0)?.Role;
            GCSkillStart start = new GCSkillStart();
            start.CharId = role.PlayerId;
            start.CharType = (int)Enum_ObjType.OBT_PLAYER;
            start.SkillId = m.Skill;
            start.TargetId = target?.Id ?? foe?.PlayerId ?? 0;
            start.TargetType = target != null ? (int)Enum_ObjType.OBT_NPC : foe != null ? (int)Enum_ObjType.OBT_PLAYER : 0;
            foreach (Session s in Watching(role.Place))
                s.Send(start);
            if (target == null && foe == null)
                return;
            int attack = Attribute(role, AttrType.ATTR_ATTACK_PHY);
            foreach (var buff in role.Buffs.Values)
                if (buff.Row.buffType == AttackBuff)
                    attack += buff.Row.typePar1[0];
            int damage = Math.Max(1, attack + skill.combatPower - (foe != null ? Attribute(foe, AttrType.ATTR_DEFENCE_PHY) : target.Row.pdefense));
            if (foe != null)
            {
                // The other player takes the blow as the hero takes a monster's (its hp 0: fallen).
                foe.Hp = Math.Max(0, foe.Hp - damage);
                foreach (Session s in Watching(role.Place))
                    s.Send(Damage(role.PlayerId, (int)Enum_ObjType.OBT_PLAYER, foe.PlayerId, (int)Enum_ObjType.OBT_PLAYER, skill.id, damage, foe.Hp));
                return;
            }
            target.Hits[session] = target.Hits.GetValueOrDefault(session) + Math.Min(damage, target.Hp);
            target.Hp = Math.Max(0, target.Hp - damage);
            if (target.Target == null)
                Aim(target, session);
            SendAll(target, Damage(role.PlayerId, (int)Enum_ObjType.OBT_PLAYER, target.Id, (int)Enum_ObjType.OBT_NPC, skill.id, damage, target.Hp));
            Server.Area<WildBosses>().Hit(target.Row.id, target.Hits);
            if (target.Hp == 0)
                Kill(session, target);
        }

        // The skill's buff goes on the role (GCNewImpact) until its buffLast runs out.
        void Buff(Session session, SkillBuff row)
        {
            if (row == null)
                return;
            Role role = session.Role;
            int index = role.NextBuffIndex++;
            role.Buffs[index] = (row, Now() + row.buffLast);
            GCNewImpact impact = new GCNewImpact();
            impact.ImpactId = row.id;
            impact.ImpactIndex = index;
            impact.CharId = role.PlayerId;
            impact.CharType = (int)Enum_ObjType.OBT_PLAYER;
            impact.StackCount = 1;
            impact.LifeTime = row.buffLast;
            foreach (Session s in Watching(role.Place))
                s.Send(impact);
        }

        static GCDamageDetail Damage(int sendId, int sendType, int recvId, int recvType, int skillId, int damage, int hp)
        {
            GCDamageDetail d = new GCDamageDetail();
            d.SendId = sendId;
            d.SendType = sendType;
            d.RecvId = recvId;
            d.RecvType = recvType;
            d.SkillId = skillId;
            d.HpModification = -damage;
            d.HpCurrentHp = hp;
            return d;
        }

        // The role's attribute as Gm.cs pushed it, else as the AttrFactor row of its level (or the
        // nearest level below that has one) gives it.
        static int Attribute(Role role, AttrType type)
        {
            int value;
            if (role.Attributes.TryGetValue(type, out value))
                return value;
            AttrFactor row = null;
            for (int level = role.Level; level > 0 && row == null; level--)
                row = Config.GetAttrFactor(role.CareerId * 1000 + level);
            if (row == null)
                return 0;
            return type == AttrType.ATTR_ATTACK_PHY ? row.pattack : row.pdefense;
        }

        // The monster is gone: its killer gets the exp and its drops, and it comes back later.
        void Kill(Session killer, Monster m)
        {
            Role role = killer.Role;
            m.RespawnAt = Now() + RespawnTime;
            if (m.Once)
                m_monsters.Remove(m);
            m.Target = null;
            role.KilledMonsters++;
            Server.Area<Missions>().MonsterKilled(killer, m.Row.id);
            Server.Area<WildBosses>().Killed(killer, m.Row.id, m.Hits);
            Server.Area<Melee>().Killed(killer);
            Server.Area<Copy>().Killed(killer, m.Row.id);
            DropBase drops = Config.GetDropBase(m.Row.dropId);
            if (drops != null)
            {
                Drop drop = new Drop();
                drop.Owner = killer;
                int list = m_nextDropList++;
                GCItemDrop items = new GCItemDrop();
                items.Position.PosX = m.X;
                items.Position.PosY = m.Y;
                items.Position.PosZ = m.Z;
                if (drops.silverChance > 0 && m_random.Next(10000) < drops.silverChance)
                    AddDrop(drop, items, list, Config.GetItem(100001) != null ? 100001 : 0, m_random.Next(drops.silverCount[0], drops.silverCount[1] + 1));
                for (int i = 1; i <= 30; i++)
                {
                    int[] slot = DropSlot(drops, i);
                    if (slot != null && slot[0] > 0 && m_random.Next(10000) < slot[2])
                        AddDrop(drop, items, list, slot[0], slot[1]);
                }
                if (items.itemsCount > 0)
                {
                    m_drops[list] = drop;
                    killer.Send(items);
                }
            }
            GainExp(killer, m.Row.exp);
        }

        // A DropBase slot: item, count, chance in 1/10000.
        static int[] DropSlot(DropBase row, int i)
        {
            System.Reflection.FieldInfo f = typeof(DropBase).GetField("drop" + i);
            return f != null ? (int[])f.GetValue(row) : null;
        }

        static void AddDrop(Drop drop, GCItemDrop items, int list, int templateId, int count)
        {
            if (templateId <= 0 || count <= 0)
                return;
            Msg_DropItem item = new Msg_DropItem();
            item.ListIndex = list;
            item.ItemIndex = drop.Items.Count + 1;
            item.TemplateId = templateId;
            item.StackCount = count;
            item.DropTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            drop.Items[item.ItemIndex] = item;
            items.AddItems(item);
        }

        /// <summary>
        /// Gives the role exp (GCGainExpTips and its exp): each time it reaches what its level's
        /// AttrFactor row asks, the level rises (Gm.cs's level-up pushes) and the rest carries on;
        /// the skills the new level opens are given.
        /// </summary>
        public void GainExp(Session session, int exp)
        {
            if (exp <= 0)
                return;
            Role role = session.Role;
            GCGainExpTips tips = new GCGainExpTips();
            tips.Addexp = exp;
            session.Send(tips);
            int total = role.Exp + exp, from = role.Level;
            Constant max = Config.GetConstant("max_level");
            AttrFactor row;
            while ((row = Config.GetAttrFactor(role.CareerId * 1000 + role.Level)) != null && row.experience > 0
                && total >= row.experience && (max == null || role.Level < max.constant2))
            {
                total -= row.experience;
                Server.Area<GmCommands>().LevelUp(session, role.Level + 1);
            }
            role.Exp = total;
            GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
            cur.AddNewInfo(GmCommands.Attr((int)AttrCurFlag.CUREXP, total));
            session.Send(cur);
            if (role.Level > from)
                Server.Area<Skill>().OpenSkills(session, from);
        }

        void PickUp(Session session, CGDropPickUp m)
        {
            Bag bag = Server.Area<Bag>();
            GCDropPickUpRet ret = new GCDropPickUpRet();
            ret.RetCode = PickedUp;
            foreach (Msg_DropIndex index in m.itemIndexsList)
            {
                Drop drop;
                if (!m_drops.TryGetValue(index.ListIndex, out drop) || drop.Owner != session)
                    continue;
                foreach (int i in index.itemIndexsList)
                {
                    Msg_DropItem item;
                    if (!drop.Items.TryGetValue(i, out item))
                        continue;
                    Item row = Config.GetItem(item.TemplateId);
                    if (row != null && row.type == (int)ItemType.VIRTUAL)
                        bag.GiveMoney(session, (VirtualType)row.subType, item.StackCount);
                    else if (!bag.GiveItem(session, item.TemplateId, item.StackCount))
                    {
                        ret.RetCode = PickUpFailed;
                        continue;
                    }
                    drop.Items.Remove(i);
                }
                if (drop.Items.Count == 0)
                    m_drops.Remove(index.ListIndex);
            }
            session.Send(ret);
        }

        void Resurgence(Session session, int type)
        {
            Role role = session.Role;
            if (role.Hp > 0)
                return;
            SceneBase scene = Config.GetSceneBase(role.SceneId);
            Constant cost = Config.GetConstant("Relive_Param");
            GCResurgenceRet ret = new GCResurgenceRet();
            ret.PlayerId = role.PlayerId;
            if (type == (int)SceneManager.ReliveType.CostRelive)
            {
                // Where it fell, for the gold the constant names.
                if (cost == null || !Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, cost.constant2))
                {
                    ret.RetCode = NotEnoughGold;
                    session.Send(ret);
                    return;
                }
            }
            else if (scene != null)
            {
                int[] p = DConfig.GetIntArray3(scene.resPoint);
                role.PosX = p[0];
                role.PosY = p[1];
                role.PosZ = p[2];
            }
            role.Hp = role.MaxHp;
            role.Mp = role.MaxMp;
            ret.RetCode = 0;
            ret.PosX = role.PosX;
            ret.PosY = role.PosY;
            ret.PosZ = role.PosZ;
            ret.CurHp = role.Hp;
            ret.CurMp = role.Mp;
            foreach (Session s in Watching(role.Place))
                s.Send(ret);
        }

        // The monsters that follow the client follow it no more, and go home.
        void Unfollow(Session session)
        {
            foreach (Monster m in m_monsters)
                if (m.Target == session)
                {
                    m.Target = null;
                    int[] home = DConfig.GetIntArray3(m.Row.pos);
                    MoveMonster(m, home[0], home[1], home[2]);
                }
        }

        // Once a second: the monsters come back, follow and strike the role they chose.
        public override void Tick(Session session)
        {
            // A client gone from the scene is followed no more.
            foreach (Session gone in new List<Session>(m_inScene.Keys))
                if (gone.Role == null || !Server.Sessions.Contains(gone) || m_inScene[gone] != gone.Role.Place)
                {
                    m_inScene.Remove(gone);
                    Unfollow(gone);
                }
            if (!m_inScene.ContainsKey(session))
                return;
            Role role = session.Role;
            long now = Now();
            foreach (int index in new List<int>(role.Buffs.Keys))
            {
                if (now < role.Buffs[index].Ends)
                    continue;
                GCDelImpact gone = new GCDelImpact();
                gone.ImpactId = role.Buffs[index].Row.id;
                gone.ImpactIndex = index;
                gone.CharId = role.PlayerId;
                gone.CharType = (int)Enum_ObjType.OBT_PLAYER;
                role.Buffs.Remove(index);
                foreach (Session s in Watching(role.Place))
                    s.Send(gone);
            }
            // The role whose soul is sent to fight may take its form (BuffID.BUFF_PERSON_TRANSING),
            // which the auto-fight's AutoTransferUser waits for.
            int status = role.Souls.Exists(s => s.Pos == FightingSoul) ? (int)BuffID.BUFF_PERSON_TRANSING : 0;
            if (status != role.Status)
            {
                GCStatusChanged changed = new GCStatusChanged();
                changed.ObjId = role.PlayerId;
                changed.ObjType = (int)Enum_ObjType.OBT_PLAYER;
                changed.Status = status;
                changed.Modified = status ^ role.Status;
                role.Status = status;
                foreach (Session s in Watching(role.Place))
                    s.Send(changed);
            }
            foreach (Monster m in m_monsters.ToArray())
            {
                if (m.SceneId != role.Place)
                    continue;
                if (m.RespawnAt > 0)
                {
                    if (now < m.RespawnAt || Watching(m.SceneId)[0] != session)
                        continue;
                    m_monsters.Remove(m);
                    Monster back = Spawn(m.Row, m.SceneId);
                    foreach (Session s in Watching(m.SceneId))
                    {
                        GCNewChar chars = new GCNewChar();
                        chars.AddCharList(CharInfo(back, s.Role));
                        s.Send(chars);
                    }
                    continue;
                }
                MonsterAi ai = Config.GetMonsterAi(m.Row.monsterAi);
                if (m.Target == null && ai != null && ai.characterType == (int)GameDefines.CHARACTER.Char_Aggressive
                    && role.Hp > 0 && Distance(m, role) <= ai.alertArea)
                    Aim(m, session);
                if (m.Target == session)
                    Follow(m, ai, now);
            }
        }

        // The monster takes the role for its target, and shouts the first of its lines (sayWhat).
        void Aim(Monster m, Session session)
        {
            m.Target = session;
            m.NextStrike = Now() + m.Row.attInterval;
            int[] lines = DConfig.GetIntArray(m.Row.sayWhat);
            if (lines == null || lines.Length == 0 || lines[0] <= 0)
                return;
            GCPaoPao shout = new GCPaoPao();
            shout.ObjId = m.Id;
            shout.ObjType = (int)Enum_ObjType.OBT_NPC;
            shout.PaopaoId = lines[0];
            SendAll(m, shout);
        }

        void Follow(Monster m, MonsterAi ai, long now)
        {
            Role role = m.Target.Role;
            int[] home = DConfig.GetIntArray3(m.Row.pos);
            if (role.Hp <= 0 || (ai != null && ai.followArea > 0
                && Math.Sqrt(Sq(role.PosX - home[0]) + Sq(role.PosZ - home[2])) > ai.followArea))
            {
                // It gives up and goes home.
                m.Target = null;
                GCGiveupPursuit giveUp = new GCGiveupPursuit();
                giveUp.MonsterId = m.Id;
                giveUp.ObjType = (int)ObjType.OT_MONSTER;
                giveUp.PlayerId = role.PlayerId;
                SendAll(m, giveUp);
                MoveMonster(m, home[0], home[1], home[2]);
                return;
            }
            SkillBase skill = Config.GetSkillBase(DConfig.GetIntArray(m.Row.skillId)[0]);
            int reach = skill != null ? skill.castDistance : 100;
            double distance = Distance(m, role);
            if (distance > reach)
            {
                // It closes in: a second's run, stopping within reach.
                double step = Math.Min(m.Row.speed, distance - reach * 0.5);
                MoveMonster(m, m.X + (int)((role.PosX - m.X) * step / distance), role.PosY, m.Z + (int)((role.PosZ - m.Z) * step / distance));
                return;
            }
            if (now < m.NextStrike || skill == null)
                return;
            m.NextStrike = now + Math.Max(m.Row.attInterval, skill.CD);
            GCSkillStart start = new GCSkillStart();
            start.CharId = m.Id;
            start.CharType = (int)Enum_ObjType.OBT_NPC;
            start.SkillId = skill.id;
            start.TargetId = role.PlayerId;
            start.TargetType = (int)Enum_ObjType.OBT_PLAYER;
            SendAll(m, start);
            int damage = Math.Max(1, m.Row.pattack + skill.combatPower - Attribute(role, AttrType.ATTR_DEFENCE_PHY));
            role.Hp = Math.Max(0, role.Hp - damage);
            SendAll(m, Damage(m.Id, (int)Enum_ObjType.OBT_NPC, role.PlayerId, (int)Enum_ObjType.OBT_PLAYER, skill.id, damage, role.Hp));
        }

        void MoveMonster(Monster m, int x, int y, int z)
        {
            m.X = x;
            m.Y = y;
            m.Z = z;
            GCSyncPositionRet moved = new GCSyncPositionRet();
            moved.RetCode = 0;
            moved.Player.PlayerId = m.Id;
            moved.Player.PlayerType = (int)Enum_ObjType.OBT_NPC;
            moved.Player.Position.PosX = x;
            moved.Player.Position.PosY = y;
            moved.Player.Position.PosZ = z;
            moved.MoveType = (int)Enum_MoveType.MST_STOP;
            moved.EndPos.PosX = x;
            moved.EndPos.PosY = y;
            moved.EndPos.PosZ = z;
            SendAll(m, moved);
        }

        static double Distance(Monster m, Role role)
        {
            return Math.Sqrt(Sq(role.PosX - m.X) + Sq(role.PosZ - m.Z));
        }

        static double Sq(int v)
        {
            return (double)v * v;
        }

        static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
