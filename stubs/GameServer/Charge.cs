// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the paid side. Ingots and VIP come only from payment, which the billing stand-in (QuickSDK)
// answers unpaid, so nothing here gives them; a test's own call may set a paid state on the role.
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The VIP level (VipConfig's vipLevel) and its exp, the yuan paid (VipPanel.VIP_EXP_PER_RMB).
        public int VipLevel;
        public int VipExp;
    }

    public class Charge : Area
    {
        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.VipLevel = role.VipLevel;
        }
    }
}
