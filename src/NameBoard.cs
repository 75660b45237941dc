/*
 * Drives a pooled head-up board that follows a character and shows its name, health bar, titles,
 * gang label, status icons, flowers, a shout bubble and up to three collect icons. Awake looks up
 * every widget once and then calls Reset. After that, bValid gates most setters, so calls made
 * while the board sits despawned in the pool are ignored until OnSpawned sets it again. The team,
 * VIP and kill-point setters each record a flag and call RefeshIconPos, which counts the flags and
 * shifts the icon grid. The name colour is set only in SetNameLabl, from GameDefines.NameLabelArr,
 * whichever setter picks the character type.
 */
using System.Collections.Generic;
using UnityEngine;

public class NameBoard : PanelBase
{

    const string mNameLabel = "ForFollowTarget/NameLabel";
    const string mBloodSprite = "ForFollowTarget/blood";
    const string mTitleLabel = "ForFollowTarget/TitleLabel";

    const string mGrid = "ForFollowTarget/IconRoot/Grid";
    const string mGangInfo = "ForFollowTarget/GangLabel";
    const string mFollowTargetTrans = "ForFollowTarget";
    const string mPlayerTitle = "ForFollowTarget/PlayerTitle";
    const string mPlayerTitleLabel = "ForFollowTarget/PlayerTitle/PlayerTitleLabel";
    const string mPlayerTitleIcon = "ForFollowTarget/PlayerTitle/PlayerTitleIcon";

    const string mTeamIcon = "ForFollowTarget/IconRoot/Grid/0_teamIcon";
    const string mKillPointIcon = "ForFollowTarget/IconRoot/Grid/1_killPointIcon";
    const string mVipLevelIcon = "ForFollowTarget/IconRoot/Grid/2_VipLevelIcon";

    const string mShoutOut = "ForFollowTarget/Shout_Out";
    const string mShoutOutWhat = mShoutOut + "/" + "Label";

    const string flowerIconRoot = "ForFollowTarget/FlowerRoot";
    const string flowerIconPath = "ForFollowTarget/FlowerRoot/Grid/";

    const string manorFlagIconPath = "ForFollowTarget/ManorFlagIcon";

    const string collectBetterIconPath = "ForFollowTarget/CollectBetterIcon";
    
    private UIFollowTarget followTarget;
    private UISlider blood;
    private UILabel nameLabel;
    private UILabel titleLabel;
    private UILabel gangLabel;
    private UIGrid grid;
    private UISprite teamSprite;
    private UISprite vipLevelSprite;
    private UISprite killPointSprite;

    private Transform playerTitle;
    private UILabel playerTitleLabel;
    private UITexture playerTitleIcon;

    /// <summary>
    /// Root of the followed content; bShow reports whether it is active.
    /// </summary>
    Transform trans;

    /// <summary>
    /// Title positions: with a gang label the player title sits at the origin, and without one it
    /// drops 25 units.
    /// </summary>
    Vector3 showGangPos = new Vector3(0f, 0f, 0f);
    Vector3 HideGangPos = new Vector3(0f, -25f, 0f);

    List<GameObject> flowerIconList = new List<GameObject>();
    UISprite manorFlagSprite;
    Transform collectBetterIcon;
    UISprite[] collectBetterChildIcon = new UISprite[3];
    GameObject flowerIconRootObj;

    /// <summary>
    /// 正常头顶文字
    /// </summary>
    public Transform NormalHudText { get { return nameLabel.transform; } }

    /// <summary>
    /// Alpha tween added by AddNameLabelEffect and removed by OnEffectFinish.
    /// </summary>
    TweenAlpha ta;

    Transform shoutOut;
    UILabel shoutOutWhat;

    bool bShowTeamIcon = false;
    bool bShowVipIcon = false;
    bool bShowKillPointIcon = false;

    /// <summary>
    /// Number of shown icons, from 0 to 3, used as the index into gridOffset.
    /// </summary>
    int showIconCount;

    /// <summary>
    /// False from Reset until the end of Awake or until OnSpawned; the gated setters return early
    /// while it is false.
    /// </summary>
    bool bValid;
    /// <summary>
    /// 物体是否显示  
    /// 仅作用于猛将圆环
    /// </summary>
    public bool bShow
    {
        get
        {
            if (null != trans)
            {
                return trans.gameObject.activeSelf;
            }

            return false;
        }
    }
    void Awake()
    {
        nameLabel = AddSubObject<UILabel>(mNameLabel);
        blood = AddSubObject<UISlider>(mBloodSprite);
        titleLabel = AddSubObject<UILabel>(mTitleLabel);
        gangLabel = AddSubObject<UILabel>(mGangInfo);
        grid = AddSubObject<UIGrid>(mGrid);
        teamSprite = AddSubObject<UISprite>(mTeamIcon);
        vipLevelSprite = AddSubObject<UISprite>(mVipLevelIcon);
        killPointSprite = AddSubObject<UISprite>(mKillPointIcon);
        playerTitle = AddSubObject<Transform>(mPlayerTitle);
        playerTitleLabel = AddSubObject<UILabel>(mPlayerTitleLabel);
        playerTitleIcon = AddSubObject<UITexture>(mPlayerTitleIcon);
        trans = AddSubObject<Transform>(mFollowTargetTrans);
        shoutOut = AddSubObject<Transform>(mShoutOut);
        shoutOutWhat = AddSubObject<UILabel>(mShoutOutWhat);
        flowerIconRootObj = AddSubObject<Transform>(flowerIconRoot).gameObject;

        collectBetterIcon = AddSubObject<Transform>(collectBetterIconPath);

        // Fills one slot per child, named "0_CollectBetterChildIcon", "1_CollectBetterChildIcon"
        // and so on, and starts each with an empty sprite.
        for (int i = 0; i < collectBetterIcon.childCount; i++)
        {
            collectBetterChildIcon[i] = AddSubObject<UISprite>(collectBetterIconPath + "/" + i + "_CollectBetterChildIcon");
            collectBetterChildIcon[i].spriteName = string.Empty;
        }

        manorFlagSprite = AddSubObject<UISprite>(manorFlagIconPath);

        // Flower icons are grid children 1 to 3, so list index 0 holds flower 1.
        for (int i = 1; i <= 3; i++)
            flowerIconList.Add(AddSubObject<Transform>(flowerIconPath + i).gameObject);

        // On the first Awake, Reset runs while bValid is still false, so RefreshFlowerIcon inside
        // it returns early; bValid becomes true only afterwards.
        Reset();
        bValid = true;
    }

    /// <summary>
    /// Turns the setters back on when the pool hands the board out again, since Reset on despawn
    /// had cleared bValid.
    /// </summary>
    void OnSpawned(Object pool)
    {
        bValid = true;
    }

    /// <summary>
    /// 重置目标关系
    /// </summary>
    public void ResetTarget()
    {
        // Only the target of this object's UIFollowTarget is cleared; its offsets are kept.
        UIFollowTarget target = GetComponent<UIFollowTarget>();
        if (target)
        {
            target.target = null;
        }
    }

    /// <summary>
    /// 对象池回收时调用
    /// </summary>
    void OnDespawned()
    {
        // On return to the pool, this clears all content, drops the follow target and sets bValid
        // to false.
        Reset();
    }

    public void Reset()
    {
        // On despawn bValid is still true at this point, so all flower icons are hidden.
        RefreshFlowerIcon(0);

        OnEffectFinish();
        gangLabel.text = string.Empty;
        teamSprite.spriteName = string.Empty;
        vipLevelSprite.spriteName = string.Empty;
        killPointSprite.spriteName = string.Empty;
        titleLabel.text = string.Empty;
        playerTitleLabel.text = string.Empty;
        NGUITools.SetActive(shoutOut.gameObject, false);
        shoutOutWhat.text = string.Empty;
        manorFlagSprite.spriteName = string.Empty;
        playerTitleIcon.mainTexture = null;
        manorFlagSprite.spriteName = string.Empty;
        bShowTeamIcon = false;
        bShowVipIcon = false;
        bShowKillPointIcon = false;

        ResetTarget();
        // bValid is cleared only after the steps above, because RefreshFlowerIcon checks it and
        // would otherwise do nothing.
        bValid = false;

        for (int i = 0; i < collectBetterChildIcon.Length; i++)
        {
            collectBetterChildIcon[i].spriteName = string.Empty;
        }
    }

    /// <summary>
    /// 刷新名称板位置
    /// </summary>
    /// <param name="isRide"></param>
    public void RefeshNameBoardPos(bool isRide)
    {
        followTarget = GetComponent<UIFollowTarget>();

        if (null != followTarget)
        {
            if (isRide)
            {
                // Riding sets the follow offset's y to -65; otherwise y goes back to 0.
                followTarget.offset.y = -65f;
            }
            else
            {
                followTarget.offset.y = 0f;
            }
        }
    }

    /// <summary>
    /// 刷新当前跟随目标  
    /// 同时刷新时间图标显示
    /// </summary>  
    /// <param name="target"></param>
    public void RefreshFollowTarget(Transform target)
    {
        // While the board is despawned, no target is attached.
        if (!bValid)
        {
            return;
        }

        followTarget = GetComponent<UIFollowTarget>();
        if (null != followTarget)
        {
            followTarget.target = target;
        }

        // The icon grid is laid out again for the current flags after each target change.
        RefeshIconPos();
    }


    /// <summary>
    /// 打破屏障
    /// </summary>
    /// <param name="visible"></param>
    public void Visible(bool visible)
    {
        // followTarget may still be unset if Visible is the first call, so it is fetched here.
        if (followTarget == null)
        {
            followTarget = GetComponent<UIFollowTarget>();
        }

        if (visible == false)
        {
            // Hiding shifts the x offset to 88888 instead of deactivating the object; showing sets
            // x back to 0, which replaces any earlier x offset.
            followTarget.offset.x = 88888;
        }
        else
        {
            followTarget.offset.x = 0;
        }
    }

    public void RefreshNameBoard(NpcEnemy ne)
    {
        // For a same-camp NPC, CharacterType is changed on the NpcEnemy itself, so later reads of
        // ne also see FriendPlayer.
        if (PersonControl.Instance.judgeCamp(ne))
        {
            ne.CharacterType = GameDefines.CharType.FriendPlayer;
        }

        SetNameBoard(ne.monsterBaseTbl.monsterTitle, ne.CharacterType);
    }

    public void RefreshNameBoard(CNpc nf)
    {
        // Outside the gang manor scene this overload changes nothing; inside it, the name comes
        // from the GameObject's name and the title is cleared.
        if (CopySceneManager.Instance.IsGangManorScene())
        {
            SetNameBoard(nf.gameObject.name, string.Empty, GangManager.Instance.GetFlagCharType(nf.modelId));
        }
    }

    public void SetBlood(float cur, float max, GameDefines.CharType dummyType)
    {
        if (!bValid)
        {
            return;
        }

        // Fill fraction; for example, 250 of 1000 gives 0.25.
        blood.value = cur / max;
    }

    public void SetNameBoard(string name, string titleName, GameDefines.CharType dummyType)
    {
        if (!bValid)
        {
            return;
        }

        nameLabel.text = name;
        SetNameBoard(titleName, dummyType);
    }

    /// <summary>
    /// Applies the colour style for dummyType, then sets the title, using an empty string for a
    /// null or empty title.
    /// </summary>
    public void SetNameBoard(string titleName, GameDefines.CharType dummyType)
    {
        if (!bValid)
        {
            return;
        }

        SetNameLabl(dummyType);

        if (null != titleLabel)
        {
            if (!string.IsNullOrEmpty(titleName))
            {
                titleLabel.text = titleName;
            }
            else
            {
                titleLabel.text = string.Empty;
            }
        }
    }

    public void ShowTeamIcon(bool bLeader)
    {
        if (!bValid)
        {
            return;
        }

        NGUITools.SetActive(teamSprite.gameObject, true);
        // Uses sprite "leader" for a team leader and "member" otherwise.
        teamSprite.spriteName = bLeader ? "leader" : "member";
        bShowTeamIcon = true;

        RefeshIconPos();
    }

    public void HideTeamIcon()
    {
        if (!bValid)
        {
            return;
        }

        if (teamSprite.gameObject.activeSelf)
        {
            NGUITools.SetActive(teamSprite.gameObject, false);
        }
        teamSprite.spriteName = string.Empty;
        bShowTeamIcon = false;

        RefeshIconPos();
    }

    public void SetPlayerVipLevel(SpritePlayer bc)
    {
        if (!bValid)
        {
            return;
        }

        // The icon is shown only for levels above 0, but the sprite name is set either way; for
        // example, level 3 gives "VIP3".
        NGUITools.SetActive(vipLevelSprite.gameObject, bc.VipLevel > 0);
        vipLevelSprite.spriteName = "VIP" + bc.VipLevel;

        bShowVipIcon = bc.VipLevel > 0;
        RefeshIconPos();
    }



    public void SetKillPointIcon(int killPoint)
    {
        if (!bValid)
        {
            return;
        }

        if (null != killPointSprite)
        {
            if (killPoint > 0)
            {
                bShowKillPointIcon = true;
                NGUITools.SetActive(killPointSprite.gameObject, true);
                // Ranges: 1 to 5 give Kp1, 6 to 10 give Kp2, 11 to 15 give Kp3, and above 15 give
                // Kp4; for example, 12 picks Kp3.
                if (killPoint >= 1 && killPoint <= 5)
                {
                    killPointSprite.spriteName = "Kp1";
                }
                else if (killPoint > 5 && killPoint <= 10)
                {
                    killPointSprite.spriteName = "Kp2";
                }
                else if (killPoint > 10 && killPoint <= 15)
                {
                    killPointSprite.spriteName = "Kp3";
                }
                else if (killPoint > 15)
                {
                    killPointSprite.spriteName = "Kp4";
                }
            }
            else
            {
                // Zero or negative kill points hide the icon and remove it from the icon count.
                bShowKillPointIcon = false;
                if (killPointSprite.gameObject.activeSelf)
                {
                    NGUITools.SetActive(killPointSprite.gameObject, false);
                }
            }

            RefeshIconPos();
        }
    }

    /// <summary>
    /// Grid x offset for each shown-icon count; for example, team and VIP icons shown give count 2
    /// and x = -42.
    /// </summary>
    int[] gridOffset = new int[] { 0, -12, -42, -72 };
    //根据当前显示图标的个数 重新刷新坐标
    public void RefeshIconPos()
    {
        //计数
        showIconCount = 0;
        if (bShowTeamIcon)
        {
            showIconCount++;
        }

        if (bShowVipIcon)
        {
            showIconCount++;
        }

        if (bShowKillPointIcon)
        {
            showIconCount++;
        }

        if (null != grid)
        {
            // Only x comes from the table; y and z are set to 0.
            grid.transform.localPosition = new Vector3(gridOffset[showIconCount], 0);
            grid.Reposition();
        }
    }

    public void SetOtherPlayerNameColor(selnero.message.Enum_PKModeType pkMode, SpritePlayer charObj)
    {
        if (!bValid)
        {
            return;
        }
        // The default is the PlayerSelf style, teammates switch to FriendPlayer, and any enemy
        // condition below overrides both.
        GameDefines.CharType colorAssignType = GameDefines.CharType.PlayerSelf;

        if (TeamModel.IsTeamMate(charObj.playerId))
        {
            colorAssignType = GameDefines.CharType.FriendPlayer;
        }

        // The character counts as an enemy in these cases: gang mode and not a gang mate;
        // good-and-evil mode while the local player is an evil killer; kill mode in every case;
        // camp mode with a different camp id or a different fight camp; team mode and not a
        // teammate.
        if ((pkMode == selnero.message.Enum_PKModeType.PK_MODE_GANG && !GangCtrl.IsGangDummyMate(charObj.playerId, charObj))
           || (pkMode == selnero.message.Enum_PKModeType.PK_MODE_GOODANDEVIL && PersonControl.Instance.IsEvilKiller())
           || pkMode == selnero.message.Enum_PKModeType.PK_MODE_KILL
           || (pkMode == selnero.message.Enum_PKModeType.PK_MODE_CAMP && charObj.IsInDiffCamp(PersonControl.Instance.campId))
           || (pkMode == selnero.message.Enum_PKModeType.PK_MODE_CAMP && PersonControl.Instance.fightCamp != charObj.fightCamp)
           || (pkMode == selnero.message.Enum_PKModeType.PK_MODE_TEAM && !TeamModel.IsTeamMate(charObj.playerId)))
        {
            colorAssignType = GameDefines.CharType.EnemyPlayer;
        }

        SetNameLabl(colorAssignType);
        // The kill-point icon is refreshed together with the name colour.
        SetKillPointIcon(charObj.killPoint);
    }

    private void SetNameLabl(GameDefines.CharType dummyType)
    {

        if (!bValid)
        {
            return;
        }

        // The enum value is used directly as the array index, so NameLabelArr needs an entry for
        // each CharType passed in.
        LabelData data = GameDefines.NameLabelArr[(int)dummyType];

        nameLabel.color = data.innerColor;
        // The effect is reset to None first, so an outline from an earlier type does not remain
        // when the new data has none.
        nameLabel.effectStyle = UILabel.Effect.None;
        if (data.useOutLineColor)
        {
            nameLabel.effectStyle = UILabel.Effect.Outline;
            nameLabel.effectColor = data.outLineColor;
        }

        nameLabel.applyGradient = data.useGradient;

        if (data.useGradient)
        {
            nameLabel.gradientTop = data.graUpColor;
            nameLabel.gradientBottom = data.graDownColor;
        }
    }

    public void AddNameLabelEffect()
    {
        // The tween is created only once per label; later calls reuse the existing one.
        ta = nameLabel.GetComponent<TweenAlpha>();
        if (null == ta)
        {
            // Ping-pongs alpha between 1 and 0.1 every 0.7 s, ignoring time scale.
            ta = nameLabel.gameObject.AddComponent<TweenAlpha>();
            ta.from = 1f;
            ta.to = 0.1f;
            ta.duration = 0.7f;
            ta.ignoreTimeScale = true;
            ta.style = UITweener.Style.PingPong;
        }
    }

    public void OnEffectFinish()
    {
        if (null != ta)
        {
            // Ends the blink by tweening to full alpha in 0.1 s, then destroys the component after
            // that same 0.1 s.
            ta.ResetToBeginning();
            ta.to = 1f;
            ta.duration = 0.1f;
            ta.ignoreTimeScale = true;
            GameObject.Destroy(ta, 0.1f);
        }
    }
    public void RefreshPlayerTitle(SpritePlayer bc)
    {
        if (!bValid)
        {
            return;
        }

        // A null player, titleID -1 or a PVP activity scene hides both the title label and the
        // gang label and clears the title icon.
        if (null == bc || bc.titleID == -1 || GameUtility.IsPVPActivityScene(SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID))
        {
            NGUITools.SetActive(playerTitleLabel.gameObject, false);
            NGUITools.SetActive(gangLabel.gameObject, false);
            playerTitleIcon.mainTexture = null;
            return;
        }

        TitleManager.SetTitleNameStyle(bc, bc.careerId, bc.titleID, true, playerTitleLabel, playerTitleIcon);
    }

    public void RefreshGangInfo(SpritePlayer player)
    {
        if (!bValid)
        {
            return;
        }

        // For other players, gangId 0 means no gang is shown; the self player skips that check and
        // relies on the gang name alone. Any other role type leaves the gang label as it is.
        if (player.RoleType == GameDefines.RoleType_Player)
        {
            if (player.gangId == 0)
            {
                SetGangInfoDefault();
                return;
            }

            if (!RuntimeSettings.ShowGangNameBoard)
            {
                SetGangInfoDefault();
                return;
            }

            if (player.gangName != null && player.gangName != string.Empty)
            {
                SetGangInfo(player.gangName, player.gangCamp);
            }
            else
                SetGangInfoDefault();

        }
        else if (player.RoleType == GameDefines.RoleType_SelfPlayer)
        {
            if (!RuntimeSettings.ShowGangNameBoard)
            {
                SetGangInfoDefault();
                return;
            }

            if (player.gangName != null && player.gangName != string.Empty)
            {
                SetGangInfo(player.gangName, player.gangCamp);
            }
            else
                SetGangInfoDefault();
        }
    }

    void SetGangInfo(string name, int camp)
    {
        if (!bValid)
        {
            return;
        }

        // PVP activity scenes never show the gang label, even when a name is given.
        if (GameUtility.IsPVPActivityScene(SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID))
        {
            SetGangInfoDefault();
            return;
        }

        // With a gang shown, the player title moves back to showGangPos.
        playerTitle.localPosition = showGangPos;
        string campStr = "[1BE71E]";
        if (camp == 1)
        {
            campStr = "[1BE71E]";
        }
        else if (camp == 2)
        {
            campStr = "[1BE71E]";//绿色
        }
        // The gang name is shown in angle brackets after an NGUI colour code.
        gangLabel.text = campStr + "<" + name + ">";
        NGUITools.SetActive(gangLabel.gameObject, true);
    }

    void SetGangInfoDefault()
    {
        if (!bValid)
        {
            return;
        }

        // Without a gang, the player title drops to HideGangPos and the gang label is hidden.
        playerTitle.localPosition = HideGangPos;
        NGUITools.SetActive(gangLabel.gameObject, false);
    }

    void Update()
    {
    }

    public void setShoutOutInfo(SpritePlayer who, string what = "")
    {
        if (!bValid)
        {
            return;
        }

        // Only enemy-role boards move the bubble; player roles and any other role keep its last
        // position. The text is set in every case, but only showInfo shows or hides the bubble.
        switch (who.RoleType)
        {
            case GameDefines.RoleType_Enemy://怪物
                if (who.dummyPlayer != null && who.CharacterType >= GameDefines.CharType.PlayerSelf)//攻城战的不显示公告板
                {
                    MonsterBase baseMonstermTable = Config.GetMonsterBase(who.dummyPlayer.modelId);
                    if (baseMonstermTable != null)
                    {
                        // With no monster title the bubble goes to y = -110; otherwise it sits 85
                        // units below the title label.
                        if (baseMonstermTable.monsterTitle == string.Empty)
                        {
                            shoutOut.localPosition = new Vector3(9.83f, -110, 0);
                        }
                        else
                        {
                            shoutOut.localPosition = new Vector3(9.83f, titleLabel.transform.localPosition.y - 85, 0);
                        }
                    }
                }

                break;
            case GameDefines.RoleType_Player:
        
                break;
        }

        shoutOutWhat.text = what;
    }

    public void showInfo(bool isOpen)
    {
        if (!bValid)
        {
            return;
        }

        // Opening only activates the bubble; closing also clears its text.
        if (isOpen)
        {
            if (!shoutOut.gameObject.activeSelf)
            {
                NGUITools.SetActive(shoutOut.gameObject, true);
            }
        }
        else
        {
            if (shoutOut.gameObject.activeSelf)
            {
                NGUITools.SetActive(shoutOut.gameObject, false);
            }
            shoutOutWhat.text = string.Empty;
        }
    }

    public void RefreshFlowerIcon( int flowerCount)
    {
        if (!bValid)
        {
            return;
        }

        // Example: 2 flowers show the root and flowers 1 and 2, 0 hides the root, and any count
        // above 3 shows all three.
        NGUITools.SetActive(flowerIconRootObj, flowerCount > 0);
        for (int i = 0; i < flowerIconList.Count; i++)
        {
            NGUITools.SetActive(flowerIconList[i], i < flowerCount);
        }
    }

    /// <summary>
    /// ShowManorFlag and HideManorFlag run without the bValid check.
    /// </summary>
    public void ShowManorFlag(string name)
    {
        manorFlagSprite.spriteName = name;
    }

    public void HideManorFlag()
    {
        manorFlagSprite.spriteName = string.Empty;
    }

    //显示NPC图标功能的内容
    public void ShowCollectBetterIcon(List<string> items)
    {
        // A list with fewer than three entries clears the icons first; for an empty list the
        // following steps then do nothing, because the count is zero.
        if (items.Count < collectBetterChildIcon.Length)
        {
            HideCollectBetterIcon();
        }

        for (int i = 0; i < items.Count; i++)
        {
            // A null entry keeps whatever sprite is already in that slot.
            if (items[i] != null)
            {
                collectBetterChildIcon[i].spriteName = items[i];
            }
        }

        //名字图标的位置计算（图片数量，土豪帮派名称图标数量）
        int height = 0;

        Texture TuHao = playerTitleIcon.mainTexture;
        string TitleName = playerTitleLabel.text;
        // Reads the local player's gangId from PersonControl, not the gang of this board's owner.
        long gangID = PersonControl.Instance.gangId;

        // Height from title icon, title text and gang: icon with gang gives 0; title text with
        // gang, or icon without gang, gives -20; title text without gang, or gang with neither
        // icon nor text, gives -40; none of the three gives -60. For example, a gang with no icon
        // and an empty title gives -40.
        if (TuHao != null && gangID != 0)
        {
            height = 0;

        }
        else if ((TitleName != string.Empty && gangID != 0) || (TuHao != null && gangID == 0))
        {
            height = -20;
        }
        else if ((TitleName != string.Empty && gangID ==0) || (gangID != 0 && TuHao == null && TitleName == string.Empty))
        {
            height = -40;
        }
        else if (gangID == 0 && TuHao == null && TitleName == string.Empty)
        {
            height = -60;
        }
        // One icon is centred, two sit at -20 and 20, and three at -30, 0 and 30; other counts
        // leave the positions unchanged.
        switch (items.Count)
        {
            case 1:
                {
                    collectBetterChildIcon[0].transform.localPosition = new Vector3(0, height, 0);

                } break;
            case 2:
                {
                    collectBetterChildIcon[0].transform.localPosition = new Vector3(-20, height, 0);
                    collectBetterChildIcon[1].transform.localPosition = new Vector3(20, height, 0);

                } break;
            case 3:
                {
                    collectBetterChildIcon[0].transform.localPosition = new Vector3(-30, height, 0);
                    collectBetterChildIcon[1].transform.localPosition = new Vector3(0, height, 0);
                    collectBetterChildIcon[2].transform.localPosition = new Vector3(30, height, 0);
                } break;
            default:
                break;
        }
    }

    public void HideCollectBetterIcon()
    {      
        // Clears the sprite names only; the icon objects stay active.
        for (int i = 0; i < collectBetterChildIcon.Length; i++)
        {
            collectBetterChildIcon[i].spriteName=string.Empty;
        }
   }
}
