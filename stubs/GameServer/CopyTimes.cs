// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// a daily copy's times bought (CGVipBuySingleTimes), as many a day as the privilege
// VIP_PRIVILEGE_COPY_BUY_TIMES_<activity> of the role's VipConfig row allows, each for the ingots of
// the TimeDefine row of its number (the column SingleOrTeamCopy reads for the activity); a time
// bought is used once today's single times are spent (ActivityCounts).
using System;
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // Today's single times bought of each activity (CommonActivityReference id).
        public Dictionary<int, int> BoughtSingleTimes = new Dictionary<int, int>();
    }

    public class CopyTimes : Area
    {
        // The codes the client shows as the Dictionary words them.
        const int VipTooLow = 7064;
        const int NoIngots = 300608;

        public override bool Answer(Session session, PacketDistributed request)
        {
            CGVipBuySingleTimes m = request as CGVipBuySingleTimes;
            if (m == null)
                return false;
            Role role = session.Role;
            int activityId = m.CopyActivityType, bought = Bought(role, activityId);
            TimeDefine row = Config.GetTimeDefine(bought + 1);
            int price = row == null ? -1 : Price(row, activityId);
            GCVipBuySingleTimesRet ret = new GCVipBuySingleTimesRet();
            ret.CopyActivityType = activityId;
            if (price <= 0 || bought >= Allowed(role, activityId))
                ret.RetCode = VipTooLow;
            else if (role.BankMoney < price)
                ret.RetCode = NoIngots;
            else
            {
                Server.Area<Bag>().TakeMoney(session, VirtualType.INGOT, price);
                role.BoughtSingleTimes[activityId] = bought + 1;
            }
            CommonActivityReference activity = Config.GetCommonActivityReference(activityId);
            Msg_CopyInfo info = new Msg_CopyInfo();
            int used;
            role.ActivitySingleTimes.TryGetValue(activityId, out used);
            if (activity != null)
                Fill(role, activity, used, info);
            ret.VipSingleTimes = info.LeftVipBuySingleTimes;
            session.Send(ret);
            return true;
        }

        public static int Bought(Role role, int activityId)
        {
            int bought;
            role.BoughtSingleTimes.TryGetValue(activityId, out bought);
            return bought;
        }

        /// <summary>Today's single times left of the activity, and those bought, of the times used.</summary>
        public static void Fill(Role role, CommonActivityReference row, int used, Msg_CopyInfo info)
        {
            int bought = Bought(role, row.id);
            info.LeftTodaySingleTimes = Math.Max(0, row.singleTimes - used);
            info.LeftVipBuySingleTimes = Math.Max(0, row.singleTimes + bought - used) - info.LeftTodaySingleTimes;
            info.TodayVipBuySingleTimes = bought;
        }

        // The price of a time bought, as SingleOrTeamCopy reads it; -1 for an activity it prices not.
        static int Price(TimeDefine row, int activityId)
        {
            switch (activityId)
            {
                case 2: return row.copyBuyTimes2;
                case 3: return row.copyBuyTimes3;
                case 4: return row.copyBuyTimes4;
                case 19: return row.copyBuyTimes5;
            }
            return -1;
        }

        // The times a day the role's VIP level lets it buy, as VipManager reads the privilege.
        static int Allowed(Role role, int activityId)
        {
            foreach (VipConfig vip in VipConfig.m_dicValues.Values)
                for (int i = 1; vip.vipLevel == role.VipLevel && i <= 30; i++)
                {
                    int[] slot = VipManager.Instance.GetPrivilegeArray(vip, i);
                    VipPrivilegeConfig privilege = slot.Length == 2 ? Config.GetVipPrivilegeConfig(slot[0]) : null;
                    if (privilege != null && privilege.privilegeMark == VipManager.VIP_PRIVILEGE_COPY_BUY_TIMES_PRE + activityId)
                        return slot[1];
                }
            return 0;
        }
    }
}
