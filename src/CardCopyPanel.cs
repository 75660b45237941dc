/*
 * Drives the card copy panel. SetExtroInfo runs after the base setup, binds the buttons and
 * widgets, and creates four drop cells. Show calls Refresh, which reads the free refresh count and
 * the current copy from CardManager. Refresh then fills the stars, boss name and drops and starts
 * loading the boss model. Model loads carry a sequence number, so only the latest load is kept.
 * The Go button checks the prison scene, whether the copy is open and the remaining times, in that
 * order, before it enters the copy scene.
 */
using UnityEngine;
using System.Collections;
using ShjxCore;
using System.Collections.Generic;

public class CardCopyPanel : CopyInfoBase
{
    /// <summary>
    /// Paths are relative to the panel root and are read back later through FindSubObject.
    /// </summary>
    const string mBtnRefresh = "ExtroInfo/Buttons/BottomButtons/GoRefresh";
    const string mBtnGo = "ExtroInfo/Buttons/BottomButtons/GoBtn";
    const string mTips = "ExtroInfo/Buttons/BottomButtons/GoBtn/Tips";
    const string mStars = "ExtroInfo/Stars";
    const string mBossName = "ExtroInfo/BossName";
    const string mModelCamera = "Bg/Anchor/Camera";

    const string mFreeLabels = "ExtroInfo/Free";
    const string mTimes = "ExtroInfo/Free/DetailInfo";
    const string mIngot = "ExtroInfo/IngotRefresh";
    const string mIngotLabel = "ExtroInfo/IngotRefresh/Ingot";

    const string mCopyTitle = "ExtroInfo/Title/Label";
    const string mNeedLevel = "ExtroInfo/LeftLabels/PlayerLevelTitle/PlayerLevelValueLabel";
    const string mTime = "ExtroInfo/LeftLabels/TimeTitle/TimeValue";

    const string mDrop = "ExtroInfo/DropPart/Drop/Grid/";

    UIImageButton btnGo;
    UILabel needLevel;
    UILabel timeStart;
    UISprite tips;

    Transform modelCamera;
    GameObject model = null;
    /// <summary>
    /// Incremented on each CreateModel call. Load callbacks compare it with their captured value to
    /// drop stale results.
    /// </summary>
    int modelLoadSeq = 0;
    CardCopy cardCopyTbl = null;
    List<BagCell> dropList = new List<BagCell>();

    public override void SetExtroInfo()
    {
        base.SetExtroInfo();
        // With no activity set, no buttons or widgets are registered and dropList stays empty.
        if (copyActivityBase == null)
            return;

        UIImageButton btnRefresh = this.AddSubObject<UIImageButton>(mBtnRefresh);
        UIEventListener.Get(btnRefresh.gameObject).onClick = OnBtnRefreshClick;

        btnGo = this.AddSubObject<UIImageButton>(mBtnGo);
        UIEventListener.Get(btnGo.gameObject).onClick = OnBtnGoClick;

        needLevel = this.AddSubObject<UILabel>(mNeedLevel);
        needLevel.text = copyActivityBase.openLevel + "";

        timeStart = this.AddSubObject<UILabel>(mTime);
        timeStart.text = copyActivityBase.timedes;

        tips = this.AddSubObject<UISprite>(mTips);

        this.AddSubObject<UILabel>(mTimes);
        this.AddSubObject<Transform>(mStars);
        this.AddSubObject<UILabel>(mBossName);
        this.AddSubObject<UILabel>(mCopyTitle);
        this.AddSubObject<Transform>(mFreeLabels);
        this.AddSubObject<Transform>(mIngot);
        this.AddSubObject<UILabel>(mIngotLabel);

        modelCamera = this.AddSubObject<Transform>(mModelCamera);

        SetTips();
        SetResetTime(singleResetTime);

        // Grid/1 to Grid/4 must all exist, because each result is used without a null check.
        for (int i = 0; i < 4; i++)
        {
            BagCell temp = this.AddSubObject<BagCell>(mDrop + (i + 1));
            temp.Init(ItemDef.EquipCellClickShowType.EquipShow);
            temp.InitCell(0);
            dropList.Add(temp);
        }
    }

    #region void override funciton
    /// <summary>
    /// Refresh runs on every Show, so it depends on SetExtroInfo having already registered the
    /// paths it looks up.
    /// </summary>
    public override void Show(bool active)
    {
        base.Show(active);
        Refresh();
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }
    #endregion

    #region void event function
    private void OnBtnRefreshClick(GameObject button)
    {
        // The cost in the message is the current refresh price only when no free refreshes remain;
        // otherwise it is 0. With freeTimes 3 and cutTimes 3, the price is shown. Cancel does
        // nothing.
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(4035).GetCN(), CardManager.Instance.freeTimes - CardManager.Instance.cutTimes <= 0 ? CardManager.Instance.getCurRefreshMoney() : 0),
	        	ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    CardManager.Instance.RefreshCardCopy();
                }, ()=>{});
    }

    public void Refresh()
    {
        // The count is clamped at 0. With freeTimes 2 and cutTimes 3, -1 becomes 0 and the ingot
        // cost appears. With freeTimes 3 and cutTimes 1, the label reads "2/3".
        int leftTimes = CardManager.Instance.freeTimes - CardManager.Instance.cutTimes;
        if (leftTimes < 0)
            leftTimes = 0;

        if (leftTimes == 0)
        {
            NGUITools.SetActive(this.FindSubObject<Transform>(mFreeLabels).gameObject, false);
            NGUITools.SetActive(this.FindSubObject<Transform>(mIngot).gameObject, true);
            this.FindSubObject<UILabel>(mIngotLabel).text = "x" + CardManager.Instance.getCurRefreshMoney();
        }
        else
        {
            NGUITools.SetActive(this.FindSubObject<Transform>(mFreeLabels).gameObject, true);
            NGUITools.SetActive(this.FindSubObject<Transform>(mIngot).gameObject, false);
            this.FindSubObject<UILabel>(mTimes).text = leftTimes + "/" + CardManager.Instance.freeTimes;
        }

        cardCopyTbl = Config.GetCardCopy(CardManager.Instance.curCopyId);
        if (cardCopyTbl != null)
        {
            Transform starObj = this.FindSubObject<Transform>(mStars);
            // The first star children are shown and the rest are hidden. For example, star 2 with
            // five children shows the first two.
            for (int i = 0; i < starObj.childCount; i++)
            {
                if (i < cardCopyTbl.star)
                {
                    NGUITools.SetActive(starObj.GetChild(i).gameObject, true);
                }
                else
                {
                    NGUITools.SetActive(starObj.GetChild(i).gameObject, false);
                }
            }

            MonsterBase monsterTbl = Config.GetMonsterBase(cardCopyTbl.bossId);
            if (monsterTbl != null)
            {
                this.FindSubObject<UILabel>(mBossName).text = monsterTbl.monsterName;
                StartCoroutine(CreateModel(monsterTbl));
            }

            // Extra dropShow entries beyond dropList are ignored. Every shown entry is refreshed,
            // including zeros, and none are hidden.
            for (int i = 0; i < cardCopyTbl.dropShow.Length; i++)
            {
                if (i >= dropList.Count)
                    break;

                ItemData dropData = new ItemData();
                dropData.templateId = cardCopyTbl.dropShow[i];
                dropData.stackCount = 1;

                dropList[i].RefeshCell(dropData);
            }
        }
    }

    /// <summary>
    /// Destroys the current model at once, waits one frame, then requests the new model
    /// asynchronously.
    /// </summary>
    IEnumerator CreateModel(MonsterBase tbl)
    {
        // Captured here so the callback can tell whether a newer load started meanwhile.
        int seq = ++modelLoadSeq;
        if (model != null)
        {
            Object.Destroy(model);
        }

        yield return null;

        SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(tbl.modelResID, (tblId, obj, param) =>
        {
            if (null != obj)
            {
                // The object is kept only if the camera exists and this is still the latest load.
                // Otherwise it is destroyed, so overlapping refreshes leave a single model.
                if (null != modelCamera && seq == modelLoadSeq)
                {
                    model = obj as GameObject;
                    model.AddComponent<AnimEventInvalid>();
                    model.transform.parent = modelCamera;
                    // Depth is scaled by 1.775 / aspect. At 1920x1080 (about 1.778) the factor is
                    // about 1.0, and at a 4:3 aspect (1.333) it is about 1.33.
                    float aspect = Screen.width * 1f / Screen.height;
                    model.transform.localPosition = new Vector3(cardCopyTbl.uiPos[0], cardCopyTbl.uiPos[1], cardCopyTbl.uiPos[2] * 1.775f / aspect);
                    model.transform.localScale = Vector3.one;
                    model.transform.rotation = Quaternion.identity;
                    model.transform.Rotate(new Vector3(0, 197, 0));
                    // Children of the weapon-effect bone are deactivated on the displayed model.
                    Transform weaponPoint = Utility.FindBone(model.transform, GameUtility.enBone.Bone_WeaponEffect);
                    if (weaponPoint != null)
                    {
                        for (int i = 0; i < weaponPoint.childCount; i++)
                        {
                            weaponPoint.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                    // Moves the whole hierarchy to the layer named by GameDefines.LayerUIModel.
                    Utility.SetLayer(model.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
                }
                else
                {
                    UnityEngine.Object.Destroy(obj);
                }
            }
        }, null, this.transform);
    }

    /// <summary>
    /// mCopyInfo and IsCopyOpened come from CopyInfoBase. The first failing check stops the click.
    /// </summary>
    private void OnBtnGoClick(GameObject button)
    {
        if (GameUtility.IsInPrisonScene())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, Color.red);
            return;
        }

        if (!IsCopyOpened())
        {
            return;
        }

        if (mCopyInfo.LeftTodaySingleTimes <= 0)
        {
            // The message is built from the activity's first two resetTime entries.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, CopySceneManager.Instance
                .GetTimesTipsFor0(copyActivityBase, copyActivityBase.resetTime[0], copyActivityBase.resetTime[1]), Color.red);
            return;
        }

        CardCopy cardCopy = Config.GetCardCopy(CardManager.Instance.curCopyId);
        if (cardCopy != null)
        {
            // Enters using the copyId from the current card copy's table row, with the activity id
            // as the last argument.
            CopySceneManager.Instance.EnterCopyScene(cardCopy.copyId, CopySceneType.Single_Type, copyActivityBase.id);
        }
    }

    private void OnBtnExitClick()
    {
        Hide(true);
    }

    protected override void SelfUpdatePreSecond()
    {
        SetTips();
    }
    #endregion

    public void SetTips()
    {
    }
}
