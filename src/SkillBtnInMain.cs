//******************************************
//快捷施法条管理类
//******************************************
using System;
using static GameDefines;
using LuaInterface;
using SHJXCORE;
using UnityEngine;

/// <summary>
/// Keeps every quick-cast button in the static btnCtrlArr, so all instances and the static methods
/// share one set of slots. Init must run before any static method touches a slot, because each
/// entry starts as an empty struct with null widgets. Slot 0 is the attack button, and only slots
/// 2–4 get cooldown widgets. Slot 5 is the soul button and slot 6 is the XP button.
/// </summary>
public class SkillBtnInMain : MonoBehaviour
{
    /// <summary>
    /// This is a struct, so a slot must be changed through the array element, as in
    /// btnCtrlArr[i].CDTime = x. Writing to a local copy would leave the shared slot unchanged.
    /// </summary>
    public struct SkillBtnCtrl
    {
        public UIButton Btn;
        public UIButtonScale BtnScale;
        public UnityEngine.BoxCollider boxCollider;
        public UISprite IconSprite;
        public UISprite LockSprite;

        /// <summary>
        /// This is a radial overlay whose fillAmount is the share of cooldown left: 1 is a full
        /// cooldown and 0 means ready.
        /// </summary>
        public UISprite CDSprite;
        public UILabel CDLabel;
        /// <summary>
        /// Only slot 5 gets this second label; Init wires it to the soul button's "Label2" child,
        /// where the soul countdown text is written.
        /// </summary>
        public UILabel CDLabel2;

        /// <summary>
        /// Slots 2–4 and slot 5 use this differently. For slots 2–4 it is the full cooldown set by
        /// SetSkillMaxCd and used as a divisor. For slot 5 it is the time left, which LateUpdate
        /// lowers every frame.
        /// </summary>
        public float CDTime;
    }

    //--------------------------------------------
    //static
    //--------------------------------------------
    private static SkillBtnCtrl[] btnCtrlArr = new SkillBtnCtrl[7];

    /// <summary>
    /// This is the full length of the current soul cooldown and the divisor for the soul overlay.
    /// LateUpdate puts it back to 1 once the countdown ends, so the divisor stays non-zero.
    /// </summary>
    private static float SoulBtnCD = 1; //公共cd时间
    /// <summary>
    /// This holds the XP button's visibility from the last refresh. IsSkillXpBtnShow reads it.
    /// </summary>
    private static bool skillXpBtnShow = false;

    /// <summary>
    /// The rage needed and the level needed for the XP button. Both stay at 1 until
    /// SetSkillXpBtnInfo loads them from the XP skill's config.
    /// </summary>
    private static int needRageValue = 1;
    private static int skillXpOpenLevel = 1;

    //===================================
    //组件格式
    //===================================
    private const string mBtn = "SkillBtn";
    /// <summary>
    /// These suffixes are added to "SkillBtn" plus the slot index, so slot 3's overlay is found at
    /// "SkillBtn3/Light".
    /// </summary>
    private const string mCDSprite = "/Light";
    private const string mIconSprite = "/Icon";
    private const string mLcokSprite = "/Lock";
    private const string mCDLabel = "/Label";
    /// <summary>
    /// This name is looked up directly under the soul button, not under a numbered slot path.
    /// </summary>
    private const string mEffectSprite = "Light2";

    private const int XpIndex = 6;

    /// <summary>
    /// A glow under the soul button. SetSoulBtnCd(power, max, color) shows it when power is full.
    /// </summary>
    private GameObject soulBtnEffect;
    /// <summary>
    /// OnApplicationQuit sets this, and after that RefreshSoulBtnUIEffect creates nothing.
    /// </summary>
    private bool IsQuitting;
    /// <summary>
    /// RefreshSoulBtnUIEffect creates this holder the first time it is needed; CleanSoulEffect
    /// destroys it.
    /// </summary>
    private GameObject soulBtnUIEffect;
    /// <summary>
    /// When false, SkillBtnClick only shows a tip. OnLoadSceneReset sets this from the scene rule.
    /// </summary>
    private bool bBtnClickEnabled = true;
    /// <summary>
    /// When false, the rotating XP effect is removed even while the XP button is visible.
    /// </summary>
    public bool canShowXpBtnEffect = true;

    //====================================
    //initialize
    //====================================
    public void Init()
    {
        //初始化技能槽
        for (SkillDef.SkillSlotIndex idx = SkillDef.SkillSlotIndex.Attack; idx < SkillDef.SkillSlotIndex.SkillMax; idx++)
        {
            // Each slot is read from a child named "SkillBtn" plus its index, for example
            // "SkillBtn4", and its icon and lock come from that child's sub-objects.
            btnCtrlArr[(int)idx].Btn = transform.FindChild(mBtn + (int)idx).GetComponent<UIButton>();
            btnCtrlArr[(int)idx].BtnScale = transform.FindChild(mBtn + (int)idx).GetComponent<UIButtonScale>();
            btnCtrlArr[(int)idx].boxCollider = transform.FindChild(mBtn + (int)idx).GetComponent<BoxCollider>();
            btnCtrlArr[(int)idx].IconSprite = transform.FindChild(mBtn + (int)idx + mIconSprite).GetComponent<UISprite>();
            btnCtrlArr[(int)idx].LockSprite = transform.FindChild(mBtn + (int)idx + mLcokSprite).GetComponent<UISprite>();
            btnCtrlArr[(int)idx].LockSprite.gameObject.SetActive(false);
            // The handler is added with +=, so calling Init twice would make one click run
            // SkillBtnClick twice.
            UIEventListener.Get(btnCtrlArr[(int)idx].Btn.gameObject).onClick += this.SkillBtnClick;
            // Every button starts hidden. DisableAllSkillIcon, RefreshSkillBtnVisible, SetSoulBtn
            // and SetSkillBtnActive show them later.
            NGUITools.SetActive(btnCtrlArr[(int)idx].Btn.gameObject, false);
        }

        // Only slots 2–4 get a cooldown label and overlay here, so their CD fields are the only
        // ones LateUpdate can use for normal skills.
        for (int i = 2; i <= 4; i++)
        {
            btnCtrlArr[i].CDLabel = transform.FindChild(mBtn + i + mCDLabel).GetComponent<UILabel>();
            btnCtrlArr[i].CDSprite = transform.FindChild(mBtn + i + mCDSprite).GetComponent<UISprite>();
            btnCtrlArr[i].CDSprite.fillAmount = 0f;
        }

        //变身技能
        Transform shapeShiftSkill = btnCtrlArr[5].Btn.transform.FindChild("Light");
        // The soul button has two fills. "Light" is the countdown overlay that LateUpdate drives.
        // "Light1" shows power and is set by SetSoulBtnCd(power, max, color).
        btnCtrlArr[5].CDSprite = shapeShiftSkill.GetComponent<UISprite>();
        btnCtrlArr[5].CDSprite.fillAmount = 0f;

        Transform colddown = btnCtrlArr[5].Btn.transform.FindChild("Light1");
        colddown.GetComponent<UISprite>().fillAmount = 0f;

        Transform label = btnCtrlArr[5].Btn.transform.FindChild("Label");
        // The soul button's "Label" shows power as "power/max" and starts red until SetSoulBtnCd
        // sets a colour.
        btnCtrlArr[5].CDLabel = label.GetComponent<UILabel>();
        btnCtrlArr[5].CDLabel.text = string.Empty;
        btnCtrlArr[5].CDLabel.color = Color.red;

        Transform label2 = btnCtrlArr[5].Btn.transform.FindChild("Label2");
        btnCtrlArr[5].CDLabel2 = label2.GetComponent<UILabel>();
        btnCtrlArr[5].CDLabel2.text = string.Empty;

        //灵魂攻击准备好的时候的特效
        soulBtnEffect = btnCtrlArr[5].Btn.transform.FindChild(mEffectSprite).gameObject;

        // The current scene's click rule is applied straight away, so clicks are not left enabled
        // by default in a scene that forbids them.
        OnLoadSceneReset();
    }

    public void OnLoadSceneReset()
    {
        // The flag changes only when a scene config exists and its sceneId matches the loaded
        // level name. Otherwise the value from the last scene stays.
        SceneBase sceneConfig = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
        if (sceneConfig != null && sceneConfig.sceneId.Equals( GameUtility.CachedLoadedLevelName))
        {
            // A ruleId of 1 turns skill clicks off; any other ruleId turns them on.
            bBtnClickEnabled = sceneConfig.ruleId != 1;
        }
    }

    public static void UpdateSoulBtnIcon(bool force = false)
    {
        // If the player has souls, the icon follows the fighting soul, or soul 0 when FightSoulId
        // is -1. With no souls, -1 is passed and SetSoulBtn hides the button.
        if (SoulManager.Instance.SoulsInfo.Count > 0)
        {
            if (SoulManager.Instance.FightSoulId != -1)
            {
                SetSoulBtn(SoulManager.Instance.FightSoulId);
            }
            else
            {
                SetSoulBtn(0);
            }
        }
        else
        {
            SetSoulBtn(-1);
        }
    }

    private void LateUpdate()
    {
        // All of the frame's work sits in one try. An exception is logged and skips whatever work
        // is left for that frame.
        try
        {
            for (SkillDef.SkillSlotIndex idx = SkillDef.SkillSlotIndex.Skill01; idx <= SkillDef.SkillSlotIndex.Skill03; idx++)
            {
                UILabel cdLabel = btnCtrlArr[(int)idx].CDLabel;

                // A null label means Init has not run. Returning here also skips the soul
                // countdown and the XP refresh for this frame.
                if (null == cdLabel)
                {
                    Debug.LogError("btnCtrlArr is null!");
                    return;
                }
                int skillId = HeroSkillManager.Instance.GetSkillIdByBtn((int)idx);
                float cdFlt = HeroSkillManager.Instance.GetSkillCD(skillId);
                float fillAmount = 0;
                if (cdFlt > 0)
                {
                    // The fill is the time left over the full cooldown set by SetSkillMaxCd: 3s
                    // left of 6s gives 0.5.
                    fillAmount = cdFlt / btnCtrlArr[(int)idx].CDTime;
                    // Above one second the label shows whole seconds rounded up, so 2.3 becomes
                    // "3s". At one second or less it shows one decimal, so 0.46 becomes "0.5".
                    if (cdFlt > 1)
                    {
                        btnCtrlArr[(int)idx].CDLabel.text = Mathf.CeilToInt(cdFlt) + "s";
                    }
                    else
                    {
                        btnCtrlArr[(int)idx].CDLabel.text = cdFlt.ToString("0.0");
                    }
                }
                else
                {
                    btnCtrlArr[(int)idx].CDLabel.text = string.Empty;
                    // Press scaling is switched back on once the cooldown is over.
                    btnCtrlArr[(int)idx].BtnScale.enabled = true;
                }
                btnCtrlArr[(int)idx].CDSprite.fillAmount = fillAmount;
            }

            // The countdown has ended. The overlay and text are cleared and the divisor goes back
            // to 1. CDTime itself is not reset, so it can stay slightly below zero.
            if (btnCtrlArr[5].CDTime <= 0)
            {
                btnCtrlArr[5].CDSprite.fillAmount = 0f;
                SoulBtnCD = 1;
                btnCtrlArr[5].CDLabel2.text = string.Empty;
            }
            else
            {
                // Time left drops by one frame's time. After SetSoulBtnCd(20) and 5 seconds, the
                // fill is 15 / 20 = 0.75.
                btnCtrlArr[5].CDTime -= Time.deltaTime;
                float fillAmount = btnCtrlArr[5].CDTime / SoulBtnCD;
                btnCtrlArr[5].CDSprite.fillAmount = fillAmount;
                if (btnCtrlArr[5].CDTime > 1)
                {
                    btnCtrlArr[5].CDLabel2.text = Mathf.CeilToInt(btnCtrlArr[5].CDTime) + "s";
                }
                else
                {
                    btnCtrlArr[5].CDLabel2.text = btnCtrlArr[5].CDTime.ToString("0.0");
                }
            }
            // The XP button check runs every frame after the cooldown displays.
            RefreshSkillXpBtnStatus();
        }
        catch (Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    //======================
    //技能事件
    //======================
    private void SkillBtnClick(GameObject button)
    {
        // While the scene blocks clicks, the soul button and the other buttons show different
        // dictionary tips, and no skill is used.
        if (!bBtnClickEnabled)
        {
            if (button.Equals(btnCtrlArr[5].Btn.gameObject))
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9613)._CN, Color.red);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9612)._CN, Color.red);
            }
            return;
        }

        // Nothing happens until PersonControl exists. The clicked object is compared with each
        // slot in turn, and the first match wins.
        if (PersonControl.Instance != null)
        {
            // The attack skill skips the level check that Skill01–Skill03 go through in
            // CheckAbleToUse.
            if (button.Equals(btnCtrlArr[(int)SkillDef.SkillSlotIndex.Attack].Btn.gameObject))
            {
                int skillId = HeroSkillManager.Instance.GetSkillIdByBtn((int)SkillDef.SkillSlotIndex.Attack);
                HeroSkillManager.Instance.TryUseSkill(skillId, SkillFromIdentifier.Unknowe);
            }
            else if (button.Equals(btnCtrlArr[(int)SkillDef.SkillSlotIndex.Skill01].Btn.gameObject))
            {
                if (CheckAbleToUse((int)SkillDef.SkillSlotIndex.Skill01))
                {
                    int skillId = HeroSkillManager.Instance.GetSkillIdByBtn((int)SkillDef.SkillSlotIndex.Skill01);
                    HeroSkillManager.Instance.TryUseSkill(skillId, SkillFromIdentifier.Unknowe);
                }
            }
            else if (button.Equals(btnCtrlArr[(int)SkillDef.SkillSlotIndex.Skill02].Btn.gameObject))
            {
                if (CheckAbleToUse((int)SkillDef.SkillSlotIndex.Skill02))
                {
                    int skillId = HeroSkillManager.Instance.GetSkillIdByBtn((int)SkillDef.SkillSlotIndex.Skill02);
                    HeroSkillManager.Instance.TryUseSkill(skillId, SkillFromIdentifier.Unknowe);
                }
            }
            else if (button.Equals(btnCtrlArr[(int)SkillDef.SkillSlotIndex.Skill03].Btn.gameObject))
            {
                if (CheckAbleToUse((int)SkillDef.SkillSlotIndex.Skill03))
                {
                    int skillId = HeroSkillManager.Instance.GetSkillIdByBtn((int)SkillDef.SkillSlotIndex.Skill03);
                    HeroSkillManager.Instance.TryUseSkill(skillId, SkillFromIdentifier.Unknowe);
                }
            }
            else if (button.Equals(btnCtrlArr[(int)SkillDef.SkillSlotIndex.SOUL].Btn.gameObject))
            {
                // Soul clicks go through OnClickSoulBtn, which has its own team and cooldown
                // checks.
                OnClickSoulBtn();
            }
            else if (button.Equals(btnCtrlArr[XpIndex].Btn.gameObject))
            {
                // The XP slot calls XpSkill rather than TryUseSkill.
                HeroSkillManager.Instance.XpSkill(HeroSkillManager.Instance.GetSkillIdByBtn(XpIndex));
            }
        }
    }

    //===================
    //刷新按钮状态
    //===================
    public static void DisableAllSkillIcon()
    {
        //-----------Normal Skill Btn Status-------------
        for (SkillDef.SkillSlotIndex idx = SkillDef.SkillSlotIndex.Attack; idx <= SkillDef.SkillSlotIndex.Skill03; idx++)
        {
            // Slots other than Attack are shown only when there is no guide controller or the
            // guide reports skills as opened.
            if (idx != SkillDef.SkillSlotIndex.Attack)
            {
                NGUITools.SetActive(btnCtrlArr[(int)idx].Btn.gameObject, (NewPlayerGuideControl.Instance == null || NewPlayerGuideControl.Instance.IsSkillOpened()));
            }
            else
            {
                // Attack btn always visible
                NGUITools.SetActive(btnCtrlArr[(int)idx].Btn.gameObject, true);
            }
            // Every slot from Attack to Skill03 is greyed, locked and made unclickable by turning
            // off its collider. RefeshSkillIcon turns each one back on when its skill is active.
            btnCtrlArr[(int)idx].IconSprite.spriteName = HeroSkillManager.Instance.GetSkillIcon((int)idx);
            btnCtrlArr[(int)idx].IconSprite.color = Color.gray;
            btnCtrlArr[(int)idx].LockSprite.gameObject.SetActive(true);
            btnCtrlArr[(int)idx].boxCollider.enabled = false;
        }
    }

    public static void RefeshSkillIcon(int index, int skillId)
    {
        try
        {
            SkillBase sb = Config.GetSkillBase(skillId);
            // An unknown skill id changes nothing.
            if (sb == null)
            {
                return;
            }

            // Index 0 is rejected with an error log and is never refreshed here.
            if (index == 0)
            {
                Debug.LogError("id为0为无效。" + index);
                return;
            }

            btnCtrlArr[index].IconSprite.spriteName = sb.icon;

            // An active skill gets a white icon, a hidden lock and an enabled collider. Otherwise
            // the slot is grey, locked and cannot be clicked.
            bool bActive = HeroSkillManager.Instance.IsSkillActive(skillId);
            if (bActive)
            {
                btnCtrlArr[index].IconSprite.color = Color.white;
                btnCtrlArr[index].LockSprite.gameObject.SetActive(false);
                btnCtrlArr[index].boxCollider.enabled = true;
            }
            else
            {
                btnCtrlArr[index].IconSprite.color = Color.gray;
                btnCtrlArr[index].LockSprite.gameObject.SetActive(true);
                btnCtrlArr[index].boxCollider.enabled = false;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    private static bool CheckAbleToUse(int index)
    {
        // An opened guide or active souling lets any skill through before the level check.
        if (NewPlayerGuideControl.Instance != null && NewPlayerGuideControl.Instance.IsSkillOpened()) return (true);

        if (SoulManager.Instance.IsInSouling) return true;

        // With no "skill_open_level" constant, every skill is allowed.
        Constant constant = Config.GetConstant("skill_open_level");
        if (constant != null)
        {
            // The level table is indexed from slot 2, so slot 3 reads constant7[1]. A lower player
            // level shows a tip naming the required level and blocks the cast.
            if (PersonControl.Instance.level < constant.constant7[index - 2])
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9610)._CN, constant.constant7[index - 2]), Color.red);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 外部设置按钮的最大冷却时间
    /// </summary>
    public static void SetSkillMaxCd(int index, float maxCd)
    {
        try
        {
            // Only slots 2–4 have a divisor that LateUpdate reads; other indexes are ignored
            // without a message.
            if (index >= 2 && index <= 4)
            {
                btnCtrlArr[index].CDTime = maxCd;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public static void RefreshSkillBtnVisible(NewPlayerGuideControl.MyStep curType)
    {
        // GuideNormalAttack shows only the attack button. GuideSkill1 shows Skill01–Skill03.
        // Neither branch hides anything, and every other step hides Attack through Skill03.
        if (curType == NewPlayerGuideControl.MyStep.GuideNormalAttack)
        {
            NGUITools.SetActive(btnCtrlArr[(int)SkillDef.SkillSlotIndex.Attack].Btn.gameObject, true);
        }
        else if (curType == NewPlayerGuideControl.MyStep.GuideSkill1)
        {
            for (SkillDef.SkillSlotIndex idx = SkillDef.SkillSlotIndex.Skill01; idx <= SkillDef.SkillSlotIndex.Skill03; idx++)
            {
                NGUITools.SetActive(btnCtrlArr[(int)idx].Btn.gameObject, true);
            }
        }
        else
        {
            for (SkillDef.SkillSlotIndex idx = SkillDef.SkillSlotIndex.Attack; idx <= SkillDef.SkillSlotIndex.Skill03; idx++)
            {
                NGUITools.SetActive(btnCtrlArr[(int)idx].Btn.gameObject, false);
            }
        }
    }

    public static void SetSoulBtn(int soulId)
    {
        try
        {
            // A null button means Init has not run yet.
            if (btnCtrlArr[5].Btn == null)
            {
                return;
            }
            // A real soul id only shows the button when there is no shapeshift and at least one
            // soul. Otherwise the button keeps its current visibility.
            if (soulId != -1)
            {
                if (!SoulManager.Instance.IsShapeshift && SoulManager.Instance.SoulCount > 0)
                {
                    btnCtrlArr[5].Btn.gameObject.SetActive(true);
                }
                SoulBase soulBase = Config.GetSoulBase(soulId);
                if (soulBase != null)
                {
                    // The icon name is the soul's portrait plus "_skill", with "soul_none" used
                    // when there is no config for that id.
                    btnCtrlArr[5].IconSprite.spriteName = soulBase.portrait + "_skill";
                }
                else
                {
                    btnCtrlArr[5].IconSprite.spriteName = "soul_none";
                }
            }
            else
            {
                // The id -1 hides the soul button.
                btnCtrlArr[5].Btn.gameObject.SetActive(false);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public void OnClickSoulBtn()
    {
        // The checks run in order: team follow state first, then the running soul cooldown. Each
        // one that fails shows a tip and stops the click.
        if(TeamModel.Instance.IsTeamMemberFollowState())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7808)._CN, Color.red);
            return;
        }

        if (btnCtrlArr[5].CDTime > 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4044)._CN, Color.red);
            return;
        }

        // IsInSouling is read after AskChangeSoul, so it shows the state after the change.
        // Entering souling starts a 20-second cooldown; anything else starts a 1-second one. Both
        // calls take the float overload.
        if (SoulManager.Instance.AskChangeSoul())
        {
            if (SoulManager.Instance.IsInSouling)
            {
                SetSoulBtnCd(20);
            }
            else
            {
                SetSoulBtnCd(1);
            }
        }
    }

    /// <summary>
    /// 更新灵魂技能按钮的cd
    /// </summary>
    public void SetSoulBtnCd(int power, int max, Color color)
    {
        // Calls made while the soul button is not active in the hierarchy are ignored completely.
        if (btnCtrlArr[5].Btn.gameObject.activeInHierarchy)
        {
            // Multiplying by 1f makes this float division, so 30/60 gives 0.5 instead of the 0
            // that integer division would give.
            float fillAmount = 1f * power / max;
            UISprite btn = btnCtrlArr[5].Btn.transform.FindChild("Light1").GetComponent<UISprite>();
            btn.fillAmount = fillAmount;
            btnCtrlArr[5].CDLabel.text = power.ToString() + "/" + max.ToString();
            btnCtrlArr[5].CDLabel.color = color;
            UILabel ctrl = btnCtrlArr[5].CDLabel;
            if (ctrl != null)
            {
                // The power label is shown only while a fighting soul is set.
                if (SoulManager.Instance.FightSoulId != -1)
                {
                    NGUITools.SetActive(ctrl.gameObject, true);
                }
                else
                {
                    NGUITools.SetActive(ctrl.gameObject, false);
                }
            }
            if (null != soulBtnEffect)
            {
                // The glow appears only at full power and outside souling, for example at 60/60.
                NGUITools.SetActive(soulBtnEffect, (fillAmount >= 1f) && (!SoulManager.Instance.IsInSouling));
            }
        }
    }

    public static void SetSoulBtnCd(float cd)
    {
        // This sets both the divisor and the time left, so the countdown LateUpdate shows starts
        // at a full overlay.
        SoulBtnCD = cd;
        btnCtrlArr[5].CDTime = cd;
    }

    public static float GetSoulBtnCd()
    {
        if (btnCtrlArr != null)
        {
            // The value can be zero or slightly negative after a countdown, because LateUpdate
            // stops at the first non-positive value without resetting it.
            return btnCtrlArr[5].CDTime;
        }

        return 0;
    }

    public static Vector3 GetSkillBtnScreenPos(int index)
    {
        // This returns the icon's Transform.position, which is a world-space position.
        return btnCtrlArr[index].IconSprite.transform.position;
    }

    public static Transform GetSkillBtnTrans(int index)
    {
        return btnCtrlArr[index].IconSprite.transform;
    }

    public static bool IsSkillXpBtnShow
    {
        get
        {
            return skillXpBtnShow;
        }
    }
    public static void SetSkillXpBtnInfo()
    {
        // If the XP skill has no config, the rage and level thresholds keep their old values.
        SkillBase skillBase = Config.GetSkillBase(HeroSkillManager.Instance.GetSkillIdByBtn(XpIndex));
        if (skillBase != null)
        {
            needRageValue = skillBase.rageCost;
            skillXpOpenLevel = skillBase.level;
            btnCtrlArr[XpIndex].IconSprite.spriteName = skillBase.icon;
            skillXpBtnShow = false;
        }
    }
    private void RefreshSkillXpBtnStatus()
    {
        if (PersonControl.Instance == null)
        {
            return;
        }

        SceneBase sceneConfig = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);

        if (sceneConfig == null)
        {
            return;
        }

        // The button's real active state is read first. It is then hidden if any condition fails,
        // or shown if all of them hold.
        skillXpBtnShow = NGUITools.GetActive(btnCtrlArr[XpIndex].Btn.gameObject);
        if (skillXpBtnShow)
        {
            // The conditions are enough rage, enough level, a scene with ruleId 2, and not
            // souling. With 100 rage needed and 80 held, the button is hidden.
            if (PersonControl.Instance.rage < needRageValue || PersonControl.Instance.level < skillXpOpenLevel || sceneConfig.ruleId != 2 || SoulManager.Instance.IsInSouling)
            {
                NGUITools.SetActive(btnCtrlArr[XpIndex].Btn.gameObject, false);
                skillXpBtnShow = false;
            }
        }
        else
        {
            if (PersonControl.Instance.rage >= needRageValue && PersonControl.Instance.level >= skillXpOpenLevel && sceneConfig.ruleId == 2 && !SoulManager.Instance.IsInSouling)
            {
                NGUITools.SetActive(btnCtrlArr[XpIndex].Btn.gameObject, true);
                skillXpBtnShow = true;
            }
        }

        // The effect holder is made the first time it is needed and then turned 4 degrees
        // clockwise each frame around the icon's position on the z axis.
        if (skillXpBtnShow && canShowXpBtnEffect)
        {
            if (null == xpActiveEffect)
            {
                AddXpActiveEffect();
            }
            if (null != xpActiveEffect)
            {
                //周围旋转动画
                xpActiveEffect.transform.RotateAround(btnCtrlArr[6].IconSprite.transform.position, Vector3.forward, -4);
            }

        }
        else
        {
            // Hiding the button or clearing canShowXpBtnEffect removes the effect.
            if (null != xpActiveEffect)
            {
                DelXpActiveEffect();
            }
        }
    }

    GameObject xpActiveEffect = null;
    private void AddXpActiveEffect()
    {
        if (null == xpActiveEffect)
        {
            //add xp active effect
            xpActiveEffect = new GameObject("xpActiveEffect");
            xpActiveEffect.transform.parent = btnCtrlArr[6].IconSprite.transform;
            // The holder sits half the icon's width plus 5 to the right of the icon's centre: an
            // 80-wide icon gives x = 45.
            xpActiveEffect.transform.localPosition = new Vector3(btnCtrlArr[6].IconSprite.width / 2 + 5, 0, -1);
            xpActiveEffect.transform.localScale = Vector3.one;

            // The loaded object is put under the holder on the effect layer. If the holder was
            // destroyed while loading, the loaded object is destroyed instead.
            SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1212, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    if (xpActiveEffect != null)
                    {
                        GameObject newObj = obj as GameObject;
                        newObj.transform.parent = xpActiveEffect.transform;
                        newObj.transform.localPosition = Vector3.zero;
                        newObj.transform.localScale = Vector3.one;
                        Utility.SetLayer(newObj.transform, LayerMask.NameToLayer(GameDefines.LayerEffect));
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            }, null, this.transform);
        }

    }

    public void DelXpActiveEffect()
    {
        if (null != xpActiveEffect)
        {
            // After DestroyImmediate, Unity's overloaded null check treats the field as null, so
            // AddXpActiveEffect will make a new holder next time.
            GameObject.DestroyImmediate(xpActiveEffect);
        }
    }

    void OnDestroy()
    {
    }

    void OnApplicationQuit()
    {
        // IsQuitting is set before cleanup, so RefreshSoulBtnUIEffect stops making effects during
        // shutdown.
        IsQuitting = true;
        CleanSoulEffect();
    }

    public void CleanSoulEffect()
    {
        if (soulBtnUIEffect != null)
        {
            GameObject.DestroyImmediate(soulBtnUIEffect);
        }
    }

    /// <summary>
    /// After OnApplicationQuit this does nothing, so no new objects are made during shutdown. The
    /// effect holder is created only once. Later calls update its visibility.
    /// </summary>
    public void RefreshSoulBtnUIEffect()
    {
        if (IsQuitting)
        {
            return;
        }

        if (null != btnCtrlArr[5].Btn && null != btnCtrlArr[5].Btn.gameObject)
        {
            // The effect shows only while the soul button is enabled and SoulManager asks for it.
            bool active = SoulManager.Instance.IsShowSoulUIEffect();
            if (soulBtnUIEffect == null)
            {
                soulBtnUIEffect = new GameObject("soulBtnUIEffect");
                soulBtnUIEffect.transform.parent = btnCtrlArr[5].IconSprite.transform;
                soulBtnUIEffect.transform.localPosition = Vector3.zero;
                soulBtnUIEffect.SetActive(btnCtrlArr[5].Btn.isEnabled && active);
                // Like the XP effect, an object that finishes loading after its holder is gone is
                // destroyed.
                SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1425, (tblId, obj, param) =>
                {
                    if (null != obj)
                    {
                        if (soulBtnUIEffect != null)
                        {
                            GameObject newObj = obj as GameObject;
                            newObj.transform.parent = soulBtnUIEffect.transform;
                            newObj.transform.localPosition = Vector3.zero;
                        }
                        else
                        {
                            UnityEngine.Object.Destroy(obj);
                        }
                    }
                }, null, this.transform);
            }
            else
            {
                soulBtnUIEffect.SetActive(btnCtrlArr[5].Btn.isEnabled && active);
            }
        }
    }

    public void SetSkillBtnActive(SkillDef.SkillSlotIndex idx, bool active)
    {
        // Index 0 switches the whole bar object on or off, not only the attack button.
        if (idx == 0)
        {
            this.gameObject.SetActive(active);
        }
        else if (btnCtrlArr[(int)idx].Btn != null)
        {
            // The soul button is never changed while there are no souls, so it cannot be shown
            // empty.
            if (idx == SkillDef.SkillSlotIndex.SOUL)
            {
                if (SoulManager.Instance.SoulCount == 0)
                {
                    return;
                }
            }
            btnCtrlArr[(int)idx].Btn.gameObject.SetActive(active);
        }
    }

    public static void ClearSkillBtnCd(SkillDef.SkillSlotIndex slotIndex)
    {
        // This needs a slot with a cooldown label and overlay, meaning slots 2–5; other slots have
        // neither.
        btnCtrlArr[(int)slotIndex].CDLabel.text = string.Empty;
        btnCtrlArr[(int)slotIndex].CDSprite.fillAmount = 0f;
    }
}
