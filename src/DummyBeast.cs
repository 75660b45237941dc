/*
 * Acts as a mount's copy that hands its actions to the rider's copy. Init must set the rider and
 * the rider's copy before Run is set or a skill is used. Start builds the model and turns off the
 * foot effect.
 */
using UnityEngine;
using SHJXCORE;
using selnero;
using selnero.message;

public class DummyBeast : DummyPlayer
{
    //坐骑的分身应该是角色的分身，而不是坐骑的分身
    public DummyPlayer PlayerDummy;

    void Start()
    {
        InitializeModel();

        GetEffectControl.SwitchEffectOnFoot(false);

    }
    // 初始化
    public void Init(SpritePlayer playerObj, DummyPlayer playerDummy)
    {
        PlayerObj = playerObj;
        PlayerDummy = playerDummy;
        InitializeComponent();
    }

    public override float GetCurrentAnimationClipRemainTime()
    {
        return 0.0f;
    }

    public override bool canTouch()
    {
        return false;
    }

    public override bool UseSkill(int SkillBaseID, SpritePlayer TargetObj = null)
    {
        // Before the skill runs, a ride message with index -1 goes to the game server and the
        // player is dismounted locally. The skill itself is then delegated to the rider's copy.
        CGActiveRide bagData = new CGActiveRide();
        bagData.Index = -1;
        SingletonObject<NetManager>.Instance.SendToGameServer(bagData);
        RideManager.UnRide(PlayerObj, false);

        return PlayerDummy.UseSkill(SkillBaseID, TargetObj);
    }



    public override bool Run
    {
        get
        {
            return base.Run;
        }
        set
        {
            base.Run = value;

            // The mount's own run state has already changed by this point, so a missing rider copy
            // only logs an error.
            if (PlayerDummy == null)
            {
                Debug.LogError("[error]PlayerDummy不能为空！");
                return;
            }

            PlayerDummy.Run = value;


        }
    }
  

}
