// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the small player state it keeps in memory, accounts and their roles, shared by the login server and
// the game server. Nothing is written to disk; a restart forgets every account.
using System;
using System.Collections.Generic;

namespace GameServer
{
    /// <summary>A role; each area (Area) keeps its own part of the role's state in its own file.</summary>
    public partial class Role
    {
        public long AccountId;
        public int WorldId;         // the server list's world the role belongs to
        public int PlayerId;
        public long Guid;
        public int RoleIndex;
        public string Name;
        public int CareerId;
        public int SexId;
        public int Level;
        public long CreateTime;     // ms since 1970, as the client converts it
        public long DeleteTime;     // ms since 1970 when a role pending deletion goes; 0 none
        public int LastLoginTime;   // s since 1970; 0 until the role first enters the game
        public int SceneId;
        public int SceneServerId;
        public int PosX, PosY, PosZ; // cm
        public int Hp, MaxHp, Mp, MaxMp;
        public int MoveSpeed;       // cm/s
        public string Ticket;
        // The SkillBase ids the role has, one per skill (its current level), and those in the equip
        // slots that Msg_PlayerSkillInfo's equipSkillList names (0 for an empty slot).
        public List<int> Skills = new List<int>();
        public int[] EquipSkills = new int[Players.EquipSkillSlots];
    }

    public class Account
    {
        public long AccountId;
        public string Uid;
        public List<Role> Roles = new List<Role>();
    }

    /// <summary>Where a new role starts: a scene of the config and its spawn point.</summary>
    public class StartPoint
    {
        public int SceneId;
        public int SceneServerId;
        public int X, Y, Z;
    }

    /// <summary>A skill of a career in the config: the first level of its SkillBase chain.</summary>
    public class CareerSkill
    {
        public int SkillId;
        public int Level;           // the role level that opens it; -1 never
        public bool DragAble;       // it may go into an equip slot
    }

    public class Players
    {
        readonly object m_lock = new object();
        readonly List<Account> m_accounts = new List<Account>();
        readonly Dictionary<int, Role> m_roles = new Dictionary<int, Role>();
        long m_nextAccountId = 1;
        int m_nextPlayerId = 10001;

        // The equip slots the client fills from equipSkillList (SkillAndXp2 to SkillAndXp4).
        public const int EquipSkillSlots = HeroSkillManager.MaxEquipSkillCount;

        public StartPoint Start = new StartPoint();
        /// <summary>Each career's skills by careerId, in the order of their idx.</summary>
        public Dictionary<int, List<CareerSkill>> CareerSkills = new Dictionary<int, List<CareerSkill>>();

        /// <summary>
        /// The account named by its id, else by the sign-in user id; a new one when neither is
        /// known. CLLogin carries no password, so the request is taken on its face.
        /// </summary>
        public Account Login(long accountId, string uid, out bool created)
        {
            lock (m_lock)
            {
                created = false;
                foreach (Account a in m_accounts)
                {
                    if ((accountId != 0 && a.AccountId == accountId) || (!string.IsNullOrEmpty(uid) && a.Uid == uid))
                        return a;
                }
                Account account = new Account();
                account.AccountId = m_nextAccountId++;
                account.Uid = uid;
                m_accounts.Add(account);
                created = true;
                return account;
            }
        }

        /// <summary>The account's roles in a world; those whose deletion time has come are gone.</summary>
        public List<Role> RolesOf(Account account, int worldId)
        {
            lock (m_lock)
            {
                long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                foreach (Role r in account.Roles.FindAll(r => r.DeleteTime > 0 && r.DeleteTime <= now))
                    Remove(account, r);
                return account.Roles.FindAll(r => r.WorldId == worldId);
            }
        }

        /// <summary>Whether a role of any account has this name.</summary>
        public bool NameTaken(string name)
        {
            lock (m_lock)
            {
                foreach (Role r in m_roles.Values)
                    if (r.Name == name)
                        return true;
                return false;
            }
        }

        public Role CreateRole(Account account, int roleIndex, string name, int careerId, int sexId, int worldId = 1)
        {
            lock (m_lock)
            {
                Role role = new Role();
                role.AccountId = account.AccountId;
                role.WorldId = worldId;
                role.PlayerId = m_nextPlayerId++;
                role.Guid = role.PlayerId;
                role.RoleIndex = roleIndex;
                role.Name = name;
                role.CareerId = careerId;
                role.SexId = sexId;
                role.CreateTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                role.SceneId = Start.SceneId;
                role.SceneServerId = Start.SceneServerId;
                role.PosX = Start.X;
                role.PosY = Start.Y;
                role.PosZ = Start.Z;
                // The stand-in's own values for a level 1 role.
                role.Level = 1;
                role.MaxHp = role.Hp = 1000;
                role.MaxMp = role.Mp = 100;
                role.MoveSpeed = 600;
                // Every skill of the career, each at its first level; those the level opens go
                // into the equip slots in turn.
                List<CareerSkill> skills;
                if (CareerSkills.TryGetValue(careerId, out skills))
                {
                    int slot = 0;
                    foreach (CareerSkill skill in skills)
                    {
                        role.Skills.Add(skill.SkillId);
                        if (skill.DragAble && skill.Level >= 0 && skill.Level <= role.Level && slot < EquipSkillSlots)
                            role.EquipSkills[slot++] = skill.SkillId;
                    }
                }
                account.Roles.Add(role);
                m_roles[role.PlayerId] = role;
                return role;
            }
        }

        /// <summary>
        /// Deletes the account's role as the client's rule says (LoginManager): below
        /// DELETEROLE_KEEP_LEVEL at once, else after DELETEROLE_KEEP_TIME hours; false when the
        /// account has no such role.
        /// </summary>
        public bool DeleteRole(Account account, int playerId)
        {
            lock (m_lock)
            {
                Role role = FindRole(account, playerId);
                if (role == null)
                    return false;
                if (role.Level < LoginManager.DELETEROLE_KEEP_LEVEL)
                    Remove(account, role);
                else if (role.DeleteTime == 0)
                    role.DeleteTime = DateTimeOffset.UtcNow.AddHours(LoginManager.DELETEROLE_KEEP_TIME).ToUnixTimeMilliseconds();
                return true;
            }
        }

        /// <summary>Keeps a role pending deletion; false when the account has no such role.</summary>
        public bool RecoverRole(Account account, int playerId)
        {
            lock (m_lock)
            {
                Role role = FindRole(account, playerId);
                if (role == null)
                    return false;
                role.DeleteTime = 0;
                return true;
            }
        }

        void Remove(Account account, Role role)
        {
            account.Roles.Remove(role);
            m_roles.Remove(role.PlayerId);
        }

        /// <summary>The account with this id, or null.</summary>
        public Account AccountOf(long accountId)
        {
            lock (m_lock)
            {
                return m_accounts.Find(a => a.AccountId == accountId);
            }
        }

        public Role FindRole(Account account, int playerId)
        {
            lock (m_lock)
            {
                return account.Roles.Find(r => r.PlayerId == playerId);
            }
        }

        public string IssueTicket(Role role)
        {
            lock (m_lock)
            {
                role.Ticket = System.Guid.NewGuid().ToString("N");
                return role.Ticket;
            }
        }

        /// <summary>The role whose ticket this is, or null.</summary>
        public Role CheckTicket(int playerId, string ticket)
        {
            lock (m_lock)
            {
                Role role;
                if (m_roles.TryGetValue(playerId, out role) && !string.IsNullOrEmpty(ticket) && role.Ticket == ticket)
                    return role;
                return null;
            }
        }
    }
}
