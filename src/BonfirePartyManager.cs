/*
 * Runs the client side of a timed drinking activity. A single lazily created object reads its
 * settings from the "BonfireParty" constant table and registers a repeating 0.1 s timer. It sends
 * CGGather* requests to the game server and updates its state fields and the BonfilePartyPanel
 * when the matching replies come back. The usual flow is: GetBonfireStartInfo paths the player to
 * the NPC; AskEnterZone's reply sets isOnGoing and remainCount; AskDrink and AskBooze start
 * drinking; DealWithStop or ReSet ends it. Every request carries Gtype 1, and each reply handler
 * ignores other Gtype values. Until Init reads the table, the scene, NPC, centre and radius fields
 * keep their defaults.
 */
using System;

using UnityEngine;
using SHJXCORE;
using selnero.message;



public class BonfirePartyManager
{
    ////////////////////////config//////////////////////////////////
    // 饮酒间隔
    public float boozeCD = 20f;
    //饮酒持续时间
    public int boozeDuring = 10;
    // 饮用数量
    private int boozeNum = 5;


    /////////////////////////网络数据//////////////////////////////////
    //对象目标传送点
    private int aimSceneId = 11;
    //是否已经饮过酒了
    public bool bHasDrinkTimes = false;
    //策划说饮酒次数求和就好了
    public int perTime = 0;
    //策划说饮酒次数求和就好了
    public int maxTime = 0;
    //当前喝酒ID
    public int curDrinkId = -1;
    //剩余次数
    public int remainCount = 0;
    // 活动是否开始
    public bool isOnGoing = false;
    /// <summary>
    /// NPC that path finding walks to; it stays -1 until Init reads constant7[5].
    /// </summary>
    private int npcId = -1;
    // 饮酒的倒计时
    public float coolCd = 0;
    //是否正在喝酒
    public bool isDrinking = false;
    //正在敬酒
    public bool isBozzing = false;
////////////////////组件/////////////////////
    private Vector3 pos;
    /// <summary>
    /// Radius of the circle around pos that the player must stay inside while the activity is on;
    /// it stays -1 before Init.
    /// </summary>
    private int limitLength = -1;

    public string  mDrinkPath = "UI/Main/BonfireParty/DrinkItem";
//////////////////////////////////////////////
    private static BonfirePartyManager instance = null;
    
    /// <summary>
    /// Creates the shared object on first access. Several methods read the static instance field
    /// directly, so they rely on this getter having run first.
    /// </summary>
    public static BonfirePartyManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new BonfirePartyManager();
            }
            return instance;
        }
    }


    /// <summary>
    /// Returns the configured NPC id, or -1 if Init has not found the table.
    /// </summary>
    public int GetOpenNpc()
    {
        return npcId;
    }


    /// <summary>
    /// constant7 is read as circle centre x, y, z, then scene id, radius and NPC id, so it needs at
    /// least six entries. constant4 to constant6 override the cooldown, duration and amount only
    /// when positive. The timer is registered whether or not the table exists, and ReSet(true) is
    /// the only shown code that removes it.
    /// </summary>
    public void Init()
    {
        Constant table = Config.GetConstant("BonfireParty");
        if (table != null)
        {
            pos = new Vector3(table.constant7[0], table.constant7[1], table.constant7[2]);
            aimSceneId = table.constant7[3];
            limitLength = table.constant7[4];
            npcId = table.constant7[5];

            boozeCD = table.constant4 > 0 ? Convert.ToInt32(table.constant4) : boozeCD;
            boozeDuring = table.constant5 > 0 ? Convert.ToInt32(table.constant5) : boozeDuring;
            boozeNum = table.constant6 > 0 ? Convert.ToInt32(table.constant6) : boozeNum;
        }
        GameTimer.GetMe().AddTimer(OnTick, 0.1f, -1);
    }

    /// <summary>
    /// Runs every 0.1 s. Tick goes first, so leaving the scene resets the activity before the
    /// countdown and panel refresh run.
    /// </summary>
    public void OnTick()
    {
        Tick();

        if (coolCd > 0)
        {
            coolCd -= 0.1f;
            coolCd = coolCd <= 0f ? 0f : coolCd;

            // The result is used without a null check whenever a cooldown is running.
            BonfilePartyPanel pannel = UIControl.Instance.PanelManager.GetPanel(Panels.BonfilePartyPanel) as BonfilePartyPanel;
            //屏幕周围进度条有暂停
            if (coolCd >= 20f)
            {
                pannel.restSlider();
            }


            if(isDrinking)
                pannel.RefreshBooze(coolCd);

            if (isBozzing)
                pannel.RefreshCount();
        }


        // While the activity is on and the player is in the target scene but outside the
        // limitLength circle around pos, ReSet(false) ends it and keeps the timer running.
        if(isOnGoing)
        {
            if (PersonControl.Instance != null &&   SceneManager.Instance.CurrentSceneID == aimSceneId &&
                !MathUtility.PointInCircle(PersonControl.Instance.GetPosition(),limitLength,pos))
            {
                ReSet(false);
            }

            return;
        }


        
    }

    /// <summary>
    /// 检查是否需要点亮图标
    /// </summary>
    public void CheckBonfileOpen()
    {
        // Only shows the panel; it never hides it, and does nothing while isOnGoing is false.
        if (isOnGoing)
        {
            BonfilePartyPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.BonfilePartyPanel) as BonfilePartyPanel;
            if (panel != null)
            {
                panel.Show(true);
            }
        }
    }


    /// <summary>
    /// Returns the panel, or null when PanelManager has none, so callers must check the result
    /// before using it.
    /// </summary>
    public BonfilePartyPanel OpenBonfilePanel(bool isOpen)
    {
        BonfilePartyPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.BonfilePartyPanel) as BonfilePartyPanel;

        if (panel != null)
        {
            if (isOpen)
            {
                panel.Show(true);
            }
            else
            {
                panel.Hide(true);
            }
        }
        return panel;
    }


    /// <summary>
    /// Does nothing unless the player is riding; in that case it sends a CGActiveRide with Index -1
    /// to the server.
    /// </summary>
    public void PlayerDrinkAnima()
    {
        if (RideManager.IsRiding(PersonControl.Instance))
        {
            CGActiveRide ride = new CGActiveRide();
            ride.Index = -1;
            NetManager.Instance.SendToGameServer(ride);
        }
    }



    public void BreakDrinkAnima()
    {
        PersonControl.Instance.BreakSkill();
    }



    /// <summary>
    /// Resets only when all three hold: the player is in the target scene, the activity is on, and
    /// isDrinking is true. In any other state the call is a no-op.
    /// </summary>
    public void Interput()
    {
        if (SceneManager.Instance.CurrentSceneID != aimSceneId)
            return;

        if (!instance.isOnGoing)
            return;
      
        if(instance.isOnGoing  && !instance.isDrinking)
            return;

        ReSet();
    }


    /// <summary>
    /// Once ReSet clears isOnGoing, later ticks return at the first check, so leaving the scene
    /// triggers only one reset.
    /// </summary>
    private void Tick()
    {
        if (!instance.isOnGoing)
            return;

        if (SceneManager.Instance.CurrentSceneID != aimSceneId)
            ReSet();

    }

    /// <summary>
    /// offLine true also removes OnTick from the timer, and Init must run again to restore it. Both
    /// paths hide the panel, clear the three flags and tell the server, but curDrinkId keeps its
    /// last value.
    /// </summary>
    public void ReSet(bool offLine = false)
    {
        if(offLine)
        {
            GameTimer.GetMe().DelTimer(OnTick);
        }
        OpenBonfilePanel(false);
        isDrinking = false;
        isOnGoing = false;
        isBozzing = false;
        InteruptToServer();
    }



    


    /// <summary>
    /// The server's answer arrives in DealWithAskEnterZone.
    /// </summary>
    public void AskEnterZone()
    {
        CGGatherCheck msg = new CGGatherCheck();
        msg.Gtype =  1; 

        NetManager.Instance.SendToGameServer(msg);
    }


    /// <summary>
    /// Sends whatever curDrinkId holds, which is -1 if AskDrink has never run.
    /// </summary>
    public void InteruptToServer()
    {
        CGGatherInterrpt msg = new CGGatherInterrpt();
        msg.Gtype =  1;
        msg.Itemid = curDrinkId;
        NetManager.Instance.SendToGameServer(msg);
    }

    public void SyncDrink()
    {
        CGGatherSync msg = new CGGatherSync();
        msg.Gtype =  1; 
        msg.Itemid = curDrinkId;
        NetManager.Instance.SendToGameServer(msg);
    }


    /// <summary>
    /// Stores the id before sending, so later sync, interrupt and booze messages reuse it. The
    /// reply is handled by DealWithAskDrink.
    /// </summary>
    public void AskDrink(int drinkId)
    {
        curDrinkId = drinkId;

        CGGatherBegin msg = new CGGatherBegin();
        msg.Gtype =  1;
        msg.Itemid = drinkId;

        NetManager.Instance.SendToGameServer(msg);
    }


    /// <summary>
    /// The reply is handled by DealWithGetBonfrieStartInfo.
    /// </summary>
    public void GetBonfireStartInfo()
    {
        CGGatherCanGo msg = new CGGatherCanGo();
        msg.Gtype = 1;
        NetManager.Instance.SendToGameServer(msg);
    }


    /// <summary>
    /// Starts a cooldown of boozeCD + 0.1 and sends the current drink id negated, so 1001 goes out
    /// as -1001. The panel is used without a null check.
    /// </summary>
    public void AskBooze()
    {
        coolCd = boozeCD + 0.1f;
        isBozzing = true;
        CGGatherBegin msg = new CGGatherBegin();
        msg.Gtype = 1;
        //敬酒的物品配置表id值传负值
        msg.Itemid = -curDrinkId;
        NetManager.Instance.SendToGameServer(msg);

        BonfilePartyPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.BonfilePartyPanel) as BonfilePartyPanel;
        panel.RefreshCount();
        panel.RefreshBooze(coolCd);

    }


    /// <summary>
    /// Clears isBozzing, lowers remainCount by boozeNum and reports the negated drink id. coolCd is
    /// left as it is.
    /// </summary>
    public void NoticeBoozeEnd()
    {
        isBozzing = false;
        remainCount -= boozeNum;
        CGGatherSync msg = new CGGatherSync();
        msg.Gtype = 1;
        //敬酒的物品配置表id值传负值
        msg.Itemid = -curDrinkId;

        NetManager.Instance.SendToGameServer(msg);

        BonfilePartyPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.BonfilePartyPanel) as BonfilePartyPanel;
        panel.RefreshCount();
        panel.RefreshBooze(coolCd);
    }




    ////////////////////////////Response From Servers//////////////////////////


    public void DealWithAskEnterZone(GCGatherCheckRet ret)
    {
        // RetCode 0 opens the panel. A positive Itemid resumes an earlier drink, but only while
        // ItemNum is from 0 to maxTime - 1. For example, maxTime 12 and ItemNum 4 give remainCount
        // 8 and GoOnDrink, while ItemNum 12 changes no state. Any other Itemid starts fresh with
        // remainCount = maxTime and ChoseDrink. A non-zero RetCode clears both flags and leaves
        // the panel as it is.
        if (ret.Gtype != 1)
            return;

        if(ret.RetCode ==0)
        {
            perTime = ret.Time / 1000;
            maxTime = (int)ret.MaxTime / ret.Time;

            //打开UI
            BonfilePartyPanel panel = instance.OpenBonfilePanel(true);

            if (ret.Itemid > 0)
            {
                if (ret.ItemNum >= 0 && maxTime - ret.ItemNum > 0)
                {
                    isOnGoing = true;
                    curDrinkId = ret.Itemid;
                    remainCount = maxTime - ret.ItemNum;

                    if (panel != null)
                    {
                        panel.GoOnDrink();
                    }
                }
            }
            else
            {
                isOnGoing = true;
                remainCount = maxTime;
                if (panel != null)
                {
                    panel.ChoseDrink();
                }
            }
        }
        else
        {
            isOnGoing = false;
            isDrinking = false;
        }
    }


    /// <summary>
    /// Code 0 starts drinking on the panel. Codes 1 and 2 return to drink selection. Code 3 ends
    /// the activity and closes the panel. Other codes are ignored.
    /// </summary>
    public void DealWithAskDrink(GCGatherBeginRet ret)
    {
        if (ret.Gtype != 1)
            return;

        BonfilePartyPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.BonfilePartyPanel) as BonfilePartyPanel;

        if (ret.RetCode == 0)
        {
            if (panel != null)
            {
                panel.StartDrink();
                PlayerDrinkAnima();
                panel.RefreshCount();
                panel.RefreshBooze(coolCd);
            }
        }
        else if (ret.RetCode == 1 || ret.RetCode == 2)//喝酒次数已够
        {
            if (panel != null)
            {
                panel.ChoseDrink();
            }
        }
        else if (ret.RetCode == 3)//活动不存在
        {
            
            isOnGoing = false;
            isDrinking = false;
            BreakDrinkAnima();
            OpenBonfilePanel(false);
        }
    }



    /// <summary>
    /// Code 1 means drinking was interrupted but the activity goes on: remainCount returns to
    /// maxTime and selection reopens, but only if the panel exists. Code 2 ends everything and also
    /// clears bHasDrinkTimes.
    /// </summary>
    public void DealWithStop(GCGatherStop ret)
    {
        if (ret.Gtype != 1)
            return;

        if (ret.RetCode == 1)
        {
            BonfilePartyPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.BonfilePartyPanel) as BonfilePartyPanel;
            //被中断了，活动还存在
            if (panel != null)
            {
                remainCount = maxTime;
                BreakDrinkAnima();
                isDrinking = false;
                panel.ChoseDrink();
            }
        }
        //不存在了就关了
        else if (ret.RetCode == 2)
        {
            isOnGoing = false;
            isDrinking = false;
            BreakDrinkAnima();
            OpenBonfilePanel(false);
            instance.bHasDrinkTimes = false;
        }
    }




    public void DealWithGHEnd(GCGatherChange ret)
    {

    }


    public void DealWithGetBonfrieStartInfo(GCGatherCanGoRet ret)
    {
        // These two scene checks run before the reply is looked at, so a successful reply is
        // dropped with a red tip while the player is in either kind of scene.
        if (GameUtility.IsActivityTypeScene())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9706)._CN, Color.red, 0f);
            return;
        }
        if (GameUtility.IsInPrisonScene())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9712)._CN, Color.red, 0f);
            return;
        }
        if (ret.Gtype == 1 && ret.RetCode == 0)
        {
            Constant table = Config.GetConstant("BonfireParty");
            // The table only gates the move; path finding uses the ids already stored by Init,
            // from the current scene to aimSceneId, towards npcId.
            if (table != null)
            {
                PersonControl.Instance.StopAllAction();
                MinPathFinding.Instance.FindWay(SceneManager.Instance.CurrentSceneID, aimSceneId, PathFindingType.CNpc, 0, npcId);
                
            }
        }
    }
}
