/*
 * Plays a chain of dialog lines as alternating speaker panels over a black-screen layer.
 * ShowDialog records the mission context and follows the dialog table's nextID chain. It fills a
 * queue with one step per non-"NULL" plot line, then shows the first step. Steps advance when the
 * skip button is pressed or when SelfUpdate finds that AUTO_SKIP_DIALOG_TIME of real time has
 * passed. Each step sets the black background mode, picks the other-speaker or player-side panel,
 * and loads a 3D model or the player model. When the queue runs out, ShowNextOne notifies the
 * wedding and guide systems and either opens the mission detail panel or resumes mission tracing,
 * then UnLoad runs the close callback and server and pre-function notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using HutongGames.PlayMaker;
using SHJXCORE;
using UnityEngine;
using ValvaLor;

/// <summary>
/// One queued dialog step: which dialog row to read and which of its two plot lines to show.
/// </summary>
public class DialogStepInfo
{
    /// <summary>
    /// A DialogStep value: Other shows plot1 on the Other panel, and MySelf shows plot2 on the
    /// MySelf panel.
    /// </summary>
    public int step;
    /// <summary>
    /// Row id in the DialogGut config.
    /// </summary>
    public int dialogId;
}

public class MissionDialogPanel : PanelBase
{
    private enum DialogStep
    {
        Other = 1,//剧情里面出现的人物
        MySelf = 2,//自己
    }

    /// <summary>
    /// Values of the row's showBlackBg column, handled by CheckShowBlack; 0 shows no black
    /// background.
    /// </summary>
    private const int ONLY_SHOW_BLACK = 1;
    private const int SHOW_BLACK_AND_DIALOG = 2;

    /// <summary>
    /// Seconds of real time after which SelfUpdate advances to the next step without input.
    /// </summary>
    private const float AUTO_SKIP_DIALOG_TIME = 3.0f;

    private const string mTopPath = "Bottom";//实际上是下面的界面
    private const string mBottomPath = "Top";//实际上是上面的对话的界面
    private const string mMySelf = "Bottom/MySelf";//我的对话面板
    private const string mOther = "Bottom/Other";//系统里面的对话面板
    private const string mMySelfLabelName = "Bottom/MySelf/NpcName";
    private const string mMySelfLabelDes = "Bottom/MySelf/DetailInfo";
    private const string mMySelfPhoto = "Bottom/MySelf/Texture";
    private const string mOtherLabelName = "Bottom/Other/NpcName";
    private const string mOtherLabelDes = "Bottom/Other/DetailInfo";
    private const string mOtherPhoto = "Bottom/Other/Texture";
    private const string mBlackBgPath = "BlackBackground";
    private const string mContentLabelPath = "BlackBackground/ContentLabel";
    private const string mSkipButton = "SkipButton";
    private const string mAutoCloseTime = "Bottom/AutoCloseTime";

    /// <summary>
    /// Called from UnLoad with this panel and whether the black background was active when the last
    /// line ended.
    /// </summary>
    public delegate void DialogCloseHandle( MissionDialogPanel dialogPanel,bool bExist );

    public DialogCloseHandle OnDialogCloseHandler;

    private Transform mySelf = null;
    private Transform other = null;

    //剧情队列，入口是任务剧情,NPC点击小地图后的剧情，NPC点击任务后的剧情
    private Queue DialogQueue = null;
    /// <summary>
    /// Mission context from ShowDialog, used when the queue empties to decide between opening the
    /// reward panel and resuming tracing.
    /// </summary>
    private int CurrentMissionState = 0;
    private int CurrentMissionId = 0; 
    private int CurrentDialogTimesIndex = 0; 

    /// <summary>
    /// Cached in Init because CheckShowBlack and ShowNextOne use them on every step.
    /// </summary>
    private UISprite blackBgSprite = null;
    private UILabel contentLabel = null;

    private GameObject mTopObj = null;
    private GameObject mBottomObj = null;

    //lastShowDialogPanelTime初始为0，防止窗口出现时刚好对话窗口打开
    private float lastShowDialogPanelTime = 0f;

    /// <summary>
    /// When set, UnLoad asks CopySceneManager to spawn monsters for beginDialogID.
    /// </summary>
    private bool bSendMessage2Server = false;
    private int beginDialogID = 0;
    /// <summary>
    /// Recorded by ShowNextOne just before a normal close, passed to OnDialogCloseHandler, and
    /// reset in UnLoad.
    /// </summary>
    private bool bShowBlack = false;

	private int ShowTime;

    /// <summary>
    /// Non-null from the moment a black-only step starts a typewriter; while set, ShowNextOne
    /// returns without advancing. Only CheckShowBlack clears it.
    /// </summary>
    private TypewriterEffect writerEffect = null;

    /// <summary>
    /// Model for the current speaker; LoadModel destroys it before it attaches a new one.
    /// </summary>
    private GameObject TempModel = null;
    private Animator ModelAnim;

    public override void Init()
    {
        base.Init();
        AddSubObject<Transform>(mMySelf);
        AddSubObject<Transform>(mOther);
        AddSubObject<UILabel>(mMySelfLabelName);
        AddSubObject<UILabel>(mMySelfLabelDes);
        AddSubObject<UITexture>(mMySelfPhoto);
        AddSubObject<UILabel>(mOtherLabelName);
        AddSubObject<UILabel>(mOtherLabelDes);
        AddSubObject<UITexture>(mOtherPhoto);
        AddSubObject<UIEventListener>(mSkipButton);
        blackBgSprite = AddSubObject<UISprite>(mBlackBgPath);
        contentLabel = AddSubObject<UILabel>(mContentLabelPath);
        // The Top and Bottom objects are looked up directly, not registered as sub-objects.
        mTopObj = transform.FindChild(mTopPath).gameObject;
        mBottomObj = transform.FindChild(mBottomPath).gameObject;

        AddSubObject<UILabel>(mAutoCloseTime);

        // Puts 3 on the countdown label as soon as the panel is built.
        initShowTime();
    }

    /// <summary>
    /// Resets the countdown to 3 and writes it to the label; it is called on Init, Show and every
    /// new step.
    /// </summary>
    private void initShowTime(){
        ShowTime = 3;
        var autoCloseTime = FindSubObject<UILabel>(mAutoCloseTime);
        if (null != autoCloseTime)
        {
            autoCloseTime.text = string.Format("{0}",ShowTime);
        }
    }

    /// <summary>
    /// While a SequenceManager sequence is playing, the panel is shown without hiding the main UI
    /// or the top bar.
    /// </summary>
    public override void Show(bool active)
    {
        initShowTime();

        if (ValvaLor.Singleton<SequenceManager>.Instance.IsPlaying())
        {
            base.Show(active);
            return;
        }

        base.Show(active);
        UIUtility.SwitchUI(false, false);
        UIUtility.SetTopBarVisible(false);        
    }

    /// <summary>
    /// During a playing sequence the panel is only deactivated: no callback, server request, flag
    /// reset or UI restore happens, so these fields keep their values.
    /// </summary>
    public override void UnLoad(string panelName)
    {
        if (ValvaLor.Singleton<SequenceManager>.Instance.IsPlaying())
        {
            NGUITools.SetActive(gameObject, false);
            return;
        }

        // Runs before the flags are reset below, so the handler sees this dialog's bShowBlack.
        if ( OnDialogCloseHandler != null )
        {
            OnDialogCloseHandler( this, bShowBlack );
        }

        // The 5 is passed through unchanged with the dialog id that started the chain.
        if( bSendMessage2Server )
        {
            CopySceneManager.Instance.ReqBrushMonsterAfterDialog(beginDialogID, 5);//强制关闭
        }

        // Sends the mission config to PreFunctionManager even if the lookup returns null.
        if( CurrentMissionId > 0 )
        {
            MissionBase missionBase = Config.GetMissionBase(CurrentMissionId);
            SHJXCORE.Singleton<PreFunctionManager>.Instance.OnDialogDone(missionBase);
        }

        // Reset so the next ShowDialog starts without a pending server request or stale black
        // flag.
        bSendMessage2Server = false;
        beginDialogID = 0;
        bShowBlack = false;

        base.UnLoad(panelName);

        UIUtility.SwitchUI(true, false);
    }

    /// <summary>
    /// The queue is created here, so ShowDialog must not run before Awake.
    /// </summary>
    void Awake()
    {
        DialogQueue = new Queue();
    }

    // Use this for initialization
    void Start()
    {
        // The skip button advances the dialog by one step.
        var skipButton = FindSubObject<UIEventListener>(mSkipButton);
        if (null != skipButton)
        {
            skipButton.onClick += SkipBtnClick;
        }
    }

    /// <summary>
    /// Uses realtimeSinceStartup, so the auto-advance keeps running when timeScale is changed; the
    /// stamp is reset after each advance, giving one step every 3 seconds without input.
    /// </summary>
    protected override void SelfUpdate()//时间很精准
    {
        if (Time.realtimeSinceStartup - lastShowDialogPanelTime > AUTO_SKIP_DIALOG_TIME)
        {
            ShowNextOne();
            lastShowDialogPanelTime = Time.realtimeSinceStartup;
        }
    }

    /// <summary>
    /// Clearing the queue drops any unfinished chain. If the new chain yields no steps, the panel
    /// is not shown, but the mission fields and bSendMessage2Server have already been overwritten.
    /// </summary>
    public void ShowDialog(int dialog, int missionId, int state, int dialogTimesIndex, bool bSendMsg = false)
    {
        //至少保证某个地方要隐藏二级UI
        //BringMainToFront来打开其他界面时不能隐藏二级界面
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.MissionDialogPanel);

        this.bSendMessage2Server = bSendMsg;
        this.beginDialogID = dialog;
        //代表叙述者的界面
        mySelf = FindSubObject<Transform>(mMySelf);
        other = FindSubObject<Transform>(mOther);
        DialogQueue.Clear();
        CurrentMissionState = state;
        CurrentMissionId = missionId;
        CurrentDialogTimesIndex = dialogTimesIndex;
        // Fills the queue synchronously before the count is checked.
        InitDialog(dialog);
        //对话队列不为空之后
        if (DialogQueue.Count > 0)
        {
            // The timer is stamped after the first step is shown, so the first auto-advance comes
            // 3 seconds later and not at once from the initial stamp of 0.
            ShowDialogPanel();
            lastShowDialogPanelTime = Time.realtimeSinceStartup;
            Show(true);
        }
    }

    //对话的队列是需要拆分plot1和plot2的，不然就会错误
    private void InitDialog(int dialogId)
    {
        // Recursion follows nextID one level per row. For example, row 10 with both plots and
        // nextID 11, then row 11 with only plot1 and nextID -1, queues (10, Other), (10, MySelf),
        // (11, Other). A missing row ends the chain early.
        try
        {
            DialogGut dialog = Config.GetDialogGut(dialogId);
            if (null == dialog)
            {
                return;
            }

            //如果有皮肤就开始制作对话队列，queue里面要存储顺序排序
            if (!dialog.plot1.Equals("NULL"))
            {
                DialogStepInfo info = new DialogStepInfo();
                info.dialogId = dialogId;
                info.step = (int)DialogStep.Other;
                DialogQueue.Enqueue(info);
            }
            if (!dialog.plot2.Equals("NULL"))
            {
                DialogStepInfo info = new DialogStepInfo();
                info.dialogId = dialogId;
                info.step = (int)DialogStep.MySelf;
                DialogQueue.Enqueue(info);
            }
            //有下一个就记录下来
            if (-1 == dialog.nextID)//-1是结束标记
            {
                return;
            }

            InitDialog(dialog.nextID);
        }
        catch (UnityException e)
        {
            LogManager.Log("MissionDialogPanel,InitDialog Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    ///对话面板有两个，具体显示哪个由DialogQueue中队列存储决定
    /// </summary>
    private void ShowDialogPanel()
    {
        // The step is dequeued before the config checks, so a step whose row or player is missing
        // is dropped, not retried. Callers check Count first because Dequeue on an empty Queue
        // throws.
        try
        {
            //queue出队操作
            DialogStepInfo nextInfo = DialogQueue.Dequeue() as DialogStepInfo;
            // Both steps of a row reread the same DialogGut, so the black-background mode is
            // applied again for the MySelf step.
            DialogGut tableItem = Config.GetDialogGut(nextInfo.dialogId);
            if (null == tableItem)
            {
                return;
            }

            if (null == PersonControl.Instance)
            {
                return;
            }

            // Each new line restarts the countdown label at 3.
            initShowTime();

            string playerName = PersonControl.Instance.charName;
            int careerId = PersonControl.Instance.careerId;
            int sexId = PersonControl.Instance.sexId;

            //根据界面上的东西来决定显示黑幕情况，或者是黑底绘制文本，或者两种都没有
            CheckShowBlack(tableItem.showBlackBg, tableItem.plot1);

            // Only one speaker panel is active at a time; a step value other than 1 or 2 changes
            // neither panel.
            if (nextInfo.step == (int)DialogStep.Other)
            {
                mySelf.gameObject.SetActive(false);
                other.gameObject.SetActive(true);
                InitDialogPanel(tableItem.plot1, tableItem.bust1ResID, tableItem.name1,
                    playerName, careerId, sexId,
                    mOtherLabelName, mOtherLabelDes, mOtherPhoto);
            }
            else if (nextInfo.step == (int)DialogStep.MySelf)
            {
                mySelf.gameObject.SetActive(true);
                other.gameObject.SetActive(false);
                InitDialogPanel(tableItem.plot2, tableItem.bust2ResID, tableItem.name2,
                    playerName, careerId, sexId,
                    mMySelfLabelName, mMySelfLabelDes, mMySelfPhoto);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("MissionDialogPanel,ShowDialogPanel Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Mode 0 shows the speaker panels with no black background. Mode 1 (ONLY_SHOW_BLACK) hides
    /// both panels, fades the black layer in from alpha 0 to 1 over 0.2 s and types content at 10
    /// characters per second. Mode 2 keeps the panels and draws the black layer behind them at
    /// depth -1 with no text. content is always the row's plot1, even for a MySelf step.
    /// </summary>
    private void CheckShowBlack(int showBlack, string content)
    {
        try
        {
            writerEffect = null;

            // Any non-zero mode shows the black sprite; only mode 1 hides the two dialog areas.
            NGUITools.SetActive(blackBgSprite.gameObject, showBlack != 0);
            //不用黑底，所以就为假
            NGUITools.SetActive(mBottomObj, showBlack != ONLY_SHOW_BLACK);
            NGUITools.SetActive(mTopObj, showBlack != ONLY_SHOW_BLACK);

            if (showBlack == ONLY_SHOW_BLACK)
            {
                //相当于过渡动作，瞬间黑底出现，最个性化进行显示
                TweenAlpha tweenAlpha = TweenAlpha.Begin(blackBgSprite.gameObject, 0.2f, 1.0f);//执行非一次性动画系
                tweenAlpha.from = 0.0f;

                //绘制操作，要执行，否则不出来
                contentLabel.text = content;
                writerEffect = contentLabel.gameObject.AddComponent<TypewriterEffect>();
                writerEffect.charsPerSecond = 10;
            }
            else if (showBlack == SHOW_BLACK_AND_DIALOG)
            {
                blackBgSprite.depth = -1;
                contentLabel.text = string.Empty;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("MissionDialogPanel,CheckShowBlack Error: " + e.StackTrace, LogType.Error);
        }
    }

     
    /// <summary>
    /// 避免代码重复，进行初始化对话框的函数写出来，都要操作的数据
    /// 字典中_cN
    /// </summary>
    private void InitDialogPanel(string plot, int resId, string name, string playerName, int careerId, int sexId, string nameLabelPath, string desLabelPath, string halfPhotoPath)
    {
        // Clears the old portrait by destroying its children and releasing the texture. A negative
        // resId shows the player's own model through ModelPanel, and any other value loads that
        // resource.
        try
        {
            //主角是全身，所以需要全身模型
            var Image = FindSubObject<UITexture>(halfPhotoPath);
            if (null != Image)
            {
                DelRoleEffect(Image.transform);
                UIUtility.ReleaseUIresource(ref Image);

                if (resId < 0)
                {
                    LoadPlayerModel(Image.transform);
                }
                else
                {
                    LoadModel(resId, Image.transform);
                }
            }
            //当对话方是自己的时候设置名字
            var m_Name = FindSubObject<UILabel>(nameLabelPath);
            // A name of "@" in the table is replaced by the player's character name.
            if (null != m_Name)
            {
                if (name.Equals("@"))
                {
                    m_Name.text = playerName;
                }
                else
                {
                    m_Name.text = name;
                }
            }

            var m_Describe = FindSubObject<UILabel>(desLabelPath);
            if (null != m_Describe)
            {
                m_Describe.text = plot;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("MissionDialogPanel,InitDialogPanel Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// 加载主角对应携带的模型，还是需要创建3D模型来进行展示
    /// </summary>
    /// <param name="modelRoot"></param>
    void LoadPlayerModel(Transform modelRoot)
    {
        //查找的panel是否已经加载到了data文件里面，如果直接load panel是需要加载到raw 文件里面
        UIControl.Instance.Init(UIControl.SecendLevelUIType.ModelPanel);
        // ModelPanel is initialised through UIControl first and then fetched; its InitModel uses
        // the player's career and sex, and the whole panel is reparented under the portrait.
        ModelPanel model = UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel) as ModelPanel;
        model.InitModel((GameDefines.ProfessionType)PersonControl.Instance.careerId, (GameDefines.SexType)
            PersonControl.Instance.sexId, false);//这些都是从PersonControl无缝穿越过来的
        model.transform.parent = modelRoot;
        //捏脸是为了360分辨率也是可以进行调整的，不然的话，16*9显示的人物有些不同
        float RatioValue = Screen.width * 1.0f / Screen.height;
        // Depth is divided by the screen aspect ratio: at 16:9 (1.778) z is about 1397.8, and at
        // 4:3 (1.333) z is about 1863.75.
        model.gameObject.transform.localPosition = new Vector3(-715.29f, -561f, 2485f / RatioValue);
        model.gameObject.transform.localScale = Vector3.one * 0.7f;
        model.gameObject.transform.localEulerAngles = new Vector3(0f, 313f, 0f);
        model.Show(true);
    }

    /// <summary>
    /// Puts the speaker model's Animator into idle when it has one.
    /// </summary>
    void SetModelAnim()
    {
        if (null != ModelAnim)
        {
            ModelAnim.SetBool("idle", true);
        }
    }

    /// <summary>
    /// 其余模型还是需要创建3D模型来进行展示
    /// </summary>
    /// <param name="modelId"></param>
    /// <param name="Parent"></param>
    void LoadModel(int modelId, Transform Parent)
    {
        // Same load-and-replace flow as the speaker loader in MissionDetailPanel, but with a fixed
        // scale of 240 and z of -200.
        try
        {
            ResourceManager.Instance.CreateGameObjectAsync(modelId, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    if (null != Parent)
                    {
                        //这个动态加载的地方，可以返回是否成功，真的是极好的数据
                        if (TempModel != null)
                            GameObject.DestroyImmediate(TempModel);
                        TempModel = null;
                        TempModel = obj as GameObject;

                        TempModel.transform.parent = Parent;
                        TempModel.name = "ResID " + modelId;
                        Utility.SetLayer(TempModel.transform, LayerMask.NameToLayer(GameDefines.LayerNGUI));
                        ModelAnim = TempModel.GetComponent<Animator>();
                        SetModelAnim();

                        //图片的太大，所以需要调整比例，不然就会卡着屏
                        TempModel.transform.localPosition = new Vector3(-138, -542.5f, -200);
                        // Model id 543 alone gets a different y offset, -316.1 instead of -542.5.
                        if (modelId == 543)
                            TempModel.transform.localPosition = new Vector3(-138, -316.1f, -200);
                        TempModel.transform.localEulerAngles = new Vector3(0, 180f, 0);
                        TempModel.transform.localScale = new Vector3(240f, 240f, 240f);
                    }
                    else
                    {
                        GameObject.Destroy(obj);
                        Debug.LogError("null != Parent");
                    }
                }
                else
                {
                    Debug.LogError("null != obj");
                }
            }, null, Parent);
        }
        catch (UnityException e)
        {
            Debug.LogError(e.ToString());
        }
    }

    //加入个switch函数来实现点击头像
    void SwitchDialog(bool b)
    {
        // Passing true shows the MySelf panel and hides Other, and passing false does the reverse;
        // either panel is skipped if it was not found.
        mySelf = FindSubObject<Transform>(mMySelf);
        other = FindSubObject<Transform>(mOther);

        if (null != mySelf)
        {
            mySelf.gameObject.SetActive(b);
        }

        if (null != other)
        {
            other.gameObject.SetActive(!b);
        }
    }

    //点击函数，有的排斥
    private void SkipBtnClick(GameObject button)//看了就完了吗？继续剧情，点击下一句向前执行
    {
        // Restarts the auto-advance timer so a manual skip is followed by a full 3 seconds before
        // the next automatic step.
        ShowNextOne();
        //实现点击就像前就可以
        lastShowDialogPanelTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Shared by SkipBtnClick and the timer in SelfUpdate: it shows the next queued step, or
    /// finishes the dialog when the queue is empty.
    /// </summary>
    private void ShowNextOne()
    {
        try
        {
            // While a black-only typewriter step is active, neither input nor the timer advances.
            if (null != writerEffect)
            {
                return;
            }

            if (DialogQueue.Count > 0)
            {
                ShowDialogPanel();
            }
            else
            {
                // End of chain: both listeners are told which dialog id started it.
                WeddingManager.Instance.OnDialogClosed(beginDialogID);
                if (null != NewPlayerGuideControl.Instance)
                {
                    NewPlayerGuideControl.Instance.OnDialogClosed(beginDialogID);
                }
                if (CurrentMissionId > 0)
                {
                    MissionBase missionTbl = Config.GetMissionBase(CurrentMissionId);
                    if (null != missionTbl)
                    {
                        // The first dialog after completion hands over to the mission detail panel
                        // and returns before bShowBlack is recorded, so the close handler gets the
                        // current value of bShowBlack, not the black layer's state.
                        if (CurrentMissionState == (int)selnero.message.Enum_taskState.MS_COMPLETE && CurrentDialogTimesIndex == 1)//任务完成之后的第一次对话，显示奖励界面
                        {
                            UnLoad(Panels.MissionDialogPanel);
                            OpenUIFuncUtil.Instance.TryOpenMissionDetailPanel(CurrentMissionId, CurrentMissionState);
                            return;
                        }
                        QuestManager.Instance.ContinueMissionTracing();
                    }
                }

                // Stored before UnLoad so that OnDialogCloseHandler can tell whether the chain
                // ended on a black screen.
                bShowBlack = NGUITools.GetActive(blackBgSprite.gameObject);

                UnLoad(Panels.MissionDialogPanel);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("MissionDialogPanel,DoSkipDialog Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Loads an effect and attaches it at the parent's origin, just in front (z -0.1), on the
    /// effect layer. The loaded object is destroyed if the dialog panel or the parent is gone when
    /// the load completes; x and y are not used.
    /// </summary>
    private void AddRoleEffect(Transform parent, int resID, float x, float y)
    {
        ResourceManager.Instance.CreateGameObjectAsync(resID, (tblId, obj, param) =>
        {
            if (null != obj)
            {
                PanelBase panelBase = UIControl.GetPanel(Panels.MissionDialogPanel);
                if (null != panelBase && null != parent)
                {
                    GameObject go = (obj as GameObject);
                    go.transform.parent = parent;
                    go.transform.localPosition = new Vector3(0, 0, -0.1f);
                    go.transform.localScale = Vector3.one;
                    NGUITools.SetLayer(go, LayerMask.NameToLayer(GameDefines.LayerEffect));
                }
                else
                {
                    GameObject.Destroy(obj);
                }
            }
        }, null, transform);
    }

    //主角不用创建特效2011年3月24日
    //完成开始对话的三人场景，NPC人物都有，主角正在人群当中
    private void DelRoleEffect(Transform effectRoot)//删除所有角色特效
    {
        // Unity's Destroy is deferred to the end of the frame, so childCount stays the same during
        // the loop and every child is reached.
        for (int index = 0; index < effectRoot.childCount; index++)
        {
            //根节点下面的所有子节点进行删除
            GameObject.Destroy(effectRoot.GetChild(index).gameObject);
        }
    }

    /// <summary>
    /// Lowers the countdown by one per call and clamps it at zero, so 3 shows as 2, 1, 0, 0;
    /// ShowDialogPanel resets it to 3 on every new line.
    /// </summary>
    protected override void SelfUpdatePreSecond()
    {
        base.SelfUpdatePreSecond();
        var autoCloseTime = FindSubObject<UILabel>(mAutoCloseTime);
        if(null == autoCloseTime){
            return;
        }
        ShowTime--;
        if(ShowTime<0){
            ShowTime = 0;
        }
        autoCloseTime.text = string.Format("{0}",ShowTime);
    }
}
