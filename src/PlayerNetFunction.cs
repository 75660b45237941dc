/// <summary>
/// Builds client-to-game-server requests and sends each one through the NetManager singleton. The
/// methods are static and hold no state, and none of them waits for a reply. Most of them send an
/// empty request or set a single field; the attack request also reads the controlled player's
/// position, facing and current target.
/// </summary>
public class PlayerNetFunction
{

	public static void SendAskMonsterOwnerMsg(int charId)
	{
		selnero.message.CGAskMonsterOwner ownerMsg = new selnero.message.CGAskMonsterOwner();
		ownerMsg.CharId = charId;
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(ownerMsg);
	}

	public static void SendAskKillMonsterNumMsg()
	{
		selnero.message.CGAskKillMonsterNum killMonsterNum = new selnero.message.CGAskKillMonsterNum();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(killMonsterNum);
	}

	public static void SendAskExpLimitMsg()
	{
		selnero.message.CGAskExpLimit expLimitMsg = new selnero.message.CGAskExpLimit();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(expLimitMsg);
	}

    public static void SendChangePKMode(int modeType)
    {
        selnero.message.CGChangePKMode changePK = new selnero.message.CGChangePKMode();
        changePK.SetMode(modeType);
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(changePK);
    }

    public static void SendSkillMsgToServer(int nSkillID)
    {
        selnero.message.CGAttack attack = new selnero.message.CGAttack();
        attack.Skill = nSkillID;
        // Each position component is scaled by 100 and rounded to an int by Convert.ToInt32, so x
        // = 1.237 is sent as 124 (123.7 rounded).
        attack.PosX = System.Convert.ToInt32(100*PersonControl.Instance.GetPosition().x);
        attack.PosY = System.Convert.ToInt32(100*PersonControl.Instance.GetPosition().y);
        attack.PosZ = System.Convert.ToInt32(100 * PersonControl.Instance.GetPosition().z);
        attack.Direction = System.Convert.ToInt32(PersonControl.Instance.GetDirection());
        // A target entry is attached only when a target exists and is not in the dead status.
        // Otherwise the attack goes out with no target info.
        if (null != PersonControl.Instance.TargetObject)
        {
            selnero.message.Msg_TargetInfo target = new selnero.message.Msg_TargetInfo();
            if (!PersonControl.Instance.TargetObject.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD))
            {
                target.ToType = PersonControl.Instance.TargetObject.RoleType;
                target.ToId = PersonControl.Instance.TargetObject.m_nOid;
                attack.AddTargetInfo(target);
            }
        }
        
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(attack);
    }
}
