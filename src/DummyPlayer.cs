/*
 * Drives a character model's Animator from its owning PlayerObj and times skill casts. Run, Ride,
 * Show, Come, Go and Skill are pushed to the Animator when set, while the dead, music, dazuo and
 * drink bools are read from PlayerObj's statuses and pushed on every Update. UseSkill records a
 * cast's break and end times, and Update later sends PlayerObj AE_CanBreakSkill and then
 * AE_EndSkill once those times pass. Every Animator and PlayerObj use is null-checked, so a model
 * without them still runs. The EffectControl is created on first need, from Start or from
 * GetEffectControl.
 */
using UnityEngine;

/// <summary>
/// The model component of a character: put on the loaded model, a child of the character's logic
/// object (PlayerObj). Drives the Animator from the character's state (run, ride, skill, dead,
/// stall, meditate ...), times a skill cast, keeps the shadow, material and highlight effects and
/// owns the character's EffectControl. A model without Animator, renderer or bones is accepted.
/// </summary>
public class DummyPlayer : NpcAnimationController
{
    public SpritePlayer PlayerObj;
    public SpritePlayer TargetObj;
    public int modelId;
    public int replaceModeId;
    public GameObject upgradeEffect;

    /// <summary>Seconds a cast lasts when its clip gives no length.</summary>
    public const float DefaultSkillTime = 1.0f;

    protected Animator mAnimator;
    private EffectControl mEffectControl;
    private GameObject mShadowEffectObj;
    private Material mHightLightMat;
    private string mMaterialTexture = string.Empty;
    private Matrix4x4 mMaterialMatrixColor = Matrix4x4.identity;
    private Color mHighlightColor;
    private float mHighlightEnd = 0f;
    private GameDefines.AiStatus mAiStatus = GameDefines.AiStatus.AS_IDLE;
    private bool mDebug = false;

    private bool mRun = false;
    private bool mRide = false;
    private bool mShow = false;
    private bool mCome = false;
    private bool mGo = false;
    /// <summary>
    /// Greater than 0 while a cast runs; Update, CanBreak and StopSkillAction all test mSkill &gt;
    /// 0 rather than SkillID.
    /// </summary>
    private int mSkill = -1;
    private int mSkillID = -1;
    /// <summary>
    /// Frame in which UseSkill started the cast; IsInSkillTransition compares it with
    /// Time.frameCount.
    /// </summary>
    private int mSkillStartFrame = -1;
    private float mSkillEndTime = 0f;
    private float mSkillBreakTime = 0f;
    /// <summary>
    /// Keeps AE_CanBreakSkill to one send per cast; UseSkill clears it for each new cast.
    /// </summary>
    private bool mBreakSent = false;

    public DummyPlayer()
    {
    }

    void Awake()
    {
        InitializeModel();
    }

    void Start()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Finds the model's Animator and renderer material.
    /// </summary>
    protected void InitializeModel()
    {
        mAnimator = GetComponentInChildren<Animator>();
        Renderer renderer = GetComponentInChildren<Renderer>();
        if (null != renderer)
        {
            // Renderer.material gives this renderer its own material instance, so later changes to
            // it affect only this model.
            mHightLightMat = renderer.material;
        }
    }

    /// <summary>
    /// Creates the EffectControl once; it loads the shadow and calls back into this dummy.
    /// </summary>
    protected void InitializeComponent()
    {
        if (null == mEffectControl)
        {
            mEffectControl = new EffectControl(transform);
        }
    }

    void Update()
    {
        if (null != mEffectControl)
        {
            mEffectControl.Update();
        }

        // This check comes before the end check, so a frame that passes both times still sends
        // AE_CanBreakSkill before AE_EndSkill.
        if (mSkill > 0 && !mBreakSent && Time.time >= mSkillBreakTime)
        {
            mBreakSent = true;
            if (null != PlayerObj)
            {
                PlayerObj.HandleEvent(SpritePlayer.HandleEventType.AE_CanBreakSkill);
            }
        }

        // Setting Skill to -1 makes mSkill non-positive, so AE_EndSkill is sent only once per
        // cast.
        if (mSkill > 0 && Time.time >= mSkillEndTime)
        {
            Skill = -1;
            if (null != PlayerObj)
            {
                PlayerObj.HandleEvent(SpritePlayer.HandleEventType.AE_EndSkill);
            }
        }

        // These four bools have no setters here; they follow PlayerObj's status bits and are
        // refreshed every frame.
        if (null != mAnimator && null != PlayerObj)
        {
            mAnimator.SetBool(GameDefines.HASH_DEAD, PlayerObj.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD));
            mAnimator.SetBool(GameDefines.HASH_MUSIC, music);
            mAnimator.SetBool(GameDefines.HASH_DAZUO, dazuo);
            mAnimator.SetBool(GameDefines.HASH_DRINK, drink);
        }
    }

    void OnDestroy()
    {
        if (null != PlayerObj)
        {
            // Lets the owning character react when its model is removed.
            PlayerObj.HandleEvent(SpritePlayer.HandleEventType.AE_DummyDestroy);
        }
    }

    public EffectControl GetEffectControl
    {
        get
        {
            // Creates the EffectControl if Start has not run yet, so callers never get null; the
            // null guard keeps Start from replacing it later.
            InitializeComponent();
            return mEffectControl;
        }
    }

    #region 动画状态
    public virtual bool Run
    {
        get { return mRun; }
        set
        {
            mRun = value;
            SetAnimatorBool(GameDefines.HASH_RUN, value);
        }
    }

    public bool Ride
    {
        get { return mRide; }
        set
        {
            mRide = value;
            SetAnimatorBool(GameDefines.HASH_RIDE, value);
        }
    }

    public bool Show
    {
        get { return mShow; }
        set
        {
            mShow = value;
            SetAnimatorBool(GameDefines.HASH_SHOW, value);
        }
    }

    public bool Come
    {
        get { return mCome; }
        set
        {
            mCome = value;
            if (null != mAnimator)
                mAnimator.SetBool("come", value);
        }
    }

    public bool Go
    {
        get { return mGo; }
        set
        {
            mGo = value;
            if (null != mAnimator)
                mAnimator.SetBool("go", value);
        }
    }

    public bool music
    {
        get { return null != PlayerObj && PlayerObj.IsOnStatus(GameDefines.ROLE_STATUS_POS_MUSIC); }
    }

    public bool dazuo
    {
        get { return null != PlayerObj && PlayerObj.IsOnStatus(GameDefines.ROLE_STATUS_POS_DAZUO); }
    }

    public bool drink
    {
        get { return null != PlayerObj && PlayerObj.IsOnStatus(GameDefines.ROLE_STATUS_POS_DRINK); }
    }

    /// <summary>
    /// The skill animation: -1 none, the skill's animation id while casting
    /// (GameDefines.BasicState.UseSkill when it has none).
    /// </summary>
    public int Skill
    {
        get { return mSkill; }
        set
        {
            mSkill = value;
            if (value <= 0)
            {
                // Clears the end time when a cast stops, so the remaining-time and end checks read
                // no stale value.
                mSkillEndTime = 0f;
            }
            if (null != mAnimator)
                mAnimator.SetInteger("skill", value);
        }
    }

    public int SkillID
    {
        get { return mSkillID; }
    }

    public bool CanBreak
    {
        // True with no cast running, or once the break point is reached: for a cast started at
        // Time.time 10, from 10.5 on.
        get { return mSkill <= 0 || Time.time >= mSkillBreakTime; }
    }

    void SetAnimatorBool(int hash, bool value)
    {
        if (null != mAnimator)
            mAnimator.SetBool(hash, value);
    }

    public void ResetAnimator(string param = null, bool value = false)
    {
        // Run and Skill always go back to idle; param, when given, sets one extra Animator bool.
        Run = false;
        Skill = -1;
        if (null != mAnimator && !string.IsNullOrEmpty(param))
        {
            mAnimator.SetBool(param, value);
        }
    }
    #endregion

    #region 技能
    /// <summary>
    /// Starts a cast unless one is running that cannot be broken yet. The cast ends by itself after
    /// the clip's time; the break point is half way.
    /// </summary>
    public virtual bool UseSkill(int SkillBaseID, SpritePlayer TargetObj = null)
    {
        SkillBase skillBase = Config.GetSkillBase(SkillBaseID);
        if (null == skillBase)
            return false;
        // A running cast blocks a new one until its break point; before that point this returns
        // false and the cast continues.
        if (!CanBreak)
            return false;
        if (null != PlayerObj && !PlayerObj.CanRun())
            return false;

        this.TargetObj = TargetObj;
        if (null != TargetObj && null != PlayerObj && TargetObj != PlayerObj)
        {
            Utility.LookAtTargetImmediately(PlayerObj, TargetObj);
        }

        // Run is cleared before Skill is set, so the Animator never has run and skill on together
        // from this call.
        Run = false;
        mSkillID = SkillBaseID;
        mSkillStartFrame = Time.frameCount;
        // The cast length is always DefaultSkillTime: a cast at Time.time 10 ends at 11 and can be
        // broken from 10.5.
        mSkillEndTime = Time.time + DefaultSkillTime;
        mSkillBreakTime = Time.time + DefaultSkillTime * 0.5f;
        mBreakSent = false;
        // Skills whose aniID is 0 or less fall back to the generic UseSkill animation state.
        Skill = skillBase.aniID > 0 ? skillBase.aniID : (int)GameDefines.BasicState.UseSkill;
        if (null != PlayerObj)
        {
            // PlayerObj gets these three events in this order on every started cast.
            PlayerObj.HandleEvent(SpritePlayer.HandleEventType.AE_AnimStart);
            PlayerObj.HandleEvent(SpritePlayer.HandleEventType.AE_CanNotBreakSkill);
            PlayerObj.HandleEvent(SpritePlayer.HandleEventType.AE_UseSkill);
        }
        return true;
    }

    /// <summary>
    /// Stops the running cast: any cast for 0 (GCSkillStart before a new cast), else only that
    /// skill's.
    /// </summary>
    public void ForceStopSkill(int skillId)
    {
        // A skillId of 0 or less stops any running cast, whatever its id.
        if (skillId <= 0 || mSkillID == skillId)
        {
            StopSkillAction();
        }
    }

    public void StopSkillAction()
    {
        // With no cast running nothing is sent, so repeated calls are harmless.
        if (mSkill > 0)
        {
            Skill = -1;
            if (null != PlayerObj)
            {
                PlayerObj.HandleEvent(SpritePlayer.HandleEventType.AE_EndSkill);
            }
        }
    }

    public bool IsInSkillTransition()
    {
        // True only during the frame in which UseSkill started the cast.
        return mSkill > 0 && Time.frameCount == mSkillStartFrame;
    }

    public virtual float GetCurrentAnimationClipRemainTime()
    {
        // For a cast ending at 11, at Time.time 10.7 this gives 0.3; past the end it is clamped to
        // 0, and with no cast it is 0.
        return mSkill > 0 ? Mathf.Max(0f, mSkillEndTime - Time.time) : 0f;
    }

    public bool IsMainPlayer()
    {
        // Compares against PersonControl.Instance, so this is true only for the model of the
        // player's own character.
        return null != PlayerObj && PlayerObj == PersonControl.Instance;
    }

    public virtual bool canTouch()
    {
        // True only while an owner exists that is not dead.
        return null != PlayerObj && !PlayerObj.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD);
    }

    public GameDefines.AiStatus getAiStatus()
    {
        return mAiStatus;
    }

    public void setAiStatus(GameDefines.AiStatus status)
    {
        mAiStatus = status;
    }
    #endregion

    #region 材质与特效
    public GameObject ShadowEffectObj
    {
        get { return mShadowEffectObj; }
    }

    public Material HightLightMat
    {
        get { return mHightLightMat; }
    }

    public void SetShadowEffect(GameObject shadow)
    {
        mShadowEffectObj = shadow;
    }

    public override void ShowShadowEffect(bool bShow)
    {
        if (null != mShadowEffectObj)
        {
            // Does nothing until SetShadowEffect has given a shadow object.
            mShadowEffectObj.SetActive(bShow);
        }
    }

    public void SetMaterialEffect(int showId)
    {
        // Goes through GetEffectControl, so the EffectControl is created here if needed.
        GetEffectControl.SetMaterialEffect(showId);
    }

    public void SetMaterialTexture(string texture)
    {
        mMaterialTexture = texture ?? string.Empty;
    }

    public void SetMaterialMatrixColor(Matrix4x4 matrix)
    {
        mMaterialMatrixColor = matrix;
    }

    public void HighlightConstantOn(Color color, float seconds)
    {
        mHighlightColor = color;
        mHighlightEnd = Time.time + seconds;
    }

    public void SetDebug(bool bDebug)
    {
        mDebug = bDebug;
    }

    /// <summary>
    /// Takes over the state of another dummy of the same character (the soul model replacing the
    /// body).
    /// </summary>
    public void CopyDummy(DummyPlayer src)
    {
        if (null == src)
            return;
        PlayerObj = src.PlayerObj;
        TargetObj = src.TargetObj;
        modelId = src.modelId;
        replaceModeId = src.replaceModeId;
        mAiStatus = src.mAiStatus;
        // Run and Ride go through their setters, so this model's Animator takes them over too;
        // skill state is not copied.
        Run = src.Run;
        Ride = src.Ride;
    }
    #endregion
}
