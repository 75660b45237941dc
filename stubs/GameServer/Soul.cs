// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's souls. So far "@@soulpower N": the fighting soul's power, pushed with GCCommonData of
// type 1, which SoulManager.SoulPower takes (capped there by the fighting soul's SoulBase row).
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int SoulPower;
    }

    public class Soul : Area
    {
        // GCCommonData's type for the soul power (GameDefines.GCCommonDataType_SoulPower).
        const int SoulPowerData = 1;

        public override bool Gm(Session session, string name, string[] args)
        {
            if (name != "soulpower")
                return false;
            int power;
            if (args.Length == 1 && int.TryParse(args[0], out power) && power >= 0)
            {
                session.Role.SoulPower = power;
                GCCommonData data = new GCCommonData();
                data.Type = SoulPowerData;
                data.StringParam0 = power.ToString();
                session.Send(data);
            }
            return true;
        }
    }
}
