// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's titles. A title of TitleDefine whose titleSubType is [1, N] comes to the role once its
// level reaches N, pushed with GCChangeTitleRet (which pops NewTitlePanel); CGAskTitleList lists
// those owned and the one worn; CGEquipTitle wears one owned (0 takes it off).
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public Dictionary<int, long> Titles = new Dictionary<int, long>();   // owned: when got, ms since 1970
        public int TitleId;
    }

    public class Titles : Area
    {
        // TitleDefine's titleSubType[0] that the role's level meets.
        const int ByLevel = 1;
        // The Dictionary text the client shows for a refused request's retCode.
        const int NotOwned = 302322;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGAskTitleList m:
                    GCAskTitleListRet list = new GCAskTitleListRet();
                    list.RetCode = 0;
                    foreach (KeyValuePair<int, long> title in role.Titles)
                        list.AddTitles(Data(title.Key, title.Value));
                    list.EquipedTitleId = role.TitleId;
                    session.Send(list);
                    return true;
                case CGEquipTitle m:
                    GCEquipTitleRet equip = new GCEquipTitleRet();
                    equip.RetCode = m.TitleId == 0 || role.Titles.ContainsKey(m.TitleId) ? 0 : NotOwned;
                    equip.TitleId = m.TitleId;
                    if (equip.RetCode == 0)
                        role.TitleId = m.TitleId;
                    session.Send(equip);
                    return true;
            }
            return false;
        }

        public override void Tick(Session session)
        {
            Role role = session.Role;
            foreach (TitleDefine row in TitleDefine.m_dicValues.Values)
            {
                if (row.titleSubType[0] != ByLevel || role.Level < row.titleSubType[1] || role.Titles.ContainsKey(row.id))
                    continue;
                role.Titles[row.id] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                GCChangeTitleRet got = new GCChangeTitleRet();
                got.RetCode = 0;
                got.SetAddTitle(Data(row.id, role.Titles[row.id]));
                got.EquipedTitleId = role.TitleId;
                session.Send(got);
            }
        }

        static Msg_TitleData Data(int id, long got)
        {
            Msg_TitleData data = new Msg_TitleData();
            data.TblId = id;
            data.TimeStamp = got;
            return data;
        }
    }
}
