/*
 * Checks whether the local player may join or leave a camp and maps camp ids to localized display
 * names. The two Check methods read the player's level and current camp from PersonControl. When a
 * rule fails they show a red floating tip through TipsManager and return false. GetCampNameStr
 * fills in the camp name for those tips.
 */
using UnityEngine;
using selnero.message;
using Shared;
using SHJXCORE;

public class CampManager:Singleton<CampManager>
{
    public int CampId = 0;
    
    public string GetCampNameStr(int campId)
    {
        switch(campId)
        {
            case (int)Shared.CampId.DaiZong : return Config.GetDictionary(401111)._CN;
            case (int)Shared.CampId.BaiHu : return Config.GetDictionary(401112)._CN;
            case (int)Shared.CampId.ZhuQue : return Config.GetDictionary(401113)._CN;
        }
        // Any id other than the three listed camps, including Default, returns an empty string, so
        // a tip formatted with it shows no camp name.
        return string.Empty;
    }
    
    public bool CheckCanJoinInCamp(int campId)
    {
        // The level rule is checked first, so a player under level 40 gets only the level tip,
        // whatever their camp.
        if(PersonControl.Instance.level < 40)
        {  
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(401101)._CN,Color.red, 0); 
            return false;                               
        }
        // A player already in any non-default camp is refused. The tip names the camp only when it
        // is the one requested, and a generic tip is shown for any other camp.
        if(PersonControl.Instance.campId != (int)Shared.CampId.Default)
        {
            if(PersonControl.Instance.campId == campId)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(401102)._CN,GetCampNameStr(campId)),Color.red, 0);                 
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(401103)._CN,Color.red, 0); 
            }
            return false; 
        }
        return true;
    }
    
    public bool CheckCanLeaveCamp(int campId)
    {
        // Leaving is allowed only for the camp the player currently belongs to. Asking to leave
        // any other camp shows a tip naming that camp.
        if(campId != PersonControl.Instance.campId)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(401114)._CN,GetCampNameStr(campId)),Color.red, 0);
            return false;
        }
        return true;
    }
    
    public void SendJoinInCampMsg(int campId)
    {
    }
    
    public void SendJoinInCampConfirmMsg(int campId)
    {
    }
    
    public void SendLeaveCampMsg(int campId)
    {
    }
}
