// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the card copy. The role's card (a CardCopy row of its level range) is drawn by autoRefreshWeight
// (CGGetCardCopyInfo); a refresh draws again by moneyRefreshWeight, free card_copy.constant2 times a
// day and then for the ingots card_copy.constant7 names (CGRefreshCardCopyInfo); the card's copy is
// entered as any copy (Copy), where the card's boss (bossId) is called up as the role arrives (its
// CopyScene bossID wins it). The refreshes come back on "@@clearactivitytimes" (ActivityCounts).
using System;
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The card copy drawn (a CardCopy id, 0 none yet) and today's refreshes.
        public int CardCopyId, CardRefreshes;
    }

    public class CardCopies : Area
    {
        const int NoIngots = 300608;
        static readonly Random Draws = new Random();
        // The boss called up for each role's run of its card's copy (its object id).
        readonly Dictionary<Role, (CopyRun Run, int Boss)> m_bosses = new Dictionary<Role, (CopyRun, int)>();

        public override void EnterScene(Session session)
        {
            Role role = session.Role;
            CardCopy card = Config.GetCardCopy(role.CardCopyId);
            CopyRun run = role.Copy;
            (CopyRun Run, int Boss) last;
            if (card == null || run == null || run.Row.id != card.copyId || role.SceneId != run.Row.senceId
                || m_bosses.TryGetValue(role, out last) && last.Run == run)
                return;
            Battle battle = Server.Area<Battle>();
            if (last.Run != null)
                battle.Dismiss(last.Boss);
            m_bosses[role] = (run, battle.CallUp(Config.GetMonsterBase(card.bossId), role.SceneId));
        }

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGGetCardCopyInfo m:
                    CardCopy card = Config.GetCardCopy(role.CardCopyId);
                    if (card == null || role.Level < card.lowerLimit || role.Level > card.upLimit)
                        role.CardCopyId = Draw(role, false);
                    session.Send(new GCGetCardCopyInfoRet { CopyId = role.CardCopyId, Times = role.CardRefreshes });
                    return true;
                case CGRefreshCardCopyInfo m:
                    Refresh(session);
                    return true;
            }
            return false;
        }

        // A card of the role's level range, by the weights of the daily draw or of a refresh.
        static int Draw(Role role, bool refresh)
        {
            List<CardCopy> cards = new List<CardCopy>();
            int total = 0;
            foreach (CardCopy card in CardCopy.m_dicValues.Values)
                if (role.Level >= card.lowerLimit && role.Level <= card.upLimit)
                {
                    cards.Add(card);
                    total += refresh ? card.moneyRefreshWeight : card.autoRefreshWeight;
                }
            int at = Draws.Next(Math.Max(total, 1));
            foreach (CardCopy card in cards)
            {
                at -= refresh ? card.moneyRefreshWeight : card.autoRefreshWeight;
                if (at < 0)
                    return card.id;
            }
            return 0;
        }

        void Refresh(Session session)
        {
            Role role = session.Role;
            Constant rule = Config.GetConstant("card_copy");
            int paid = role.CardRefreshes - rule.constant2;
            int price = paid < 0 ? 0 : rule.constant7[Math.Min(paid, rule.constant7.Length - 1)];
            GCRefreshCardCopyInfoRet ret = new GCRefreshCardCopyInfoRet();
            if (role.BankMoney < price)
                ret.RetCode = NoIngots;
            else
            {
                if (price > 0)
                    Server.Area<Bag>().TakeMoney(session, VirtualType.INGOT, price);
                role.CardRefreshes++;
                role.CardCopyId = Draw(role, true);
            }
            ret.CopyId = role.CardCopyId;
            ret.Times = role.CardRefreshes;
            session.Send(ret);
        }
    }
}
