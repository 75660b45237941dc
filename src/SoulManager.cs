/*
 * Keeps the local player's soul state on the client: the owned soul list, the chosen fighting soul
 * and a power meter, along with the model swap that replaces any player's visible dummy with a
 * soul or shapeshift model. OnTick drains the meter about once a second while souling and refills
 * it otherwise, and every write to SoulPower clamps the value and repaints the main panel's soul
 * button. ChangeSoul and ResumeSoul work as a pair: ChangeSoul parks the current dummy in
 * soulPlayer and attaches an asynchronously loaded model, and ResumeSoul restores the parked dummy
 * and destroys the soul dummy. Init must run before the defence-position lookups. The remaining
 * methods derive growth, red dots, exp and item costs from config tables and send server requests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;

/// <summary>
/// Reached both as Singleton&lt;SoulManager&gt;.Instance and SoulManager.Instance. The static
/// ChangeSoul and ResumeSoul act on any SpritePlayer, while the instance fields describe only the
/// local player.
/// </summary>
public class SoulManager : Singleton< SoulManager >
{
    /// <summary>
    /// Owned souls, searched linearly by SoulId in GetSoulIndex, ContainsSoul and GetDefenceSoul,
    /// where the first match wins. soulCultivate and SoulRedDots are derived from this list and go
    /// stale when it changes.
    /// </summary>
    public List<SoulData> SoulsInfo = new List<SoulData>();

    /// <summary>
    /// One growth value per SoulsInfo entry, in the same order, truncated to int. It is filled only
    /// by CalCulateSoulCultivate.
    /// </summary>
    public List<int> soulCultivate = new List<int>();

    /// <summary>
    /// A rank at or above this ends rank-up in CanRank, and in TryAddExp it makes the player level,
    /// instead of the rank table, the level cap.
    /// </summary>
    public const int      MAX_RANK_NUM = 4;                                    //灵兽最高转数

    public int SoulCount { get { return SoulsInfo.Count; } }

    /// <summary>
    /// Invoked at the end of every successful model attach in ChangeSoul, for whichever player was
    /// passed, not only the local one. Because it is static, subscribers stay attached across
    /// instances.
    /// </summary>
    public static VoidDelegate OnSoulChangeHandle;
    public delegate void VoidDelegate();

    private static Action aot;

    /// <summary>
    /// OnTick drains power only while this is true and IsShapeshift is false. AskChangeSoul checks
    /// power only when it is false.
    /// </summary>
    bool _IsInSouling = false;

    /// <summary>
    /// -1 means no fighting soul is chosen. AskChangeSoul refuses negative values, and ResetData
    /// sets the field back to -1.
    /// </summary>
    int _FightSoulId = -1;

    /// <summary>
    /// Soul id that IsShowSoulUIEffect reads while IsShapeshift is true. It is -1 when the
    /// shapeshift uses a bundle model rather than a soul.
    /// </summary>
    public int ShapeshiftSoulId = -1;

    public bool isCostPower = true;

	public int FightSoulId
	{
		get 
		{ 
			return _FightSoulId; 
		}
		set
		{
			_FightSoulId = value;
		}
	}

	public bool IsInSouling
	{
		get
		{
			return _IsInSouling;
		}
		set
		{
			_IsInSouling = value;
		}
	}

    /// <summary>
    /// Set by ShapeshiftByBuffId for the local player. While it is true, OnTick refills power even
    /// when souling, and AskChangeSoul refuses.
    /// </summary>
    public bool IsShapeshift;

    /// <summary>
    /// Backing value of SoulPower, which the setter keeps between 0 and the fighting soul's max.
    /// </summary>
    int power = 0;
    /// <summary>
    /// 灵兽攻防阵位默认等级
    /// </summary>
    private int[] m_defaultDefenceLevel = new int[32];
    /// <summary>
    /// 灵兽攻防阵位（从1开始算起）
    /// </summary>
    public int[] DefencePosLevel = new int[32];
    /// <summary>
    /// Every assignment clamps the value and repaints the soul button. Example: with energyMax 100
    /// and a VIP bonus of 20 the max is 120, so assigning 150 stores 120 and assigning -5 stores 0.
    /// </summary>
    public int SoulPower
    {
        get
        {
            return power;
        }
        set
        {
            try
            {
                // While the local player is invincible, any assigned value is replaced by 0. The
                // button is repainted only when the stored value was not already 0.
                if (PersonControl.Instance.IsOnStatus(SpriteState.Invincible))
                {
                    if (power != 0)
                    {
                        power = 0;

                        UpdateSoulBtn(0, 0, Color.red);
					}
                }
                else
                {
                    // The max is recomputed from the fighting soul's table plus the VIP bonus on
                    // each use, so a change in VIP level takes effect on the next assignment.
                    SoulBase tbl = Config.GetSoulBase(Singleton<SoulManager>.Instance.FightSoulId);

                    if (tbl != null)
                    {
                        power = value;
                        if (power < 0)
                            power = 0;
                        else if (power > Singleton<SoulManager>.Instance.GetSoulFightPowerMax(tbl))
                            power = Singleton<SoulManager>.Instance.GetSoulFightPowerMax(tbl);

                        // The button turns yellow once power reaches energyActive and stays red
                        // below it.
                        if (power >= tbl.energyActive)
                            UpdateSoulBtn(power, Singleton<SoulManager>.Instance.GetSoulFightPowerMax(tbl), Color.yellow);
                        else
                            UpdateSoulBtn(power, Singleton<SoulManager>.Instance.GetSoulFightPowerMax(tbl), Color.red);
					}
                    else
                    {
                        // With no table for FightSoulId, the meter reads 0/0 whatever value was
                        // assigned.
                        power = 0;

                        UpdateSoulBtn(0, 0, Color.red);
				}
                }
            }
            catch (UnityException e)
            {
                // Only UnityException is caught here. Exceptions of other types thrown by the
                // lookups propagate to the caller.
                LogManager.Log(e.ToString(), LogType.Exception);
            }
        }
    }
	/// <summary>
	/// 初始化
	/// </summary>
    public void Init()
    {
        // Marks all 32 positions as lacking a level-0 row. GetDefenceTblByLevel treats any value
        // that is not above 0 as missing.
        for (int i = 0; i < 32; i++)
        {
            m_defaultDefenceLevel[i] = -1;
        }

        List<int> defenceIds = new List<int>(SoulDefence.m_dicValues.Keys);

        for (int i = 0; i < defenceIds.Count; i++)
        {
            SoulDefence tbl = Config.GetSoulDefence(defenceIds[i]);
            // Only level-0 rows are recorded, and their id is the base to which
            // GetDefenceTblByLevel adds a level. That lookup therefore relies on rows of one type
            // having consecutive ids by level, and on tbl.type lying in 1..32 so that type n fills
            // slot n-1.
            if (tbl.level == 0)
            {
                m_defaultDefenceLevel[tbl.type - 1] = tbl.id;
            }
        }
    }

    public void ResetCDTime()
    {
        // Restarts OnTick's window, so the next power step comes more than a second after this
        // call.
        tickTime = Time.time;
    }


    /// <summary>
    /// 重置灵兽魂力
    /// </summary>
    public void ResetPowerTime()
    {
        //重置魂兽能量
        if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance)
        {
            // In a soul copy scene the meter is left untouched, so a value filled by SetFullData
            // survives.
            if (CopySceneManager.Instance.IsSoulCopy())
            {
                return;
            }
        }

        // The reset goes through the setter, so the button is repainted as well.
        SoulPower       = 0;

        //重置倒时间计数
        ResetCDTime();
    }

    public void SetFullData()
    {
        // Fills the meter to its max only inside a soul copy scene instance; elsewhere nothing
        // happens.
        if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance)
        {
            if (CopySceneManager.Instance.IsSoulCopy())
            {
                SoulBase tbl = Config.GetSoulBase(Singleton<SoulManager>.Instance.FightSoulId);

                if (tbl != null)
                {
                    SoulPower = Singleton<SoulManager>.Instance.GetSoulFightPowerMax(tbl);
                }
            }
        }
    }

    /// <summary>
    /// 获取灵兽攻防阵位默认等级
    /// </summary>
    /// <returns></returns>
    public int[] GetDefaultDefencePos()
    {
        // Returns the live array, not a copy, so writes by a caller change what
        // GetDefenceTblByLevel reads.
        return m_defaultDefenceLevel;
    }

    /// <summary>
    /// 获取灵兽攻防属性
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="level"></param>
    public SoulDefence GetDefenceTblByLevel(int pos, int level)
    {
        // pos is 1-based. Example: if the level-0 row for type 3 has id 3000, pos 3 with level 2
        // looks up id 3002. An out-of-range pos or a type without a level-0 row gives null.
        if (pos > 0 && pos <= 32)
        {
            int mLevel = m_defaultDefenceLevel[pos - 1];

            if (mLevel > 0)
            {
                return Config.GetSoulDefence(mLevel + (level));
            }
        }

        return null;
    }

    /// <summary>
    /// Time of the last power step. ResetCDTime sets it from Time.time, and OnTick compares it with
    /// the curTime it is given.
    /// </summary>
    private float tickTime = 0f;
    public void OnTick(float curTime)
    {
        try
        {
            SoulBase soulBase = Config.GetSoulBase(Singleton<SoulManager>.Instance.FightSoulId);
            if (soulBase != null)
            {
                // At most one step happens per call. tickTime jumps to curTime rather than
                // advancing by one second, so a gap of several seconds still yields a single step.
                float deltTick = curTime - tickTime;
                if (deltTick > 1f)
                {
                    tickTime = curTime;

                    // Power drains only while souling in the fighting soul's own form. When
                    // shapeshifted or not souling, it refills by energyRecover_Per.
                    if (IsInSouling && !IsShapeshift)
                    {
                        // In a soul copy, power stays frozen while souling. The timestamp has
                        // already moved, so the next step still waits a full second.
                        if (SoulCopyControl.Instance != null || (SceneManager.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance && CopySceneManager.Instance.IsSoulCopy()))
                        {
                            return;
                        }

                        // The setter clamps power at 0. Nothing in this method ends souling when
                        // power runs out.
                        SoulPower -= soulBase.energyConsume_Per;
                    }
                    else
                    {
                        SoulPower += soulBase.energyRecover_Per;
					}
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// 请求出战灵兽
    /// </summary>
    /// <returns></returns>
    public bool AskChangeSoul()
    {
        // Checks run locally first, then one CGAskActiveSoul is sent. The same message goes out
        // whether or not the player is already souling. The method returns true only when the
        // message was sent, and each refusal shows a tip.
        try
        {
            if (IsShapeshift)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301590)._CN, Color.red, 0.0f);

                return false;
            }

            //没有选择出战灵兽
            if (FightSoulId < 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301504)._CN, Color.red, 0.0f);

                return false;
            }

            // Under a buff the request is refused unless the dummy's Skill is 10. A Skill of 40 is
            // refused regardless of buffs.
            if (PersonControl.Instance.IsOnStatus(SpriteState.Buff) && PersonControl.Instance.dummyPlayer.Skill != 10)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, 301537, Color.red, 0.0f);

                return false;
            }

            if (PersonControl.Instance.dummyPlayer.Skill == 40)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, 301537, Color.red, 0.0f);

                return false;
            }

            if (!IsInSouling)
            {
                SoulBase soulBase = Config.GetSoulBase(Singleton<SoulManager>.Instance.FightSoulId);
                if (soulBase != null)
                {
                    // Power must be strictly above energyActive. Example: with energyActive 30,
                    // power 30 is refused and 31 sends the request.
                    if (SoulPower > soulBase.energyActive)
                    {
                        selnero.message.CGAskActiveSoul xMsg = new selnero.message.CGAskActiveSoul();

                        NetManager.Instance.SendToGameServer(xMsg);

                        return true;
                    }
                    else
                    {
                        //灵兽魂灵小于出战条件
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301505)._CN, Color.red, 0.0f);
                    }
                }
                else
                {
                    //没有选择出战灵兽
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301504)._CN, Color.red, 0.0f);
                }
            }
            else
            {
                // When already souling, the message is sent with no power check.
                selnero.message.CGAskActiveSoul xMsg = new selnero.message.CGAskActiveSoul();

                NetManager.Instance.SendToGameServer(xMsg);

                return true;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }

        return false;
    }

    /// <summary>
    /// True only when all of these hold: the player is souling, the active soul has bit 0 of
    /// displayPos set, and MainPanel is shown. The active soul is the shapeshift soul when
    /// shapeshifted and the fighting soul otherwise.
    /// </summary>
    public bool IsShowSoulUIEffect()
    {
        if (IsInSouling)
        {
            int soulId = 0;
            if (IsShapeshift)
            {
                soulId = ShapeshiftSoulId;
            }
            else
            {
                soulId = FightSoulId;
            }

            SoulBase tbl = Config.GetSoulBase(soulId);
            // Example: displayPos 3 passes the bit test and displayPos 2 does not.
            if (tbl != null && (tbl.displayPos & 1) > 0)
            {
                MainPanel panel = UIControl.Instance.PanelManager.GetPanel("MainPanel") as MainPanel;

                if (panel != null && panel.IsShown)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public void RefreshUIEffect(int delay = 0)
    {
        // MainPanel is looked up when the delayed callback runs, not at call time, so the refresh
        // sees the panel as it is after the delay.
        ValvaLor.ValvaLorTools.DelayInvoke(() =>
        {
            MainPanel panel = UIControl.Instance.PanelManager.GetPanel("MainPanel") as MainPanel;

            if (panel != null)
            {
                panel.RefreshSoulBtnUIEffect();
            }
        }, delay);
    }

    /// <summary>
    /// Requests an async load of either the soul's table model or, when bundleId is non-zero, that
    /// bundle at the given scale. It returns true once the request is issued, and the model is
    /// attached later in the callback. It returns false when a dummy is already parked in
    /// soulPlayer, or when a soul form has no table.
    /// </summary>
    public static bool ChangeSoul(int soulId, SpritePlayer player, int bundleId = 0, float scale = 1.0f)
    {
        try
        {
            // SoulChanging is set before the load starts. The callback checks this status, so a
            // ResumeSoul that ends it during the load causes the loaded model to be destroyed
            // instead of attached; so is a model that finds an earlier load's model attached.
            player.OnStatus(SpriteState.SoulChanging);
            //清除除黄金光盾外的所有buff
            player.EndStatus(SpriteState.Buff);

            // This exit leaves SoulChanging set and buffs cleared, because those two steps above
            // run first.
            if (player.soulPlayer != null)
            {
                return false;
            }

            RideManager.UnRide(player, true);

            // bundleId 0 means a soul form. Any other value is a shapeshift, in which case soulId
            // may be 0 and tbl may be null.
            bool isShapeshift = bundleId != 0;

            SoulBase tbl = Config.GetSoulBase(soulId);
            if (!isShapeshift && tbl == null)
            {
                LogManager.Log("SoulManager:ChangeSoul, SoulBase_Tbl is NULL?!", LogType.Log);
                return false;
            }

            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(
                isShapeshift ? bundleId : tbl.modelId,
                (tblId, obj, param) =>
                {
                    // Buffs are cleared again when the load completes, in addition to the clear at
                    // request time.
                    player.EndStatus(SpriteState.Buff);

                    if (player.playerId == PersonControl.Instance.playerId)
                    {
                        PersonControl.Instance.StopAllAction();
                    }

                    if (null != obj)
                    {
                        // The callback's checks and attach run only when the load returned an
                        // object.
                        GameObject soulModel = obj as GameObject;
                        if (player.IsOnStatus(SpriteState.SoulChanging) && player.soulPlayer == null)
                        {
                            Utility.InitSoulEffect(soulId, soulModel, player.gameObject.layer, player);
                            if (!isShapeshift)
                            {
                                soulModel.transform.localScale = Vector3.one * tbl.modelScale;
                            }
                            else
                            {
                                soulModel.transform.localScale = Vector3.one * scale;
                            }

                            Animator animator = soulModel.GetComponentInChildren<Animator>();
                            // The new DummyPlayer is added to the object carrying the Animator. It
                            // takes over the current dummy's state and target, and keeps a link
                            // back to the owning player.
                            DummyPlayer dummy = animator.gameObject.AddComponent<DummyPlayer>();
                            dummy.PlayerObj = player;
                            dummy.CopyDummy(player.dummyPlayer);
                            dummy.TargetObj = player.dummyPlayer.TargetObj;
                            // The old dummy is parked in soulPlayer and hidden, not destroyed, and
                            // ResumeSoul re-enables it later. soulPlayer must take the old dummy
                            // before dummyPlayer is overwritten, or the reference would be lost.
                            player.soulPlayer = player.dummyPlayer;
                            player.dummyPlayer.gameObject.SetActive(false);
                            player.dummyPlayer = dummy;

                            soulModel.layer = LayerMask.NameToLayer("Model");
                            soulModel.transform.parent = player.transform;
                            soulModel.transform.localPosition = Vector3.zero;

                            // Models whose names contain one of these strings keep identity
                            // rotation. All others are turned 180 degrees about Y relative to the
                            // player.
                            if ((soulModel.name.Contains("mod_npc_Xiaojian")) ||
                                (soulModel.name.Contains("Boss_clx_yh")) ||
                                (soulModel.name.Contains("jiehuntaozhuang")) ||
                                (soulModel.name.Contains("Laonongsunnv")) ||
                                (soulModel.name.Contains("jiuweihu")))
                            {
                                soulModel.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                            }
                            else
                            {
                                soulModel.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
                            }

                            // Moves the whole player hierarchy, including the freshly parented
                            // model, onto the model layer.
                            NGUITools.SetLayer(player.gameObject, LayerMask.NameToLayer(GameDefines.LayerModel));

                            player.ReBindNameBoradForDummy(soulModel.transform);

                            //更新触发Buff条件
                            ValvaLor.Singleton<ValvaLor.SequenceManager>.Instance.RTCreateCondition(player);

                            // startAnim names a bool parameter on the Animator. It is set only for
                            // forms that have a table.
                            if (tbl != null && !String.IsNullOrEmpty(tbl.startAnim) && null != animator)
                            {
                                animator.SetBool(tbl.startAnim, true);
                            }

                            if (OnSoulChangeHandle != null)
                            {
                                OnSoulChangeHandle();
                            }
                        }
                        else
                        {
                            // The load finished after SoulChanging had ended, or after another
                            // model had been attached, so the new object is discarded.
                            UnityEngine.Object.Destroy(obj);
                        }
                    }
                },
                null,
                player.selfTransform
                );

            // This and the following steps run as soon as the load is requested, before the model
            // exists.
            player.SetFabaoShowStatus(false);

            if (player.playerId == PersonControl.Instance.playerId)
            {
                Singleton<HeroSkillManager>.Instance.EndAutoAttack();
            }

            ValvaLor.VisibilityManager.HandleEvent(ValvaLor.VisibilityManager.VisibilityEvent.DummyChange_Soul, player);

            SoulManager.Instance.RefreshUIEffect(1);

            bool showOthersSkill = RuntimeSettings.ShowOtherSkillEffect || player.playerId == PersonControl.Instance.playerId;

            // Invisible players, and other players while other-skill effects are switched off,
            // skip the activeShow effects. This path still returns success.
            if (!ValvaLor.VisibilityManager.Instance.IsVisible(player) || !showOthersSkill)
            {
                return true;
            }

            if (tbl != null)
            {
                // Each positive id in activeShow creates one effect on player.dummyPlayer. That is
                // the new dummy only if the load callback has already run.
                foreach (var skillId in tbl.activeShow)
                {
                    if (skillId > 0)
                    {
                        com.talneria.ShowBase.Create(false, skillId, player.dummyPlayer, null);
                    }
                }
            }

            return true;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }

        return false;
    }

    /// <summary>
    /// Returns false for a null player or when no dummy is parked, and true after a restore.
    /// </summary>
    public static bool ResumeSoul(SpritePlayer player)
    {
        try
        {
            if (player == null)
            {
                return false;
            }

            // Ending SoulChanging before the parked check also makes any load still pending from
            // ChangeSoul discard its model.
            player.EndStatus(SpriteState.SoulChanging);

            if (player.soulPlayer == null)
            {
                SoulManager.Instance.RefreshUIEffect(1);
                return false;
            }
            //清除除黄金光盾外的所有buff
            player.EndStatus(SpriteState.Buff);

            player.soulPlayer.gameObject.SetActive(true);
            // CopyDummy runs before the destroy so the restored dummy picks up the soul dummy's
            // current state.
            player.soulPlayer.CopyDummy(player.dummyPlayer);

            // Destroys the GameObject that carries the soul DummyPlayer, then makes the parked
            // dummy current again and empties soulPlayer.
            GameObject.Destroy(player.dummyPlayer.gameObject);
            player.dummyPlayer = player.soulPlayer;
            player.soulPlayer = null;

            player.SetFabaoShowStatus(true);

            player.ReBindNameBoradForDummy(player.transform);

            if (player.playerId == PersonControl.Instance.playerId)
            {
                Singleton<HeroSkillManager>.Instance.EndAutoAttack();
            }

            ValvaLor.VisibilityManager.HandleEvent(ValvaLor.VisibilityManager.VisibilityEvent.DummyChange_Soul, player);

            SoulManager.Instance.RefreshUIEffect(1);

            bool showOthersSkill = RuntimeSettings.ShowOtherSkillEffect || player.playerId == PersonControl.Instance.playerId;

            if (!ValvaLor.VisibilityManager.Instance.IsVisible(player) || !showOthersSkill)
            {
                return true;
            }

            // The effect id is the constant2 of the Active_Soul_Effect constant. A value of 0 or
            // less shows no effect.
            int skillId = Config.GetConstant("Active_Soul_Effect").constant2;
            if (skillId > 0)
            {
                com.talneria.ShowBase.Create(false, skillId, player.dummyPlayer, null);
            }

            return true;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }

        return false;
    }

    public int GetSoulIndex(int soulId)
    {
        try
        {
            // Linear search by SoulId that returns the first match, or -1 when the soul is absent.
            for (int i = 0; i < SoulsInfo.Count; i++)
            {
                if (SoulsInfo[i].SoulId == soulId)
                {
                    return i;
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }

        return -1;
    }

    public SoulData GetSoulById(int soulId)
    {
        int pos=GetSoulIndex(soulId);
        // A -1 from GetSoulIndex fails this range check and maps to null.
        if (pos >= 0 && pos < SoulCount)
            return SoulsInfo[pos];
        return null;
    }

    public SoulData GetDefenceSoul(int pos)
    {
        // Returns the first non-null soul whose Pos equals pos. Only values 1 through 31 are
        // searched.
        if(pos>0 && pos < 32)
        {
            for (int i = 0; i < SoulsInfo.Count; i++)
            {
                SoulData data = SoulsInfo[i];
                if (data != null)
                {
                    if(data.Pos==pos)
                    {
                        return data;
                    }
                }
            }
        }
        return null;
    }

    public void UpdateSoulBtn(int power, int max, Color color)
    {
        try
        {
            // Does nothing when MainPanel is not available.
            MainPanel panel = UIControl.GetPanel<MainPanel>("MainPanel");
            if (null != panel)
            {
                SkillBtnInMain skillPanel = panel.skillBtnInMain;
                skillPanel.SetSoulBtnCd(power, max, color);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// Simulates adding exp without changing the soul. Config.GetExp(level).soulExp is the exp
    /// needed to leave that level. The method returns false only when the soul or its table is
    /// missing, and the out values are then zero and false.
    /// </summary>
    public bool TryAddExp(int soulId, int exp, out int willBeLevel, out int levelLimit, out bool waste)
    {
        willBeLevel = 0;
        levelLimit = 0;
        waste = false;

        SoulData soulData = GetSoulById(soulId);
        SoulBase tblBase = soulData != null ? Config.GetSoulBase(soulData.SoulId) : null;

        if (soulData == null || tblBase == null)
        {
            return false;
        }

        bool bGET_EXP_LIMIT = false;

        int remainExp = exp;
        int level = soulData.Level;
        int levelExp = soulData.Exp;
        int rank = soulData.Rank;
        {
            // The row for rank+1 must exist because it is read even at max rank. At MAX_RANK_NUM
            // and above, the player level replaces that row's max level.
            SoulRank rankTbl = Config.GetSoulRank(rank + 1);
            levelLimit = rankTbl.GetMaxLevel();
            if (rank >= SoulManager.MAX_RANK_NUM)
                levelLimit = PersonControl.Instance.level;
        }
        while (remainExp > 0)
        {
            Exp t = Config.GetExp(level);
            // Example: a soul at level 10 with 40 exp receives 200, with soulExp 100 at level 10
            // and 150 at level 11, player level 20 and limit 30. Using 60 reaches level 11 with
            // 140 left, which is short of 150, so willBeLevel is 11 and waste is false.
            if (remainExp >= (t.soulExp - levelExp))
            {
                // A soul already at or above the player level that would level up stops here and
                // reports waste. Exp that does not fill the current level never sets waste.
                if (level >= PersonControl.Instance.level)
                {
                    bGET_EXP_LIMIT = true;
                    break;
                }
                remainExp -= (t.soulExp - levelExp);
                level += 1;
                levelExp = 0;
                // Reaching the limit ends the walk. Any leftover exp is ignored and waste stays
                // false.
                if (level >= levelLimit)
                {
                    level = levelLimit;
                    break;
                }
            }
            else
            {
                break;
            }
        }

        willBeLevel = level;
        waste = bGET_EXP_LIMIT;
        return true;
    }

    /// <summary>
	/// 重置数据
	/// </summary>
	public void ResetData()
	{
        // Restores the local player's model before clearing the souling state and the fighting
        // soul.
        ResumeSoul(PersonControl.Instance);

		IsInSouling = false;

        FightSoulId = -1;
    }

    public void OnPlayerLevelUp(int level)
    {
        // At player levels below 25 the soul panel is not refreshed.
        if (level >= 25)
        {
            SoulPanel panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
            if (null != panel)
            {
                panel.UpdatePanel();
            }
        }
    }

    public int GetSoulFightPowerMax(SoulBase tbl)
    {
        // energyMax plus the VIP privilege value for the local player. The cast to int truncates
        // the whole sum.
        return (int) (tbl.energyMax + VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILEGE_SOUL_POWER_MAX));
    }

    public string GetVipAddSoulPowerTipStr()
    {
        // Wraps the VIP bonus in color markup tags with a leading space; for example, a bonus of
        // 20 gives " [FBD41E]+20[-]".
        return " [FBD41E]" + "+" + VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILEGE_SOUL_POWER_MAX) + "[-]";
    }

    public bool ContainsSoul(int soulId)
    {
        // The same search as GetSoulIndex, but without the exception handler.
        for (int i = 0; i < SoulCount; i++)
        {
            if (SoulsInfo[i].SoulId == soulId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 向服务器请求查看灵兽信息
    /// </summary>
    /// <param name="playerId"></param>
    public void AskSoulData( int playerId)
    {
        // Only sends the request; nothing here waits for or stores a reply.
        selnero.message.CGAskSoulData xMsg = new selnero.message.CGAskSoulData();
        xMsg.PlayerId = playerId;
        NetManager.Instance.SendToGameServer(xMsg);
    }
    /// <summary>
    /// 灵兽本源：根据等级计算灵兽基础属性
    /// </summary>
    /// <param name="level"></param>
    /// <param name="soulAttr"></param>
    /// <param name="bPhy"></param>
    /// <returns></returns>
    public float[] GetBasicAttr(int level, SoulAttr soulAttr,bool bPhy)
    {
        // Returns null when the attr row is missing or the level is below 1.
        if (soulAttr == null || level < 1)
        {
            return null;
        }

        // Slots: 0 is attack (physical or magic depending on bPhy), 1 hp, 2 mp, 3 physical
        // defence, 4 magic defence.
        float[] basicAttrs = new float[5];

        // Levels fall into four bands, and band i scales the base step at index 0 by the
        // percentage at index i. Example: level 35 gives 18 levels in band 1 (2..19), 10 in band
        // 2, 6 in band 3 (30..35) and 0 in band 4.
        for (int i = 1; i <= 4; i++)
        {
            int realLevel = 0;
            switch (i)
            {
                    case 1:
                    if (level >= 2 && level <= 19)
                    {
                        realLevel = level - 1;
                    }
                    else if (level > 19)
                    {
                        realLevel = 18;
                    }
                    break;

                    case 2:
                    if (level >= 20 && level <= 29)
                    {
                        realLevel = level - 19;
                    }
                    else if (level > 29)
                    {
                        realLevel = 10;
                    }
                    break;

                    case 3:
                    if (level >= 30 && level <= 39)
                    {
                        realLevel = level - 29;
                    }
                    else if (level > 39)
                    {
                        realLevel = 10;
                    }
                    break;

                    case 4:
                    if (level >= 40)
                    {
                        realLevel = level - 39;
                    }
                    break;
                default:
                    break;
            }

            // Example continued for hp: hpStep[0] * (18*hpStep[1] + 10*hpStep[2] + 6*hpStep[3]) *
            // 0.01, with hp[0] added after the loop.
            if (bPhy)
            {
                basicAttrs[0] += realLevel * soulAttr.phyAttackStep[0] * soulAttr.phyAttackStep[i] * 0.01f;
            }
            else
            {
                basicAttrs[0] += realLevel * soulAttr.magAttackStep[0] * soulAttr.magAttackStep[i] * 0.01f;
            }
            basicAttrs[1] += realLevel * soulAttr.hpStep[0] * soulAttr.hpStep[i] * 0.01f;
            basicAttrs[2] += realLevel * soulAttr.mpStep[0] * soulAttr.mpStep[i] * 0.01f;
            basicAttrs[3] += realLevel * soulAttr.phyDefStep[0] * soulAttr.phyDefStep[i] * 0.01f;
            basicAttrs[4] += realLevel * soulAttr.magDefStep[0] * soulAttr.magDefStep[i] * 0.01f;
        }

        // Index 0 of each attribute array is the starting value added on top of the banded growth.
        if (bPhy)
            basicAttrs[0] += soulAttr.phyAttack[0];
        else
            basicAttrs[0] += soulAttr.magAttack[0];
        basicAttrs[1] += soulAttr.hp[0];
        basicAttrs[2] += soulAttr.mp[0];
        basicAttrs[3] += soulAttr.phyDef[0];
        basicAttrs[4] += soulAttr.magDef[0];

        return basicAttrs;
    }

    /// <summary>
    /// 灵兽本源：根据灵兽3级以后的成长值计算出来的以5级灵兽为标准100%的加成，至少要为50%，最高超过100%
    /// </summary>
    /// <param name="soulId"></param>
    /// <returns></returns>
    public float CalRaiseRate(int soulId)
    {
        // 1.	获取灵兽属性：
        SoulData soulData = GetSoulById(soulId);
        // soulId must be an owned soul with a table and an attr row; otherwise these lookups
        // throw, since nothing here catches.
        SoulBase tbl = Config.GetSoulBase(soulData.SoulId);
        SoulAttr soulAttr = Config.GetSoulAttr(tbl.attrId);

        // 2.	根据阶数获取基础属性
        bool bPhy = AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId);
        // The soul's current stats minus the base stats computed for its level give the gain from
        // raising.
        float[] basicAttrs = GetBasicAttr(soulData.Level, soulAttr, bPhy);


        // 3.	根据灵兽属性 - 基础属性 = 升级加成
        int attack = soulData.Attack - (int)basicAttrs[0];
        int hp = soulData.Hp - (int)basicAttrs[1];
        int mp = soulData.Mp - (int)basicAttrs[2];
        int phyDef = soulData.PhyDef - (int)basicAttrs[3];
        int magDef = soulData.MagDef - (int)basicAttrs[4];

        // A stat below its computed base counts as 0 gain.
        if (attack < 0)
            attack = 0;
        if (hp < 0)
            hp = 0;
        if (mp < 0)
            mp = 0;
        if (phyDef < 0)
            phyDef = 0;
        if (magDef < 0)
            magDef = 0;

        // The 60 is overwritten by the constant2 of soul_graphic_max_attr_level, so that constant
        // decides the reference level.
        int level = 60;
        Constant valueLevel = Config.GetConstant("soul_graphic_max_attr_level");
        level = valueLevel.constant2;
        // step is the number of levels above 1. Each gain is divided by index 1 of its base array
        // plus step times its base step, and the five ratios are summed and multiplied by 200.
        // Example: every stat at half of its reference gives 5 * 0.5 * 200 = 500.
        int step = level - 1;
        // 4.	升级加成/最高等级加成 = 灵兽成长值
        float raiseRate = (1.0f * hp / (soulAttr.hp[1] + step * soulAttr.hpStep[0]) +
                                   1.0f * attack / (soulAttr.phyAttack[1] + step * soulAttr.phyAttackStep[0]) +
                                   1.0f * mp / (soulAttr.mp[1] + step * soulAttr.mpStep[0]) +
                                   1.0f * phyDef / (soulAttr.phyDef[1] + step * soulAttr.phyDefStep[0]) +
                                   1.0f * magDef / (soulAttr.magDef[1] + step * soulAttr.magDefStep[0])) * 200;

        return raiseRate;
    }

    /// <summary>
    /// 计算所有灵兽的成长值
    /// </summary>
    public void CalCulateSoulCultivate()
    {
        // The list is rebuilt from scratch. A soul missing from config makes CalRaiseRate throw
        // and leaves the list partly filled.
        soulCultivate.Clear();
        for (int i = 0; i < SoulsInfo.Count; i++)
        {
            float raiseRate = CalRaiseRate(SoulsInfo[i].SoulId);
            soulCultivate.Add((int)raiseRate);
        }
    }

    /// <summary>
    /// Bit flags combined per soul in CalSoulRedDotsPos. Example: an affordable rank raise plus
    /// skill slot 2 gives 0x01|0x02|0x08|0x04|0x10|0x40 = 0x5F.
    /// </summary>
    public enum SoulRedDotPos
    {
        SoulList = 0x01,
        RaiseTab = 0x02,
        SkillTab = 0x04,
        RaiseBtn = 0x08,
        SkillBtn = 0x10,
        SkillIcon1 = 0x20,
        SkillIcon2 = 0x40,
        SkillIcon3 = 0x80,
        SkillIcon4 = 0x100,
        SkillIcon5 = 0x200,
        SkillIcon6 = 0x400
    }

    /// <summary>
    /// Crit level of a soul attribute raise. No value implied by the code; numbered from 0 in the
    /// order of first use.
    /// </summary>
    public enum CrticalType
    {
        ORDINARY,
        CRTICAL_ONE,
        CRTICAL_TWO,
        CRTICAL_THREE
    }
    /// <summary>
    /// Maps SoulId to its red-dot bit mask and holds only souls with at least one bit set. Add
    /// throws if SoulsInfo lists a SoulId twice.
    /// </summary>
    public Dictionary<int, int> SoulRedDots = new Dictionary<int, int>();
    /// <summary>
    /// 计算红点（通过前端）
    /// </summary>
    /// <returns></returns>
    public int CalSoulRedDotsPos()
    {
        // The dictionary is rebuilt on each call. The return value is the number of souls with any
        // dot.
        SoulRedDots.Clear();
        // 遍历所有灵兽
        for (int i = 0; i < SoulsInfo.Count; i++)
        {
            int redPos = 0;
            SoulData soulInfo = SoulsInfo[i];
            SoulBase soulBase = Config.GetSoulBase(soulInfo.SoulId);
            SoulAttr soulSttr = Config.GetSoulAttr(soulBase.attrId);
            // 获取灵兽阶层提升消耗道具的配表数据（阶层+1）
            SoulRank soulRank = Config.GetSoulRank(soulInfo.Rank + 1);
            // 从中读取所需道具id
            int consumeItemId = soulRank.raiseItemCost[0];
            // 读取所需道具cost个数
            int consumeItemNum = soulRank.raiseItemCost[1];
            // A rank raise is flagged when the owned count of item raiseItemCost[0] reaches
            // raiseItemCost[1]. The row for rank+1 must exist.
            if (ItemHelper.GetItemCount(consumeItemId, true) >= consumeItemNum)
            {
                redPos |= (int)SoulRedDotPos.RaiseBtn;
                redPos |= (int)SoulRedDotPos.RaiseTab;
                redPos |= (int)SoulRedDotPos.SoulList;
            }

            // 获取灵兽技能列表，查看技能升级/开启所需条件
            for (int j = 0; j < 6 && j < soulInfo.SkillList.Length; j++)
            {
                // At most the first six skills are checked, and skill j maps to SkillIcon(j+1).
                SkillBase tblSkillBase = Config.GetSkillBase(soulInfo.SkillList[j]);
                if (tblSkillBase == null)
                {
                    continue;
                }
                // A skill whose next-level row cannot be found is skipped.
                SkillBase tblSkillUP = Config.GetSkillBase( tblSkillBase.aftSkill);
                if (tblSkillUP == null)
                {
                    continue;
                }
                // 如果技能开启
                if (tblSkillBase.aftSkill > 0 && soulInfo.Level >= tblSkillUP.level)
                {
                    // A skill is flagged when the soul's level reaches the next level's
                    // requirement and the owned costItem count reaches itemCount.
                    bool bCanEnough = false;
                    bool bCanEnoughWithGold = false;
                    // 判断所需道具是否充足
                    int delta = ItemHelper.GetItemCount( tblSkillBase.costItem, true) - tblSkillBase.itemCount;
                    if (delta >= 0)
                    {
                        bCanEnough = true;
                    }
                    else if (bCanEnoughWithGold)
                    {
                        // 对临时变量进行赋值
                        int tmp_delta = Mathf.Abs(delta);
                        // 临时计算技能所需的金币食量
                        int tmp_countPrice = tmp_delta * tblSkillBase.itemPrice;
                        // 判断自身金币是否足
                        if (PersonControl.Instance.GetPlayerGold(true) >= tmp_countPrice)
                        {
                            bCanEnough = true;
                        }
                    }

                    if (bCanEnough)
                    {
                        redPos |= (int)SoulRedDotPos.SkillBtn;
                        redPos |= (int)SoulRedDotPos.SkillTab;
                        redPos |= (int)SoulRedDotPos.SoulList;

                        switch (j)
                        {
                            case 0:
                                redPos |= (int)SoulRedDotPos.SkillIcon1;
                                break;
                            case 1:
                                redPos |= (int)SoulRedDotPos.SkillIcon2;
                                break;
                            case 2:
                                redPos |= (int)SoulRedDotPos.SkillIcon3;
                                break;
                            case 3:
                                redPos |= (int)SoulRedDotPos.SkillIcon4;
                                break;
                            case 4:
                                redPos |= (int)SoulRedDotPos.SkillIcon5;
                                break;
                            case 5:
                                redPos |= (int)SoulRedDotPos.SkillIcon6;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // Souls with no bits set stay out of the dictionary.
            if (redPos > 0)
                SoulRedDots.Add(soulInfo.SoulId, redPos);
        }
        return SoulRedDots.Count;
    }
    /// <summary>
    /// 计算升到可达最高等级所需的经验道具数量
    /// </summary>
    /// <param name="soul"></param>
    /// <param name="itemExp"></param>
    /// <param name="playerLv"></param>
    /// <returns></returns>
    public int GetNeededExpItemCount(SoulData soul, int itemExp, int playerLv)
    {
        // The target is the rank row's max level capped at playerLv, or playerLv itself when the
        // row gives 0 or less.
        int level = soul.Level;
        SoulRank rankTbl = Config.GetSoulRank(soul.Rank + 1);
        int maxLevel = rankTbl.GetMaxLevel();
        if (maxLevel > 0)
        {
            if (maxLevel > playerLv)
                maxLevel = playerLv;
        }
        else
        {
            maxLevel = playerLv;
        }
        Exp tblExp = Config.GetExp(level);
        // Adds the exp still missing at the current level to the full soulExp of every level from
        // level+1 through maxLevel.
        int neededExp = tblExp.soulExp - soul.Exp;
        for (int i = level + 1; i <= maxLevel; i++)
        {
            tblExp = Config.GetExp(i);
            neededExp += tblExp.soulExp;
        }
        // Subtracts one, then rounds the division up; itemExp must be positive. Example: with 100
        // exp per item, a total of 250 gives 249 and needs 3 items, while a total of 201 gives 200
        // and needs exactly 2.
        neededExp -= 1;
        int neededItemCount = neededExp / itemExp;
        if ((neededExp % itemExp) > 0)
            neededItemCount++;
        return neededItemCount;
    }

    public bool CanAddSoulExp(SoulData soul, int playerLv, bool bTips)
    {
        // 判断经验池是否满
        Exp exp = Config.GetExp(soul.Level);
        // The cap checks run only when the current pool is at most one short of full; otherwise
        // adding is allowed. Example: with soulExp 100, Exp 99 runs the checks and Exp 98 skips
        // them.
        if (exp.soulExp <= soul.Exp + 1)
        {
            // 判断经验池
            SoulRank rankTbl = Config.GetSoulRank(soul.Rank + 1);
            // The rank cap is checked before the player-level cap. A tip is shown only when bTips
            // is true.
            if (rankTbl.GetMaxLevel() > 0 && soul.Level == rankTbl.GetMaxLevel())
            {
                if (bTips)
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, 301591, Color.red, 0.0f);
                return false;
            }
            if (soul.Level == playerLv)
            {
                if (bTips)
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, 301593, Color.red, 0.0f);
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 判断是否能够学习灵兽
    /// </summary>
    /// <returns></returns>
    public bool CanObtain(int id)
    {
        // True only for a known soul that is not yet owned, whose summon item id
        // (summonItemCost[0]) is positive, and whose required count (summonItemCost[1]) is owned.
        SoulBase soulTbl = Config.GetSoulBase(id);
        if (soulTbl == null)
        {
            return false;
        }

        if (Singleton<SoulManager>.Instance.ContainsSoul(soulTbl.id))
        {
            return false;
        }

        int[] cost = soulTbl.summonItemCost;
        if (cost[0] <= 0)
        {
            return false;
        }

        int itemId = cost[0];
        int needItem = cost[1];

        Item itemTbl = Config.GetItem(itemId);
        int itemNum = ItemHelper.GetItemCount(cost[0], true);
        return (itemNum >= needItem);
    }
    /// <summary>
    /// 判断是否能够转生灵兽
    /// </summary>
    /// <returns></returns>
    public bool CanRank(int id)
    {
        // Only owned souls below MAX_RANK_NUM qualify. The item id comes from the soul table and
        // the required count comes from the next rank's row.
        SoulBase soulTbl = Config.GetSoulBase(id);
        if (soulTbl == null)
        {
            return false;
        }
        if (Singleton<SoulManager>.Instance.ContainsSoul(soulTbl.id))
        {
            SoulData data = Singleton<SoulManager>.Instance.GetSoulById(soulTbl.id);
            if (data.Rank >= SoulManager.MAX_RANK_NUM)
            {
                return false;
            }

            SoulRank rankTbl = Config.GetSoulRank(data.Rank + 1);

            int itemId = soulTbl.rankItemCost;
            int needItem = rankTbl.rankItemCost;

            Item itemTbl = Config.GetItem(itemId);
            int itemNum = ItemHelper.GetItemCount(itemId, true);
            return (itemNum >= needItem);
        }
        return false;
    }

    /// <summary>
    /// 请求提升本源
    /// </summary>
    public void AskSoulCheckUpgradeAttrConfirm(int type)
    {
        selnero.message.CGAskSoulCheckUpgradeAttr xMsg = new selnero.message.CGAskSoulCheckUpgradeAttr();
        // type is sent unchanged as Accept.
        xMsg.Accept = type;
        NetManager.Instance.SendToGameServer(xMsg);
    }

    /// <summary>
    /// 请求新手引导获得灵兽
    /// </summary>
    public void AskAddFirstSoul()
    {
        selnero.message.CGAddFirstSoul xMsg = new selnero.message.CGAddFirstSoul();
        NetManager.Instance.SendToGameServer(xMsg);
    }

    #region 变身

    /// <summary>
    /// Clears the soul skills, then installs the first entry of each of the table's four skill
    /// arrays.
    /// </summary>
    private void EquipSkill(int soulId)
    {
        SoulBase soulInfo = Config.GetSoulBase(soulId);
        if (soulInfo == null)
            return;

        int index = 0;
        HeroSkillManager heroSkillManager = Singleton<HeroSkillManager>.Instance;
        heroSkillManager.ClearSoulSkill();
        // Setup uses slots 0, 2, 3 and 4, while SoulSkillList receives the same ids at indices 0
        // to 3.
        heroSkillManager.SetupSoulSkill(0, soulInfo.skill_01[0]);
        heroSkillManager.SetupSoulSkill(2, soulInfo.skill_02[0]);
        heroSkillManager.SetupSoulSkill(3, soulInfo.skill_03[0]);
        heroSkillManager.SetupSoulSkill(4, soulInfo.skill_04[0]);
        heroSkillManager.SoulSkillList[index++] = soulInfo.skill_01[0];
        heroSkillManager.SoulSkillList[index++] = soulInfo.skill_02[0];
        heroSkillManager.SoulSkillList[index++] = soulInfo.skill_03[0];
        heroSkillManager.SoulSkillList[index++] = soulInfo.skill_04[0];
    }
    /// <summary>
    /// 角色变身（目前技能buff为变身时使用，故只适用于玩家本身）
    /// </summary>
    /// <returns></returns>
    public bool ShapeshiftByBuffId(bool active, SpritePlayer br, int buffId)
    {
        SkillBuff skillBuffTbl = Config.GetSkillBuff(buffId);  // 获取buffID 
        int[] typePar1 = skillBuffTbl != null ? skillBuffTbl.typePar1 : null; // 获取类型参数1
        if (skillBuffTbl == null)
        {
            return false;
        }
        // typePar1 holds a soul id, a bundle id and a scale in percent. Fewer than three entries
        // refuses the shapeshift.
        if (typePar1.Length < 3)
        {
            return false;
        }
        bool bin_fight = true;
        bool isActiveBarBtn = true;
        int soulId = typePar1[0];
        int bundleId = typePar1[1];
        // Example: typePar1 {0, 5001, 150} means a bundle shapeshift with model 5001 at scale 1.5.
        float scale = typePar1[2] * 0.01f;
        bool bSoul = soulId > 0;  // soulId > 0 表示 boss 变身
        // Other players get only the model swap. The local player also gets the souling flags,
        // soul skills, a reset power timer and button changes.
        if (br.playerId != PersonControl.Instance.playerId)
        {
            // 如果激活变身
            if (active)
            {
                // ResumeSoul runs first so that ChangeSoul does not stop at an already parked
                // dummy.
                SoulManager.ResumeSoul(br);
                if (bSoul)  // boss 变身
                {
                    SoulManager.ChangeSoul(soulId, br);
                }
                else   // 衣服 坐骑 变身
                {
                    SoulManager.ChangeSoul(0, br, bundleId, scale);
                }
            }
            else
            {
                SoulManager.ResumeSoul(br);
            }
            return true;
        }
        else
        {
            // 如果激活变身
            if (active)
            {
                IsShapeshift = true;
                SoulManager.ResumeSoul(br);
                if (bSoul)
                {
                    SoulManager.ChangeSoul(soulId, br);
                    // A boss form counts as souling. Because IsShapeshift is also set, OnTick
                    // refills power and AskChangeSoul refuses.
                    IsInSouling = true;
                    ShapeshiftSoulId = soulId;
                    EquipSkill(soulId);
                    Singleton<HeroSkillManager>.Instance.RefeshEquipSkillList();
                    ResetCDTime();
                    bin_fight = true;
                    isActiveBarBtn = false;
                }
                else
                {
                    SoulManager.ChangeSoul(0, br, bundleId, scale);
                    ShapeshiftSoulId = -1;
                    bin_fight = false;
                    isActiveBarBtn = false;
                }
            }
            else
            {
                // Deactivating clears souling even if the player was in normal soul form before
                // the shapeshift.
                IsInSouling = false;
                IsShapeshift = false;
                ShapeshiftSoulId = -1;
                SoulManager.ResumeSoul(br);
                Singleton<HeroSkillManager>.Instance.RefeshEquipSkillList();
                ResetCDTime();
                bin_fight = true;
                isActiveBarBtn = true;
            }
        }

        // isActiveBarBtn drives the SOUL slot and bin_fight drives the INVALID slot. Both are off
        // for a bundle form, only bin_fight is on for a boss form, and both are on after the
        // shapeshift ends.
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel && mainPanel.skillBtnInMain != null)
        {
            mainPanel.skillBtnInMain.SetSkillBtnActive(SkillDef.SkillSlotIndex.SOUL, isActiveBarBtn);
            mainPanel.skillBtnInMain.SetSkillBtnActive(SkillDef.SkillSlotIndex.INVALID, bin_fight);
            // The self-assignment runs the setter, which repaints the soul button with the current
            // values.
            SoulPower = SoulPower;
        }
        return true;
    }
    /// <summary>
    /// 取消自身boos变身
    /// </summary>
    public void CancelPlayerShapeshift()
    {
        // Does nothing while shapeshifted. Otherwise, when souling, it sends the same
        // CGAskActiveSoul that AskChangeSoul uses.
        if (IsShapeshift)
        {
            
        }
        else 
        {
            if (IsInSouling)
            {
                selnero.message.CGAskActiveSoul xMsg = new selnero.message.CGAskActiveSoul();
                NetManager.Instance.SendToGameServer(xMsg);
            }
        }

    }
    #endregion
}
