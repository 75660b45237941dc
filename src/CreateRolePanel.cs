/*
 * Runs the create-role screen: choosing a profession and sex, generating a random name, checking
 * the chosen name and sending the create request. Init registers the child widgets and tweens.
 * Show resets the screen to profession 1, draws a name and starts the slide-in tweens. Each change
 * of profession or sex sets bClick, and further changes are blocked until the tween on
 * tweenPosList[2] finishes; OnTweenFinish then clears the flag and refreshes the role info. On
 * create, a placeholder role is stored at the first empty slot before the request goes to the game
 * server; ReturnButtonClick clears that slot again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class CreateRolePanel : PanelBase
{
    private const string mDiceButton = "InputNickName/DiceBtn";
    private const string mCreateButton = "EnterGameBtn";
    private const string mReturnButton = "RoleInfo/ReturnBtn";
    private const string mProfessionBtn = "ProfessionList";
    private const string mRoleInfo = "RoleInfo";
    private const string mNameInput = "InputNickName/NameInput";
    #region mSexBox
    private const string mMaleBtn = "RoleInfo/MaleBtn";
    private const string mFemaleBtn = "RoleInfo/FemaleBtn";
    #endregion
    private const string mSpinWithMouse = "SpinInMouse";

    private RoleInfo roleInfo;//右边的角色属性面板
    private UIInput nameInput;//角色名字

    private UIToggle maleToggle;
    private UIToggle femaleToggle;
    private UIButton maleBtn;
    private UIButton femaleBtn;

    /// <summary>
    /// Holds the selected profession; Show sets it to 1 and the profession buttons change it.
    /// </summary>
    private GameDefines.ProfessionType curProfession = GameDefines.ProfessionType.Begin;    //当前职业
    private GameDefines.SexType curSex = GameDefines.SexType.Begin;
    /// <summary>
    /// Stays true from a profession or sex change until OnTweenFinish. While it is set, further
    /// changes are ignored, so animations cannot overlap.
    /// </summary>
    private bool bClick = false;

    #region spin目标
    private Transform spinTarget;
    #endregion

    #region 临时职业按钮列表
    /// <summary>
    /// Only indices 1 to 4 are filled, matching the profession ids used as button names; index 0
    /// stays empty.
    /// </summary>
    private UIButton[] professionBtnArr = new UIButton[5];
    private UIToggle[] professionToggleArr = new UIToggle[5];
    #endregion

    #region 随机名字
    /// <summary>
    /// Upper bound passed to Random.Range in SetRandomName; Init reads it from the size of the
    /// random-name table.
    /// </summary>
    private int randonNameSize = 1;
    #endregion

    public override void Init()
    {
        base.Init();

        #region toggle初始化
        //① 男女性别选择
        UIButton diceButton = AddSubObject<UIButton>(mDiceButton);
        UIEventListener.Get(diceButton.gameObject).onClick += DiceButtonClick;

        UIButton createButton = AddSubObject<UIButton>(mCreateButton);
        UIEventListener.Get(createButton.gameObject).onClick += CreateButtonClick;

        UIButton returnButton = AddSubObject<UIButton>(mReturnButton);
        UIEventListener.Get(returnButton.gameObject).onClick += ReturnButtonClick;

        //男性按钮
        maleToggle = AddSubObject<UIToggle>(mMaleBtn);
        //女性按钮
        femaleToggle = AddSubObject<UIToggle>(mFemaleBtn);
        //绑定事件
        EventDelegate.Add(maleToggle.onChange, MaleOrFemaleButtonClick);
        EventDelegate.Add(femaleToggle.onChange, MaleOrFemaleButtonClick);

        maleBtn = maleToggle.gameObject.GetComponent<UIButton>();
        femaleBtn = femaleToggle.gameObject.GetComponent<UIButton>();

        //职业按钮
        StringBuilder sb = new StringBuilder();
        // Builds the paths "ProfessionList/1" to "ProfessionList/4". OnClickProfessionBtn parses
        // each button's name back into a profession id.
        for (int i = 1; i < 5; i++)
        {
            sb.Length = 0;
            professionBtnArr[i] = AddSubObject<UIButton>(sb.Append(mProfessionBtn + "/" + i).ToString());
            professionToggleArr[i] = professionBtnArr[i].GetComponent<UIToggle>();
            UIEventListener.Get(professionBtnArr[i].gameObject).onClick += OnClickProfessionBtn;
        }

        //spin中心目标目录器
        AddSubObject<SpinWithMouse>(mSpinWithMouse);
        #endregion

        #region INPUT初始化
        //name输入框
        nameInput = AddSubObject<UIInput>(mNameInput);
        nameInput.characterLimit = 12;
        #endregion

        #region 属性初始化，先初始化掉，再调整位置、画面大小
        // Registers the TweenPosition on the profession list so InitUITween can find it later by
        // the same path.
        AddSubObject<TweenPosition>(mProfessionBtn);
        roleInfo = AddSubObject<RoleInfo>(mRoleInfo);
        #endregion

        #region 随机名字初始化
        randonNameSize = RandomName.m_dicValues.Count;
        #endregion

        //缓动动画
        InitUITween();
    }

    /// <summary>
    /// Detaches the spin control right away and reattaches it to the new target after the given
    /// delay.
    /// </summary>
    public void SetSpinInMouseTarget(Transform target, float time)
    {
        spinTarget = target;
        this.FindSubObject<SpinWithMouse>(mSpinWithMouse).target = null;
        Invoke("setSpinInMouseTarget", time);
    }

    private void setSpinInMouseTarget()
    {
        SpinWithMouse swm = this.FindSubObject<SpinWithMouse>(mSpinWithMouse);

        // The target is assigned only if nothing else set one in the meantime. The spinner's
        // rotation is reset first, so the new model starts facing forward.
        if (null != swm && null == swm.target)
        {
            this.FindSubObject<SpinWithMouse>(mSpinWithMouse).transform.localRotation = Quaternion.identity; ;
            this.FindSubObject<SpinWithMouse>(mSpinWithMouse).target = spinTarget;
            CancelInvoke("setSpinInMouseTarget");
        }
    }

    /// <summary>
    /// The whole sequence is wrapped in try/catch; any exception is logged and the rest of the
    /// steps are skipped.
    /// </summary>
    public override void Show(bool enable = true)
    {
        try
        {
            bClick = false;
            // Other panels are hidden first, then this one is shown on top.
            UIControl.Instance.PanelManager.HideAllPanel(true);

            base.Show(enable);

            // The resting positions are captured at 0.05 s, before UITweenPosFromAnim uses them as
            // "from" at 0.1 s.
            Invoke("InitUITweenPosition", 0.05f);

            ProfessionsPresentation.Instance.Reset();

            //默认职业
            int CareerID = 1;
            // Every Show starts on profession 1, whatever was chosen before.
            curProfession = (GameDefines.ProfessionType)CareerID;

            AutoSetCurSex();
            ProfessionsPresentation.Instance.SetCreateRoleProfession((int)curProfession, (int)curSex, 0, 0, 0, 0, false);

            // The male toggle is set and the profession toggles are synced, so the widgets match
            // curSex and curProfession.
            maleToggle.value = true;
            SetProfessionToggleStatus((int)curProfession);

            if (null != roleInfo)
            {
                roleInfo.InitRoleInfo(1);
            }

            UIInput inputItem = this.FindSubObject<UIInput>(mNameInput);

            if (null != inputItem)
            {
                SetRandomName();
            }

            // Starts the slide-in. Its finish callback clears bClick and loads the role info for
            // the current profession.
            Invoke("UITweenPosFromAnim", 0.1f);

            //只在角色界面显示主角相机，防止在人物面板等界面切换到角色面板时，可能先看到地图
            Singleton<LoginManager>.Instance.ShowMainCamera();

            LoginBackground lb = UIControl.GetPanel("LoginBg") as LoginBackground;
            // LoginBackground ignores Hide, so HideTruely is the call that actually removes it.
            lb.HideTruely();
        }
        catch (Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// The ModelPanel's rotation is reset to identity before this panel hides.
    /// </summary>
    public override void Hide(bool disable)
    {
        PanelBase modelPanel = UIControl.Instance.PanelManager.GetPanel("ModelPanel");
        if (null != modelPanel)
        {
            modelPanel.transform.localRotation = Quaternion.identity; ;
        }

        base.Hide(disable);
    }

    #region 基本按钮回调处理

    //创建角色
    private void CreateButtonClick(GameObject button)
    {
        UIInput inputItem = this.FindSubObject<UIInput>(mNameInput);

        string errContent = string.Empty;

        // Checks run in order: empty name, then the content check, then the bad-word check. The
        // first failure shows a message and stops the request.
        if (string.IsNullOrEmpty(inputItem.value))
        {
            Singleton<LoginManager>.Instance.SetFloatTips(Config.GetDictionary(8300)._CN, Color.red);
            return; //请输入角色名!
        }

        InputContentCheck.CheckRetCode ret = InputContentCheck.CheckInputContent(inputItem.value, InputContentCheck.CheckSourceType.Game);
        // A length error takes its text from NetModuleError; every other non-success code shows
        // dictionary text 100211.
        switch (ret)
        {
            case InputContentCheck.CheckRetCode.Succsess:
                break;

            case InputContentCheck.CheckRetCode.NameLengthError:
                errContent = NetModuleError.Instance.GetErrorInfo((int)ret, NetModuleError.ErrorType.InputRuleError);
                break;

            default:
                errContent = Config.GetDictionary(100211)._CN;
                break;
        }

        if (!string.IsNullOrEmpty(errContent))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, errContent, Color.red, 0);
            return;
        }

        #region 单独恶心输入框屏蔽词校验
        UILabel mylabel = null;
        if (null != inputItem)
        {
            mylabel = inputItem.GetComponentInChildren<UILabel>();
        }

        if (null != mylabel && null != inputItem)
        {
            // When the bad-word check fails, the input is cleared and nothing is sent.
            if (!InputContentCheck.CheckWordInvaild(inputItem.value, mylabel.bitmapFont, true))
            {
                inputItem.value = string.Empty;
                return;
            }
        }
        #endregion

        //查找下一个空角色位置
        int roleIndex = Singleton<LoginManager>.Instance.FindEmptyRole();

        // FindEmptyRole returns -1 when every slot is taken; in that case nothing is created, but
        // the sound is still stopped and the GM flags are still set.
        if (-1 != roleIndex)
        {
            //记录下当前角色ID
            Singleton<LoginManager>.Instance.CurRoleIndex = roleIndex;

            // The role is stored locally at the chosen slot before the request goes out.
            // ReturnButtonClick clears this same slot through CurRoleIndex.
            LCRoleInfoRet role = new LCRoleInfoRet();
            Singleton<LoginManager>.Instance.mRoleInfoList[roleIndex] = role;
            role.RoleIndex = roleIndex;
            role.RoleName = inputItem.value;
            role.CareerId = (int)curProfession;
            role.SexId = (int)curSex;
            role.RoleLevel = 1;

            //下面给服务器发消息，创建完成之后等待服务器返回登录消息
            CLCreateRole req = new CLCreateRole();
            req.RoleIndex = roleIndex;
            req.RoleName = inputItem.value;
            req.CareerId = (int)curProfession;
            req.SexId = (int)curSex;

            SingletonObject<NetManager>.Instance.SendToGameServer(req);
            // The loading panel stays up while the client waits for the server's reply.
            UIControl.GetPanel("WaitLoadingPanel").Show(true);
        }

        //手动停止播放声音
        SingletonObject<AudioManager>.Instance.StopSound();

        //方便GM直接创建角色进入游戏
        bool flag = Config.GetConstant("is_gm_version").getConstant1() == "1" ? true : false;
        // The flags are set only when the constant "is_gm_version" reads "1".
        if (flag)
        {
            PersonControl.isGMCreateRole = true;
            PersonControl.isGMCreateRole1 = true;
        }
    }

    private void ReturnButtonClick(GameObject button)
    {
        // Removes the placeholder role that CreateButtonClick may have written at CurRoleIndex.
        Singleton<LoginManager>.Instance.mRoleInfoList[Singleton<LoginManager>.Instance.CurRoleIndex] = null;

        // With no roles left the game returns to login; otherwise it goes back to the role
        // selection panel.
        if (!Singleton<LoginManager>.Instance.CheckHasRole())
        {
            Singleton<LoginManager>.Instance.BackToLoginPanel();

            //第三方渠道进入角色界面，若无角色，回退到登录界面后，防止再进入进入，返回标志
            if (LoginManager.channelId == 10118)
            {
                QuickLoginPanel panel = UIControl.GetPanel("QuickLoginPanel") as QuickLoginPanel;
                // For this channel id, NeedStartLogin is cleared so the quick-login panel does not
                // start a login again on its own.
                panel.NeedStartLogin = false;
            }
        }
        else
        {
            UIControl.Instance.PanelManager.GetPanel("SelectRolePanel").Show(true);
        }

        //手动停止播放声音
        SingletonObject<AudioManager>.Instance.StopSound();
    }

    //按钮事件
    private void DiceButtonClick(GameObject button)
    {
        SetRandomName();
    }
    #endregion

    #region Toggle变化
    //职业切换
    private void OnClickProfessionBtn(GameObject btn)
    {
        int media;
        // The button name is the profession id, "1" to "4". If parsing fails, media stays 0.
        int.TryParse(btn.name, out media);

        if ((int)curProfession != media)
        {
            // Clicking the current profession again does nothing. While a change animation is
            // running, clicks on other professions are ignored.
            if (bClick)
            {
                return;
            }
            bClick = true;

            curProfession = (GameDefines.ProfessionType)media;

            AutoSetCurSex();
            ProfessionsPresentation.Instance.SetCreateRoleProfession((int)curProfession, (int)curSex, 0, 0, 0, 0, true);
            SetProfessionToggleStatus((int)curProfession);

            SetRandomName();
            Invoke("UITweenPosFromAnim", 0.1f);
        }
    }

    //自动设置性别，实际说法是切换到某个职业不能选择其他性别了
    private void AutoSetCurSex()
    {
        // Each profession has a fixed sex: Archer and Mage become Female; Begin and PoJun become
        // SexType.Begin, which the male toggle also sets. Any other profession leaves curSex
        // unchanged.
        switch (curProfession)
        {
            case GameDefines.ProfessionType.Begin:
                curSex = GameDefines.SexType.Begin;
                break;

            case GameDefines.ProfessionType.Archer:
                curSex = GameDefines.SexType.Female;
                break;

            case GameDefines.ProfessionType.PoJun:
                curSex = GameDefines.SexType.Begin;
                break;

            case GameDefines.ProfessionType.Mage:
                curSex = GameDefines.SexType.Female;
                break;
        }
    }

    /// <summary>
    /// 性别按钮点击
    /// </summary>
    private void MaleOrFemaleButtonClick()
    {
        //现有性别
        GameDefines.SexType oldSex = curSex;
        // The male toggle is checked first, so if both toggles are on, male wins.
        if (maleToggle.value)
        {
            curSex = GameDefines.SexType.Begin;
        }
        else if (femaleToggle.value)
        {
            curSex = GameDefines.SexType.Female;
        }

        if (oldSex != curSex)
        {
            // The old sex is restored if an animation is running, so curSex still matches the
            // model that is on screen.
            if (bClick)
            {
                curSex = oldSex;
                return;
            }
            bClick = true;

            //设置角色性别
            ProfessionsPresentation.Instance.SetCreateRoleProfession((int)curProfession, (int)curSex, 0, 0, 0, 0, true);

            //重新设置随机名字
            SetRandomName();

            //强刷动画表现
            Invoke("UITweenPosFromAnim", 0.1f);
        }
    }

    private void SetProfessionToggleStatus(int curProfession)
    {
        for (int i = 1; i < 5; i++)
        {
            // Turns on exactly the toggle whose index equals the profession, and turns off the
            // others in 1 to 4.
            professionToggleArr[i].value = (i == curProfession);
        }
    }
    #endregion

    #region 随机名字彩蛋
    private void SetRandomName()
    {
        UIInput inputItem = this.FindSubObject<UIInput>(mNameInput);

        if (null != inputItem)
        {
            // The surname and the first name come from two independent random rows. The int
            // overload of Random.Range excludes the upper bound, so rows run from 1 to
            // randonNameSize - 1.
            RandomName rd = Config.GetRandomName(UnityEngine.Random.Range(1, randonNameSize));
            RandomName rd1 = Config.GetRandomName(UnityEngine.Random.Range(1, randonNameSize));
            if (null == rd || null == rd1)
            {
                return;
            }

            string randomRet = string.Empty;
            // A sex value of 0 takes the male first name; any other value takes the female first
            // name.
            if ((int)curSex == 0)
            {
                randomRet = rd.lastName + rd1.firstNameMale;
            }
            else
            {
                randomRet = rd.lastName + rd1.firstNameFemale;
            }

            UILabel mylabel = inputItem.GetComponentInChildren<UILabel>();

            if (null != mylabel && null != inputItem)
            {
                // If the name fails the bad-word check, the method calls itself and tries a new
                // pair. Recursion continues until a name passes.
                if (!InputContentCheck.CheckWordInvaild(randomRet, mylabel.bitmapFont, false))
                {
                    SetRandomName();
                }
                else
                {
                    inputItem.value = randomRet;
                    // Submit is called after the value is set, so the input treats the generated
                    // name as entered.
                    inputItem.Submit();
                }
            }
        }
    }
    #endregion

    #region 缓动动画
    /// <summary>
    /// Holds the resting positions of the first three tweens. These zeros are replaced by
    /// InitUITweenPosition after each Show.
    /// </summary>
    private UnityEngine.Vector3[] tweenFromArr = new Vector3[] { new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0) };
    /// <summary>
    /// Off-screen offsets designed for a 1136x640 layout and scaled to the screen when used; the
    /// order matches tweenPosList 0 to 2.
    /// </summary>
    private UnityEngine.Vector3[] tweenToArr = new Vector3[] { new Vector3(1000, -324.97f, 0), new Vector3(1000, 46.86f, 0), new Vector3(-1000, -45.63f, 0) };
    /// <summary>
    /// Holds the tweens for create, profession list, role info and return, in that order. Only the
    /// first three get from/to values.
    /// </summary>
    private TweenPosition[] tweenPosList = new TweenPosition[4];

    private void InitUITween()
    {
        tweenPosList[0] = this.FindSubObject<UIButton>(mCreateButton).GetComponent<TweenPosition>();
        tweenPosList[1] = this.FindSubObject<TweenPosition>(mProfessionBtn);
        tweenPosList[2] = this.FindSubObject<RoleInfo>(mRoleInfo).GetComponent<TweenPosition>();
        tweenPosList[3] = this.FindSubObject<UIButton>(mReturnButton).GetComponent<TweenPosition>();
    }

    /// <summary>
    /// Copies the current local positions of the first three tweens as their resting "from" points.
    /// </summary>
    private void InitUITweenPosition()
    {
        tweenFromArr[0] = tweenPosList[0].transform.localPosition;
        tweenFromArr[1] = tweenPosList[1].transform.localPosition;
        tweenFromArr[2] = tweenPosList[2].transform.localPosition;
    }

    /// <summary>
    /// tweenFromArr and tweenToArr have three entries, so only the first three tweens are driven.
    /// </summary>
    public void UITweenPosFromAnim()
    {
        //四个按钮
        for (int i = 0; i < tweenPosList.Length && i < tweenFromArr.Length; i++)
        {
            TweenPosition tween = tweenPosList[i];
            if (null != tween)
            {
                tween.from = tweenFromArr[i];
                // The design offset is scaled by the clamped screen size. For example, at
                // 1280x720, x = 1000 * 1280 / 1136 ≈ 1126.8, while the height clamps to 640, so y
                // is unchanged.
                tween.to = new Vector3(tweenToArr[i].x * getXOffset() / 1136, tweenToArr[i].y * getYOffset() / 640, 0);
                tween.duration = 0.3f;
                tween.enabled = true;
                tween.ResetToBeginning();
            }
        }

        if (null != tweenPosList[2])
        {
            // Only the role-info tween reports completion. Its callback is what releases bClick.
            EventDelegate.Add(tweenPosList[2].onFinished, OnTweenFinish);
        }
    }

    private void OnTweenFinish()
    {
        // Clears the lock so profession and sex can change again, then unhooks itself until the
        // next animation.
        bClick = false;

        if (null != tweenPosList[2])
        {
            EventDelegate.Remove(tweenPosList[2].onFinished, OnTweenFinish);
        }

        if (null != roleInfo)
        {
            roleInfo.InitRoleInfo((int)curProfession);
        }
    }

    /// <summary>
    /// Plays the same three tweens in reverse, from the scaled offsets back to the resting
    /// positions, in 0.1 s.
    /// </summary>
    public void UITweenPosToAnim()
    {
        for (int i = 0; i < tweenPosList.Length && i < tweenFromArr.Length; i++)
        {
            TweenPosition tween = tweenPosList[i];
            if (null != tween)
            {
                tween.from = new Vector3(tweenToArr[i].x * getXOffset() / 1136, tweenToArr[i].y * getYOffset() / 640, 0);
                tween.to = tweenFromArr[i];
                tween.duration = 0.1f;
                tween.enabled = true;

                tween.ResetToBeginning();
            }
        }
    }

    private int getXOffset()
    {
        // The width used for scaling is clamped to 960–1536, so the x factor stays between about
        // 0.85 and 1.35.
        if (Screen.width > 1536)
        {
            return 1536;
        }
        else if (Screen.width < 960)
        {
            return 960;
        }

        return Screen.width;
    }

    private int getYOffset()
    {
        // The height is clamped to 480–640, so the y factor stays between 0.75 and 1.
        if (Screen.height > 640)
        {
            return 640;
        }
        else if (Screen.height < 480)
        {
            return 480;
        }

        return Screen.height;
    }
    #endregion
}
