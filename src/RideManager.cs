/*
 * Static helpers that mount and dismount a player, both locally and by messages to the game
 * server. ToggleRide either asks the server to dismount (CGActiveRide index -1) or, through
 * toggleRide, checks CanRide and sends the chosen beast index, first updating the default with
 * CGSetRideDef when it differs. Ride marks the riding status at once and then loads the mount
 * model asynchronously. When the load finishes and the player still has that status but isn't yet
 * mounted, it inserts a DummyBeast between the player transform and the player's dummy, whose
 * transform is placed on a seat bone. UnRide reverses this and destroys the beast. "Mounted" means
 * player.dummyPlayer is a DummyBeast, which is separate from the status flag.
 */
using System;
using System.Collections.Generic;
using SHJXCORE;
using ValvaLor;
using UnityEngine;
using selnero.message;

class RideManager
{
    /// <summary>
    /// Name of the bone looked up in the mount model as the rider's seat.
    /// </summary>
    private static readonly string StrRidePoint = "qichengdian";
    /// <summary>
    /// Filled from the second constant7 value of the "mission_give_ride" constant by
    /// InitMissionGiveIDInfo.
    /// </summary>
    public static int MissionGiveRideID { get; set; }  //任务常规奖励的坐骑
    public static bool bShowTips = false;
    public static Dictionary<int, bool> showTipsList = new Dictionary<int, bool>();
    
    //添加延迟发送坐骑无状态协议的标志
    public static bool bDelayRide = false;
    
    public static void InitMissionGiveIDInfo()
    {
        Constant constInfo = Config.GetConstant("mission_give_ride");
        // Expects the constant to exist with at least two constant7 entries.
        MissionGiveRideID = constInfo.constant7[1];
    }
      
    /// <summary>
    /// Tests only the riding status flag. That flag is already true while a mount model is still
    /// loading, before IsRiding becomes true. Returns false if a UnityException is thrown.
    /// </summary>
    public static bool IsRideState(SpritePlayer player)
    {
        try
        {
            if (player.IsOnStatus((int)OnStatus.eOS_Riding))
            {
                return true;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return false;
    }
    
    /// <summary>
    /// Acts on the local player: when not mounted it tries to mount, otherwise it sends a dismount
    /// request to the server. This method doesn't call UnRide itself.
    /// </summary>
    public static void ToggleRide(bool useDefault = false, bool rideBtnValue = false)
    {
        if (!IsRiding(PersonControl.Instance))
        {
            toggleRide(useDefault);
        }
        else
        {
            CGActiveRide CG = new CGActiveRide();
            CG.Index = -1;
            SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(CG);
            if (rideBtnValue)
            {
                bDelayRide = true;
            }
        }
    }
    
    public static void toggleRide(bool useDefault = false)
    {
        if (CanRide(true))
        {
            // useDefault selects DefaultBeast, otherwise the last rideIndex is used. With 3
            // obtained beasts, only 0 to 2 pass; anything else shows tip 301313 in green.
            int rideIndex = useDefault ? PersonControl.Instance.DefaultBeast : PersonControl.Instance.rideIndex;
            if (rideIndex >= 0 && rideIndex < PersonControl.Instance.BeastsObtained.Count)
            {
                // The server is told the new default before the activation message, and only when
                // the index actually changes.
                if (rideIndex != PersonControl.Instance.DefaultBeast)
                {
                    CGSetRideDef CG = new CGSetRideDef();
                    CG.RideIndex = rideIndex;

                    SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(CG);
                }                

                CGActiveRide CG1 = new CGActiveRide();
                CG1.Index = rideIndex;

                SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(CG1);

                //打断篝火
                BonfirePartyManager.Instance.Interput();
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301313)._CN, Color.green);
            }
        }
    }
    
    public static bool IsRiding(SpritePlayer player)
    {
        try
        {
            // A player counts as mounted only when its dummy is a DummyBeast; a null dummy gives
            // false.
            return null != player.dummyPlayer && player.dummyPlayer is DummyBeast;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return false;
    }
    
    /// <summary>
    /// Runs its checks in a fixed order, and the first that fails returns false. When bTip is set,
    /// it also shows a red tip with that check's dictionary id. Order: swinging, dead, scene
    /// missing or disallowing rides, no default beast, no beasts, copy-instance scene, souling or
    /// sachet, shapeshift with a negative soul id, already mounted. Ids 301316 and 301319 are each
    /// shared by two checks.
    /// </summary>
    public static bool CanRide(bool bTip)
    {
        try
        {
            if (PersonControl.Instance.IsOnStatus((int)OnStatus.eOS_Swing))
            {
                if (bTip)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, 301314, Color.red);
                }

                return false;
            }

            if (PersonControl.Instance.IsOnStatus((int)OnStatus.eOS_Die))
            {
                if (bTip)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, 301315, Color.red);
                }

                return false;
            }

            SceneBase sceneBase = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
            // An unknown scene id is treated the same as canRide 0 or negative.
            if(sceneBase == null || sceneBase.canRide < 1)
            {
                if (bTip)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, 301316, Color.red);
                }

                return false;
            }

            if (PersonControl.Instance.DefaultBeast < 0)
            {
                if (bTip)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, 301317, Color.red);
                }

                return false;
            }

            if (null == PersonControl.Instance.BeastsObtained || PersonControl.Instance.BeastsObtained.Count <= 0)
            {
                if (bTip)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, 301318, Color.red);
                }

                return false;
            }

            if (CopySceneManager.Instance.IsCopyInstanceScene())
            {
                if (bTip)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, 301316, Color.red);
                }

                return false;
            }

            if (SoulManager.Instance.IsInSouling || PersonControl.Instance.IsOnStatus((int)OnStatus.eOS_Sachet))
            {
                if (bTip)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, 301319, Color.red);
                }

                return false;
            }

            // Shapeshifting blocks riding only when ShapeshiftSoulId is below 0.
            if (SoulManager.Instance.IsShapeshift && SoulManager.Instance.ShapeshiftSoulId < 0)
            {
                if (bTip)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, 301319, Color.red);
                }

                return false;
            }

            if (IsRiding(PersonControl.Instance))
            {
                if (bTip)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, 301320, Color.red);
                }

                return false;
            }

            return true;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return false;
    }

    public static bool Ride(int id, SpritePlayer player, bool bInit)
    {
        RideBase rideInfo = Config.GetRideBase(id);
        if(rideInfo != null)
        {
            // modelId[0] is used as the resource id and modelId[1] as the level for SetRideModel.
            // An unknown ride id returns false without touching the player.
            return Ride(id, rideInfo.modelId[0], rideInfo.modelId[1], player, bInit);
        }

        return false;
    }

    /// <summary>
    /// Returns true as soon as the load is started, not when the mount is attached. Returns false
    /// if the player is already mounted or a UnityException occurs.
    /// </summary>
    public static bool Ride(int rideId, int resId, int level, SpritePlayer player, bool bInit)
    {
        try
        {
            if (IsRiding(player))
            {
                return false;
            }

            // The status is set before the async load so the callback can tell whether UnRide,
            // which ends this status, ran while loading.
            player.OnStatus((int)OnStatus.eOS_Riding);
                        
            if(null != player.dummyPlayer)
            {
                // The shadow hidden here is shown again at the end of UnRide.
                player.dummyPlayer.ShowShadowEffect(false);
            }
            
            ResourceManager.Instance.CreateGameObjectAsync(resId, delegate(int tblId, UnityEngine.Object obj, object param)
            {
                if (null != obj)
                {
                    // The model is used only if the player still carries the riding status and has
                    // no beast yet. Otherwise, such as after a dismount or a second finished load,
                    // the object is destroyed below.
                    if (null != player && player.IsOnStatus((int)OnStatus.eOS_Riding) && !IsRiding(player))
                    {
                        GameObject tempObj = obj as GameObject;
                        
                        // A negative id only ends the Die status, resets Skill to -1 and parents
                        // the object under the dummy. No DummyBeast is added, so IsRiding stays
                        // false.
                        if (rideId < 0)//unride
                        {
                            player.EndStatus((int)OnStatus.eOS_Die);
                            player.dummyPlayer.Skill = -1;

                            ResUtil.SetParent(tempObj.transform, player.dummyPlayer.transform);
                            return;
                        }

                        // level chooses which of the basic, middle or advance sub-models stay
                        // visible.
                        SetRideModel(tempObj.transform, level);
                        Utility.InitRideEffect(rideId, tempObj,player.gameObject.layer, player);

                        DummyBeast dummyBeast = tempObj.AddComponent<DummyBeast>();
                        UnityEngine.Material mat = dummyBeast.HightLightMat;
                        tempObj.name = "beast";

                        // The beast sits at the player's origin with no local rotation, so it
                        // follows the player transform.
                        tempObj.transform.parent = player.transform;
                        tempObj.transform.localPosition = Vector3.zero;
                        tempObj.transform.localRotation = Quaternion.identity;

                        RideBase rideInfo = Config.GetRideBase(rideId);
                        if (rideInfo != null)
                        {
                            // Applies a uniform scale, so a scaleParam of 1.5 gives (1.5, 1.5,
                            // 1.5). A missing config keeps the loaded scale.
                            tempObj.transform.localScale = Vector3.one * rideInfo.scaleParam;
                            Debug.LogError("当前坐骑 ： " + rideInfo.rideName + "id : " + rideInfo.id + "scale" + tempObj.transform.localScale);
                        }

                        Transform seat = Utility.FindBone(tempObj.transform, StrRidePoint);
                        if(seat == null)
                        {
                            Debug.LogError("座位未找到！");
                        }
                        
                        // The old dummy is captured before dummyPlayer is replaced. Its transform
                        // is parented to the seat so it moves with the mount.
                        DummyPlayer playerDummy = player.dummyPlayer;

                        playerDummy.transform.parent = seat;
                        playerDummy.transform.localPosition = Vector3.zero;

                        // The beast keeps references to the player and the rider dummy, which
                        // UnRide later reads back through PlayerDummy, and copies the rider's Run
                        // value.
                        dummyBeast.Init(player, playerDummy);
                        dummyBeast.Run = playerDummy.Run;
                        playerDummy.Ride = true;

                        player.SetTarget( false, true);
                        // From here on IsRiding returns true and dummyPlayer refers to the beast.
                        player.dummyPlayer = dummyBeast;
                        
                        if (null != player.nameBoard)
                        {
                            player.ReBindNameBoradForRide(tempObj.transform);
                        }

                        player.OnPlayerRideHandle();

                        // Sets the player hierarchy, now including the mount, to the model layer.
                        NGUITools.SetLayer(player.gameObject, LayerMask.NameToLayer(GameDefines.LayerModel));

                        VisibilityManager.HandleEvent(VisibilityManager.VisibilityEvent.DummyChange_Ride, new object[] { player });
                        ValvaLor.Singleton<SequenceManager>.Instance.RTCreateCondition( player );
                    }
                    else
                    {
                        UnityEngine.GameObject.Destroy(obj);
                    }
                }
            }, null, player.transform);
            
            return true;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return false;
    }

    /// <summary>
    /// Ends the riding status first, even when no beast exists, so a load still pending in Ride
    /// discards its model. Returns true only when a beast was actually removed; a null player
    /// returns false.
    /// </summary>
    public static bool UnRide(SpritePlayer player, bool send = false)
    {
        try
        {
            if(null == player)
            {
                return false;
            }
           
            player.EndStatus((int)OnStatus.eOS_Riding);
            
            if (IsRiding(player))
            {
                DummyBeast dummyBeast = (DummyBeast)player.dummyPlayer;
                // The rider dummy is taken from the beast and moved back under the player before
                // the beast is destroyed; left as a child, it would be destroyed with it.
                DummyPlayer dummyPlayer = dummyBeast.PlayerDummy;               

                dummyPlayer.transform.parent = player.transform;
                dummyPlayer.transform.localPosition = Vector3.zero;
                dummyPlayer.transform.localRotation = Quaternion.identity;

                player.SetTarget(false, true);
                player.dummyPlayer = dummyPlayer;
                dummyPlayer.Ride = false;
                // DestroyImmediate removes the beast at once rather than at the end of the frame.
                GameObject.DestroyImmediate(dummyBeast.gameObject);
                
                if (null != player.nameBoard)
                {
                    player.ReBindNameBoradForDummy(player.transform);
                }

                player.OnPlayerUnRideHandle();

                VisibilityManager.HandleEvent(VisibilityManager.VisibilityEvent.DummyChange_Ride, new object[] { player });

                // With send set, the server gets the same dismount message that ToggleRide sends.
                if (send)
                {
                    CGActiveRide CG = new CGActiveRide();
                    CG.Index = -1;
                    SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(CG);
                }

                // Shows the shadow that Ride hid.
                player.dummyPlayer.ShowShadowEffect(true);
                return true;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return false;
    }

    //共同坐骑的模型
    public static void SetRideModel(Transform horse, int level)
    {
        try
        {
            if (null != horse)
            {
                // Looks for direct children named basic, middle and advance, activates the one
                // that matches level and deactivates the others. Rl_Intermediate leaves only
                // middle active, an unknown level hides all three, and missing children are
                // skipped.
                Transform basic = horse.FindChild("basic");
                Transform intermediate = horse.FindChild("middle");
                Transform advanced = horse.FindChild("advance");

                switch (level)
                {
                    case (int)rideLevel.Rl_Basic:
                        {
                            //basic
                            if (null != basic)
                            {
                                basic.gameObject.SetActive(true);
                            }

                            if (null != intermediate)
                            {
                                intermediate.gameObject.SetActive(false);
                            }

                            if (null != advanced)
                            {
                                advanced.gameObject.SetActive(false);
                            }
                            break;
                        }
                    case (int)rideLevel.Rl_Intermediate:
                        {
                            //intermediate
                            if (null != basic)
                            {
                                basic.gameObject.SetActive(false);
                            }

                            if (null != intermediate)
                            {
                                intermediate.gameObject.SetActive(true);
                            }

                            if (null != advanced)
                            {
                                advanced.gameObject.SetActive(false);
                            }
                            break;
                        }
                    case (int)rideLevel.Rl_Advanced:
                        {
                            //advanced
                            if (null != basic)
                            {
                                basic.gameObject.SetActive(false);
                            }

                            if (null != intermediate)
                            {
                                intermediate.gameObject.SetActive(false);
                            }

                            if (null != advanced)
                            {
                                advanced.gameObject.SetActive(true);
                            }
                            break;
                        }
                    default:
                        {
                            if (null != basic)
                            {
                                basic.gameObject.SetActive(false);
                            }

                            if (null != intermediate)
                            {
                                intermediate.gameObject.SetActive(false);
                            }

                            if (null != advanced)
                            {
                                advanced.gameObject.SetActive(false);
                            }
                            break;
                        }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    //请求玩家坐骑相关信息
    public static void AskRideDataFromServer(int playerId)
    {
        // Requests ride data for the given player id; the reply is handled outside this class.
        CGAskRideData CG = new CGAskRideData();
        CG.PlayerId = playerId;

       SingletonObject<NetManager>.Instance.SendToGameServer(CG);
    }

    //坐骑功能是否开启
    public static bool IsRideFuncOpen()
    {
        // The ride feature counts as open once at least one beast is obtained.
        return PersonControl.Instance.BeastsObtained.Count > 0;
    }
}
