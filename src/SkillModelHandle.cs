/*
 * Handles skill replies. A change-skill reply writes each equipped-skill ID into HeroSkillManager
 * and counts the positive IDs. It refreshes the equipped list when MainScene.bInit is set and
 * State is 0. When State is positive, it shows OpenSkillPanel and raises a get-skill event with
 * that count. An upgrade reply passes SkillId to HeroSkillManager or shows the error code's
 * dictionary text.
 */
using System;
using SHJXCORE;
using selnero.message;


public class SkillModelHandle: BaseNetHandlel
{

    public SkillModelHandle()
    {
    }

    public static SkillModelHandle instance = new SkillModelHandle();

    public override void Init()
    {
        this.RegisterHandle(MessageID.GCChangeSkillRet, BackChangeSkillHandle);
        this.RegisterHandle(MessageID.GCUpdateSkillRet, BackUpdateSkillHandle);
        this.RegisterHandle(MessageID.GCSkillCDStart, BackSkillCDStartHandle);
        this.RegisterHandle(MessageID.GCTakeOffSkill, BackTakeOffSkillHandle);
        this.RegisterHandle(MessageID.GCEquipSkillRet, BackEquipSkillHandle);

        
    }


    public void BackChangeSkillHandle(Packet packet)
    {
        GCChangeSkillRet ret = packet.mObject as GCChangeSkillRet;
        
        if(ret.RetCode == 0)
        {
            
           
            int count = 0;

            for (int i = 0; i < ret.equipSkillListList.Count; i++)
            {
                // List index i goes to slot i + 2, so slots 0 and 1 are not changed here. For
                // example, [101, 0, 205] equips 101 in slot 2, 0 in slot 3 and 205 in slot 4, and
                // count ends at 2.
                HeroSkillManager.Instance.EquipSkill(i + 2, ret.equipSkillListList[i]);
                if (ret.equipSkillListList[i] > 0)
                    count++;
            }

            
            // The equipped list is refreshed only after MainScene.bInit is set and only when State
            // is 0. A positive State takes the panel-and-event path below instead.
            if (MainScene.bInit)
            {
                if (ret.State == 0)
                {
                    HeroSkillManager.Instance.RefeshEquipSkillList();
                }
            }


            // count is passed to both ShowPanel and the event, so both get the number of positive
            // IDs in the reply.
            if(ret.State > 0)
            {
                OpenSkillPanel panel = UIControl.GetPanel(Panels.OpenSkillPanel) as OpenSkillPanel;
                if (null != panel)
                {
                    panel.ShowPanel(ret.State, count);
                }
                /// 行为
                IEvent _eve = EventFactory.Instance.CreateEventEventGetSkill(count);
                EventSystem.Instance.PushEvent(_eve); 
            }
          
        }
        else
        {

            TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(ret.RetCode)._CN,UnityEngine.Color.red, 0f);
        }
    }

    public void BackUpdateSkillHandle(Packet packet)
    {
        // The try means an exception from the reply or from OnSkillLevelUpHandle is logged as an
        // error and does not leave the handler.
        try
        {
            GCUpdateSkillRet ret = packet.mObject as GCUpdateSkillRet;

            if (ret.RetCode == 0)
            {
                HeroSkillManager.Instance.OnSkillLevelUpHandle(ret.SkillId);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(ret.RetCode)._CN, UnityEngine.Color.red, 0f);
            }
        }
        catch (Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }


    }

    public void BackSkillCDStartHandle(Packet packet)
    {
    }
    public void BackEquipSkillHandle(Packet packet)
    {
    }
    public void BackTakeOffSkillHandle(Packet packet)
    {
    }
}
