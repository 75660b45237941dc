/*
 * Shows one soul from a collection (picked via SoulPanel.SelectedSoulID) with its stats, 3D model,
 * experience, rank-up cost and summon cost, and sends fight, rest, rank-up and compose requests to
 * the game server. Init registers every child object by path and attaches click handlers. Each
 * later enable calls InitAttribute, which loads the owned SoulData (null when the soul is not
 * owned) and the SoulBase config row, sets the fight/rest buttons, then fills the attribute, exp,
 * obtain and rank sections and starts an async model load. A sequence counter keeps only the model
 * from the newest load request. SoulData holds one soul's state copied from a Msg_SoulInfo server
 * message.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;
using SHJX_CORE;
using System.Runtime.CompilerServices;



public class SoulFightPanel : PanelBase
{
    //战斗存活界面
    private const string mFightBtn = "FightBtn";
    private const string mRestBtn = "RestBtn";
    private const string mUnobtain = "UnobtainedLabel"; //显示未召唤的提示
    //模型
    private const string mModelCamera = "ModelObj/Camera";
    private const string mModelName = "ModelObj/IntroObj/Name";
    private const string mModelLevel = "ModelObj/IntroObj/Level";
    private const string mModelIntro = "ModelObj/IntroObj/Label";
    //属性 
    private const string mPowerLabel = "AttrObj/FightObj/PowerLabel";
    private const string mFightLabel = "AttrObj/FightObj/FightValue";

    private const string mAttackName = "AttrObj/AttrObj/AttrAttackSoul/Label"; //攻击名称
    private const string mAttackLabel = "AttrObj/AttrObj/AttrAttackSoul";
    private const string mHPLabel = "AttrObj/AttrObj/AttrHPSoul";
    private const string mMPLabel = "AttrObj/AttrObj/AttrMPSoul";
    private const string mMagDefLabel = "AttrObj/AttrObj/AttrMagDefSoul";
    private const string mPhyDefLabel = "AttrObj/AttrObj/AttrPhyDefSoul";

    private const string mExpObj = "AttrObj/ExpObj";
    private const string mExpLabel = "AttrObj/ExpObj/ExpBar/Number";
    private const string mExpBar = "AttrObj/ExpObj/ExpBar";
    private const string mExpBtn = "AttrObj/ExpObj/ExpBtn";
    private const string mRankObj = "AttrObj/RankObj";
    private const string mRankBar = "AttrObj/RankObj/RankBar";
    private const string mRankLabel = "AttrObj/RankObj/RankBar/Number";
    private const string mRankBtn = "AttrObj/RankObj/RankBtn";
    private const string mRankItem = "AttrObj/RankObj/Item";
    private const string mRankTop = "AttrObj/RankObj/Top";
    private const string mRankItemQuarlity = "AttrObj/RankObj/Item/Fore";

    private const string mObtainObj = "AttrObj/ObtainObj";
    private const string mObtainLabel = "AttrObj/ObtainObj/ObtainBar/Number";
    private const string mObtainBar = "AttrObj/ObtainObj/ObtainBar";
    private const string mObtainBtn = "AttrObj/ObtainObj/ObtainBtn";
    private const string mObtainItem = "AttrObj/ObtainObj/Item";
    private const string mObtainItemQuarlity = "AttrObj/ObtainObj/Item/Fore";

    /// <summary>
    /// Set at the end of Init; OnEnable skips the refresh until it is true.
    /// </summary>
    bool bInited = false;
    /// <summary>
    /// Bumped by every InitModelObj call; an async model callback keeps its object only if the
    /// counter still equals the value captured when that load started.
    /// </summary>
    private int mModelLoadSeq = 0;
    
    public SoulFightPanel()
    {
    }

    /// <summary>
    /// Registers all child objects before any FindSubObject lookup can succeed, then wires the five
    /// buttons and both item icons to their handlers.
    /// </summary>
    public override void Init()
    {
        try
        {
            base.Init();
            AddSubObject<Camera>(mModelCamera);
            AddSubObject<UILabel>(mModelName);
            AddSubObject<UILabel>(mModelLevel);
            AddSubObject<UILabel>(mModelIntro);

            AddSubObject<UILabel>(mPowerLabel);
            AddSubObject<UILabel>(mFightLabel);

            AddSubObject<UILabel>(mAttackName);
            AddSubObject<UILabel>(mAttackLabel);
            AddSubObject<UILabel>(mHPLabel);
            AddSubObject<UILabel>(mMPLabel);
            AddSubObject<UILabel>(mMagDefLabel);
            AddSubObject<UILabel>(mPhyDefLabel);

            AddSubObject<Transform>(mExpObj);
            AddSubObject<UILabel>(mExpLabel);
            AddSubObject<UIProgressBar>(mExpBar);
            // The button references are kept only so click handlers can be attached further down.
            var btExp = AddSubObject<UIImageButton>(mExpBtn);

            AddSubObject<Transform>(mRankObj);
            AddSubObject<UILabel>(mRankLabel);
            AddSubObject<UIProgressBar>(mRankBar);
            var btRank = AddSubObject<UIImageButton>(mRankBtn);
            var itemRank = AddSubObject<UITexture>(mRankItem);
            // The rank and obtain icons share OnClickItemIcon; which item it shows comes from the
            // listener parameter that _InitRankObj and _InitObtainObj set when they fill their
            // section.
            UIEventListener.Get(itemRank.gameObject).onClick += OnClickItemIcon;
            AddSubObject<Transform>(mRankTop);
            AddSubObject<UISprite>(mRankItemQuarlity);
            AddSubObject<Transform>(mObtainObj);
            AddSubObject<UILabel>(mObtainLabel);
            AddSubObject<UIProgressBar>(mObtainBar);
            var btObtain = AddSubObject<UIImageButton>(mObtainBtn);
            var itemObtain = AddSubObject<UITexture>(mObtainItem);
            UIEventListener.Get(itemObtain.gameObject).onClick += OnClickItemIcon;
            AddSubObject<UISprite>(mObtainItemQuarlity);

            var btFight = AddSubObject<UIImageButton>(mFightBtn);
            var btRest = AddSubObject<UIImageButton>(mRestBtn);
            AddSubObject<Transform>(mUnobtain);

            UIEventListener.Get(btFight.gameObject).onClick += OnClickFightBtn;
            UIEventListener.Get(btRest.gameObject).onClick += OnClickRestBtn;
            UIEventListener.Get(btExp.gameObject).onClick += OnClickUseSoulExpItemBtn;
            UIEventListener.Get(btRank.gameObject).onClick += OnClickRankBtn;
            UIEventListener.Get(btObtain.gameObject).onClick += OnClickObtainBtn;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }

        // Placed after the try/catch, so the panel counts as initialised even when a
        // UnityException was logged part way through registration.
        bInited = true;
    }

    void OnEnable()
    {
        // Refreshes the display on every enable once Init has run, so reopening the panel picks up
        // the current selected soul.
        if (bInited)
        {
            InitAttribute();
        }
    }

    void OnDisable()
    {

    }

    /// <summary>
    /// Top-level refresh: reads the selected soul's runtime data and config, sets the action
    /// buttons, fills every section and tells an open UseSoulExpItemPanel to refresh too.
    /// </summary>
    public void InitAttribute()
    {
        try
        {
            UIImageButton btFight = FindSubObject<UIImageButton>(mFightBtn);
            UIImageButton btRest = FindSubObject<UIImageButton>(mRestBtn);
            Transform labelUnOb = FindSubObject<Transform>(mUnobtain);

            SoulData soulInfo = SHJXCORE.Singleton<SoulManager>.Instance.GetSoulById(SoulPanel.SelectedSoulID);
            SoulBase soulTbl = Config.GetSoulBase(SoulPanel.SelectedSoulID);
            Exp expTbl = null;
            // A non-null soulInfo means the player owns the soul: the fight/rest buttons are shown
            // and the not-summoned hint is hidden; otherwise the reverse.
            if (null != soulInfo)
            {
                expTbl = Config.GetExp(soulInfo.Level);
                NGUITools.SetActive(btFight.gameObject, true);
                NGUITools.SetActive(btRest.gameObject, true);
                NGUITools.SetActive(labelUnOb.gameObject, false);
                // Pos 100 is the value OnClickFightBtn requests and Pos 0 the value OnClickRestBtn
                // requests, so only the button that would change the current position is enabled;
                // any other Pos enables both.
                if (soulInfo.Pos == 100)
                {
                    btFight.isEnabled = false;
                    btRest.isEnabled = true;
                }
                else if (soulInfo.Pos == 0)
                {
                    btFight.isEnabled = true;
                    btRest.isEnabled = false;
                }
                else
                {
                    btFight.isEnabled = true;
                    btRest.isEnabled = true;
                }
            }
            else
            {
                NGUITools.SetActive(btFight.gameObject, false);
                NGUITools.SetActive(btRest.gameObject, false);
                NGUITools.SetActive(labelUnOb.gameObject, true);
            }
            // expTbl stays null for an unowned soul, which makes _InitExpObj hide the exp section.
            InitAttrObj(soulInfo, soulTbl, expTbl);
            InitModelObj(soulInfo, soulTbl);

            // Keeps the exp-item panel in step with the new soul data when it is already open.
            UseSoulExpItemPanel userExp = UIControl.GetPanel<UseSoulExpItemPanel>(Panels.UseSoulExpItemPanel);
			if (null != userExp)
            {
                userExp.InitAttr();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Fills the four attribute-area sections in turn; each one decides for itself whether to show
    /// or hide based on soulInfo.
    /// </summary>
    public void InitAttrObj(SoulData soulInfo, SoulBase soulTbl, Exp expTbl)
    {
        _InitAttrObj(soulInfo, soulTbl);
        _InitExpObj(soulInfo, expTbl);
        _InitObtainObj(soulInfo, soulTbl);

        _InitRankObj(soulInfo, soulTbl);
    }

    /// <summary>
    /// Fills combat power, energy and the five stat labels, using live values for an owned soul and
    /// level-one config values otherwise.
    /// </summary>
    void _InitAttrObj(SoulData soulInfo, SoulBase soulTbl)
    {
        try
        {
            UILabel lablePower = FindSubObject<UILabel>(mPowerLabel);
            UILabel labelFight = FindSubObject<UILabel>(mFightLabel);

            UILabel labelAttackName = FindSubObject<UILabel>(mAttackName);
            UILabel labelAttack = FindSubObject<UILabel>(mAttackLabel);
            UILabel labelHp = FindSubObject<UILabel>(mHPLabel);
            UILabel labelMp = FindSubObject<UILabel>(mMPLabel);
            UILabel labelMagDef = FindSubObject<UILabel>(mMagDefLabel);
            UILabel labelPhyDef = FindSubObject<UILabel>(mPhyDefLabel);
            // The attack label text depends on the player's career: one dictionary entry for
            // physical careers, another for the rest.
            if (AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId))
            {
                labelAttackName.text = Config.GetDictionary(9207)._CN + ":";
            }
            else
            {
                labelAttackName.text = Config.GetDictionary(9208)._CN + ":";
            }
            if (soulInfo != null)
            {
                // Combat value for an owned soul comes from its live stats and is rounded up, e.g.
                // 1234.2 shows as 1235.
                float combat = AttrUtility.GetSoulAttrCombatEffectiveness(soulInfo, PersonControl.Instance.careerId, false);
                labelFight.text = Mathf.CeilToInt(combat * 1.0f).ToString();

                // Energy text is the config maximum followed by the VIP bonus text from
                // SoulManager.
                lablePower.text = soulTbl.energyMax + SHJXCORE.Singleton<SoulManager>.Instance.GetVipAddSoulPowerTipStr();
                labelAttack.text = soulInfo.Attack.ToString();
                labelHp.text = soulInfo.Hp.ToString();
                labelMp.text = soulInfo.Mp.ToString();
                labelPhyDef.text = soulInfo.PhyDef.ToString();
                labelMagDef.text = soulInfo.MagDef.ToString();
            }
            else
            {
                // For an unowned soul, combat is computed from the config id instead of live data.
                float combat = AttrUtility.GetSoulAttrCombatBase(soulTbl.id, PersonControl.Instance.careerId);
                labelFight.text = Mathf.CeilToInt(combat * 1.0f).ToString();

                lablePower.text = soulTbl.energyMax.ToString();
                // Index 0 of each SoulAttr array is shown as the preview stat; attack uses the
                // physical or magic array according to the same career check as above.
                SoulAttr attrTbl = Config.GetSoulAttr(soulTbl.attrId);
                if (AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId))
                {
                    labelAttack.text = attrTbl.phyAttack[0].ToString();
                }
                else
                {
                    labelAttack.text = attrTbl.magAttack[0].ToString();
                }
                labelHp.text = attrTbl.hp[0].ToString();
                labelMp.text = attrTbl.mp[0].ToString();
                labelPhyDef.text = attrTbl.phyDef[0].ToString();
                labelMagDef.text = attrTbl.magDef[0].ToString();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
        finally
        {

        }
    }

    /// <summary>
    /// Shows the exp bar only for an owned soul with an exp table for its level.
    /// </summary>
    void _InitExpObj(SoulData soulInfo, Exp expTbl)
    {
        try
        {
            Transform expObj = FindSubObject<Transform>(mExpObj);
            if (soulInfo != null && expTbl != null)
            {
                NGUITools.SetActive(expObj.gameObject, true);
                UILabel labelExp = FindSubObject<UILabel>(mExpLabel);
                // Progress is current exp over the level's soulExp; e.g. Exp 250 of 1000 shows
                // "25.00%" and sets the bar to 0.25.
                labelExp.text = string.Format("{0:F2}%", 100f * soulInfo.Exp / expTbl.soulExp);
                UIProgressBar barExp = FindSubObject<UIProgressBar>(mExpBar);
                barExp.value = 1f * soulInfo.Exp / expTbl.soulExp;
                UIImageButton btExp = FindSubObject<UIImageButton>(mExpBtn);
                // The add-exp button is disabled from level 100 upward.
                if (soulInfo.Level >= 100)
                {
                    btExp.isEnabled = false;
                }
                else
                {
                    btExp.isEnabled = true;
                }
            }
            else
            {
                NGUITools.SetActive(expObj.gameObject, false);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
        finally
        {

        }
    }

    /// <summary>
    /// The summon-cost section appears only for an unowned soul whose summonItemCost names an item
    /// id above zero.
    /// </summary>
    void _InitObtainObj(SoulData soulInfo, SoulBase soulTbl)
    {
        Transform objMy = FindSubObject<Transform>(mObtainObj);
        int[] itemCost = soulTbl.summonItemCost;
        if (soulInfo != null || itemCost[0] <= 0)
        {
            NGUITools.SetActive(objMy.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(objMy.gameObject, true);
            UILabel labelNum = FindSubObject<UILabel>(mObtainLabel);
            UIProgressBar barNum = FindSubObject<UIProgressBar>(mObtainBar);
            UIImageButton btObtain = FindSubObject<UIImageButton>(mObtainBtn);
            UITexture itemIcon = FindSubObject<UITexture>(mObtainItem);
            UISprite itemQuarlity = FindSubObject<UISprite>(mObtainItemQuarlity);

            // summonItemCost holds the item id at index 0 and the required count at index 1.
            int needItemID = itemCost[0];
            int needItemCount = itemCost[1];

            Item itemTbl = Config.GetItem(needItemID);
            Texture tex = Resources.Load(string.Format("Textures/ItemIcon/{0}", itemTbl.icon)) as Texture;
            itemIcon.mainTexture = tex;
			
            // Stores the item id on the icon so OnClickItemIcon can show that item's tooltip.
            UIEventListener.Get(itemIcon.gameObject).parameter = needItemID;
            itemQuarlity.color = UIUtility.GetQualityColor(itemTbl.quality);
			
            // The bar is clamped at full: with 3 of 10 items the label reads "3 / 10" and the bar
            // is 0.3, with 12 of 10 it reads "12 / 10" and the bar is 1.
            int haveItemCount = ItemHelper.GetItemCount(itemCost[0], true);
            labelNum.text = string.Format("{0} / {1}", haveItemCount, needItemCount);
            if (haveItemCount >= needItemCount)
            {
                barNum.value = 1;
            }
            else
            {
                barNum.value = (1f * haveItemCount / needItemCount);
            }
        }
    }

    /// <summary>
    /// Shows rank-up progress for an owned soul; at rank 4 or higher only the Top marker is shown.
    /// </summary>
    void _InitRankObj(SoulData soulInfo, SoulBase soulTbl)
    {
        Transform objRank = FindSubObject<Transform>(mRankObj);
        if (soulInfo != null)
        {
            NGUITools.SetActive(objRank.gameObject, true);
            UILabel labelNum = FindSubObject<UILabel>(mRankLabel);
            UIProgressBar barNum = FindSubObject<UIProgressBar>(mRankBar);
            UIImageButton btRank = FindSubObject<UIImageButton>(mRankBtn);
            UITexture itemIcon = FindSubObject<UITexture>(mRankItem);
            UISprite itemQuarlity = FindSubObject<UISprite>(mRankItemQuarlity);

            Transform objTop = FindSubObject<Transform>(mRankTop);

            if (soulInfo.Rank >= 4)
            {
                NGUITools.SetActive(objTop.gameObject, true);
                NGUITools.SetActive(labelNum.gameObject, false);
                NGUITools.SetActive(barNum.gameObject, false);
                NGUITools.SetActive(btRank.gameObject, false);
                NGUITools.SetActive(itemIcon.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(objTop.gameObject, false);
                NGUITools.SetActive(labelNum.gameObject, true);
                NGUITools.SetActive(barNum.gameObject, true);
                NGUITools.SetActive(btRank.gameObject, true);
                NGUITools.SetActive(itemIcon.gameObject, true);
                
                // Cost uses two tables: the item id comes from the soul's SoulBase, the count from
                // the SoulRank row of the next rank (current rank + 1).
                SoulRank needRankTbl = Config.GetSoulRank(soulInfo.Rank + 1);
                //玩家带的
                int needItemID = soulTbl.rankItemCost;
                int needItemCount = needRankTbl.rankItemCost;
                Item itemTbl = Config.GetItem(needItemID);
                Texture tex = Resources.Load(string.Format("Textures/ItemIcon/{0}", itemTbl.icon)) as Texture;
                itemIcon.mainTexture = tex;
                UIEventListener.Get(itemIcon.gameObject).parameter = needItemID;
                itemQuarlity.color = UIUtility.GetQualityColor(itemTbl.quality);

                int haveItemCount = ItemHelper.GetItemCount(needItemID, true);
                labelNum.text = string.Format("{0} / {1}", haveItemCount, needItemCount);
                // Same clamping as the obtain bar: owning at least the needed count fills the bar.
                if (haveItemCount >= needItemCount)
                {
                    barNum.value = 1;
                }
                else
                {
                    barNum.value = (1f * haveItemCount / needItemCount);
                }
            }
        }
        else
        {
            NGUITools.SetActive(objRank.gameObject, false);
        }
    }

    /// <summary>
    /// Starts an async load of the soul's model and fills the name, level and intro labels right
    /// away, without waiting for the model.
    /// </summary>
    public void InitModelObj(SoulData soulInfo, SoulBase soulTbl)
    {
        int modelID = soulTbl.modelId;
        // The captured loadSeq lets the callback tell whether a newer InitModelObj call has
        // started since.
        int loadSeq = ++mModelLoadSeq;

        SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(modelID,
         (tblId, obj, param) =>
         {
            // The callback keeps the model only if SoulPanel is still open and this is the newest
            // request; otherwise the loaded object is destroyed.
            if (null != obj)
            {
                SoulPanel panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
                if (panel != null && loadSeq == mModelLoadSeq)
                {
                    Transform camTransform = FindSubObject<Camera>(mModelCamera).transform;
                    // Clears any model already under the camera before the new one is attached.
                    Utility.DeleteObjsChildrenImmediate(camTransform);
                    if (camTransform != null)
                    {
                        GameObject goBody = obj as GameObject;

                        // AnimEventInvalid is added to the loaded model before it is shown.
                        goBody.AddComponent<AnimEventInvalid>();

                        goBody.transform.parent = camTransform;
                        // Depth is scaled by aspect ratio: z = pos[2] * 1.775 / (width / height).
                        // At 16:9 (about 1.778) z is almost pos[2]; at 4:3 (1.333) z is about 1.33
                        // * pos[2].
                        float fraction = Screen.width * 1.0f / Screen.height;
                        // graphPos is parsed into an int array whose first three entries are x, y
                        // and the base z.
                        int[] pos = DConfig.GetIntArray(soulTbl.graphPos);
                        goBody.transform.localPosition = new Vector3(pos[0], pos[1], pos[2] * 1.775f / fraction);
                        goBody.transform.localScale = Vector3.one * soulTbl.UIScale;
                        goBody.transform.rotation = Quaternion.Euler(0, soulTbl.graphRot, 0);

                        // The model and its effects are moved to the model layer, the layer the
                        // panel's model camera renders.
                        Utility.SetLayer(goBody.transform, LayerMask.NameToLayer(GameDefines.LayerModel));

                        Utility.InitSoulEffect(soulTbl.id, goBody, LayerMask.NameToLayer(GameDefines.LayerModel));
                    }
                    else
                    {
                        Destroy(obj);
                    }
                }
                else
                {
                    Destroy(obj);
                }
             }
         }, null,this.transform);

        UILabel labelName = FindSubObject<UILabel>(mModelName);
        // Name text is decorated by the soul's quality value.
        labelName.text = UIUtility.DecorateByQuality(soulTbl.quarlity, soulTbl.name);
        UILabel labelLevel = FindSubObject<UILabel>(mModelLevel);
        UILabel labelintro = FindSubObject<UILabel>(mModelIntro);
        if (soulInfo != null)
        {
            labelLevel.text = soulInfo.Level.ToString();
            SoulRank nextRankTbl = Config.GetSoulRank(soulInfo.Rank + 1);
            // Below rank 4 the intro text takes the current rank and the max level from the next
            // rank's row; at rank 4 and above it uses a second dictionary string with only the
            // rank.
            if (soulInfo.Rank < 4)
            {
                labelintro.text = string.Format(Config.GetDictionary(523004)._CN, soulInfo.Rank, nextRankTbl.GetMaxLevel());
            }
            else
            {
                labelintro.text = string.Format(Config.GetDictionary(523005)._CN, soulInfo.Rank);
            }

        }
        else
        {
            // For an unowned soul the level label shows a fixed dictionary text and the intro
            // shows the config's obtainHint.
            labelLevel.text = Config.GetDictionary(8007)._CN;
            labelintro.text = string.Format(soulTbl.obtainHint);
        }
    }

    /// <summary>
    /// Opens the exp-item panel. For an owned soul it first asks SoulManager whether exp can be
    /// added at the player's level and stops if not.
    /// </summary>
    public void OnClickUseSoulExpItemBtn(GameObject btn)
    {
        SoulData soulInfo = SHJXCORE.Singleton<SoulManager>.Instance.GetSoulById(SoulPanel.SelectedSoulID);

        if (null != soulInfo && !SHJXCORE.Singleton<SoulManager>.Instance.CanAddSoulExp(soulInfo, PersonControl.Instance.level, true))
        {
            return;
        }

        // The model camera is turned off before the existing-panel check, so it is off even when
        // the panel is already open; OpenModelCamera turns it back on.
        FindSubObject<Camera>(mModelCamera).enabled = false;
        if (UIControl.GetPanel(SoulPanel.mUseSoulExpItemPanel) != null)
        {
            return;
        }
        UIControl.Instance.Init(UIControl.SecendLevelUIType.UseSoulExpItem);
    }

    /// <summary>
    /// Asks the server to move the selected soul to fighting position 100, after rejecting three
    /// cases with a red floating tip: souling in progress, soul already fighting, or soul not
    /// owned.
    /// </summary>
    public void OnClickFightBtn(GameObject btn)
    {
        if (SHJXCORE.Singleton<SoulManager>.Instance.IsInSouling)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, 301538, Color.red, 0);
            return;
        }

        if (SHJXCORE.Singleton<SoulManager>.Instance.FightSoulId == SoulPanel.SelectedSoulID)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523009)._CN, Color.red, 0);
            return;
        }

        if (null == SHJXCORE.Singleton<SoulManager>.Instance.GetSoulById(SoulPanel.SelectedSoulID))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523010)._CN, Color.red, 0);
            return;
        }

        // The request names the soul by its index from SoulManager, not its id; DesSoulIndex -1 is
        // sent with a target position instead of another soul.
        int srcIndex = SHJXCORE.Singleton<SoulManager>.Instance.GetSoulIndex(SoulPanel.SelectedSoulID);

        CGAskChangeSoulPos msg = new CGAskChangeSoulPos();
        msg.SrcSoulIndex = srcIndex;
        msg.DesSoulIndex = -1;
        msg.DesPos = 100;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Mirrors the fight request with target position 0, rejected while souling, for an unowned
    /// soul, or when Pos is already 0.
    /// </summary>
    public void OnClickRestBtn(GameObject btn)
    {
        if (SHJXCORE.Singleton<SoulManager>.Instance.IsInSouling)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, 301539, Color.red, 0);
            return;
        }

        SoulData soulInfo = SHJXCORE.Singleton<SoulManager>.Instance.GetSoulById(SoulPanel.SelectedSoulID);
        if (null == soulInfo)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523010)._CN, Color.red, 0);
            return;
        }

        if (soulInfo.Pos == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523011)._CN, Color.red, 0);
            return;
        }

        int srcIndex = SHJXCORE.Singleton<SoulManager>.Instance.GetSoulIndex(SoulPanel.SelectedSoulID);
        CGAskChangeSoulPos msg = new CGAskChangeSoulPos();
        msg.SrcSoulIndex = srcIndex;
        msg.DesSoulIndex = -1;
        msg.DesPos = 0;
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Checks the rank cap (4) and that the bag holds enough of the rank item for the next rank,
    /// then sends a rank-up request for the soul's index.
    /// </summary>
    public void OnClickRankBtn(GameObject btn)
    {
        SoulData soulInfo = SHJXCORE.Singleton<SoulManager>.Instance.GetSoulById(SoulPanel.SelectedSoulID);
        if (soulInfo.Rank >= 4)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523012)._CN, Color.red, 0);
            return;
        }
        SoulBase soulTbl = Config.GetSoulBase(SoulPanel.SelectedSoulID);
        // Cost uses the same two sources as _InitRankObj: item id from SoulBase, count from the
        // next rank's SoulRank row.
        SoulRank myRankTbl = Config.GetSoulRank(soulInfo.Rank + 1);
        //玩家带的
        int needItemID = soulTbl.rankItemCost;
        int needItemCount = myRankTbl.rankItemCost;
        int haveItemCount = ItemHelper.GetItemCount(needItemID, true);
        if (haveItemCount < needItemCount)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4052)._CN, Color.red, 0);
            return;
        }
        CGAskSoulRank msg = new CGAskSoulRank();
        msg.SoulIndex = SHJXCORE.Singleton<SoulManager>.Instance.GetSoulIndex(SoulPanel.SelectedSoulID);
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Composes the summon item: finds the first bag entry whose templateId matches the summon cost
    /// item and sends a compose message with that entry's itemId and the item's composeId.
    /// </summary>
    public void OnClickObtainBtn(GameObject btn)
    {
        SoulBase soulTbl = Config.GetSoulBase(SoulPanel.SelectedSoulID);
        if (null == soulTbl)
        {
            return;
        }
        int[] itemCost = soulTbl.summonItemCost;
        int obtainItemID = itemCost[0];

        Item itemTbl = Config.GetItem(obtainItemID);
        if (null != itemTbl)
        {
            ItemData itemData = null;
            // Linear scan over BagList that stops at the first match; when nothing matches, a red
            // tip is shown instead.
            for (int i = 0; i < SHJXCORE.Singleton<BagManager>.Instance.BagList.Length; i++)
            {
                if (SHJXCORE.Singleton<BagManager>.Instance.BagList[i].templateId == obtainItemID)
                {
                    itemData = SHJXCORE.Singleton<BagManager>.Instance.BagList[i];
                    break;
                }
            }
            if (null != itemData)
            {
                SHJXCORE.Singleton<BagManager>.Instance.SendItemComposeMsg(itemData.itemId, itemTbl.composeId, 0);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523013)._CN, Color.red, 0);
            }
        }
    }

    /// <summary>
    /// Opens the item-source panel for the rank-up item at the clicked icon's position, only when
    /// rankItemCost is above zero.
    /// </summary>
    public void OnClickRankIcon(GameObject button)
    {
        SoulBase soulTbl = Config.GetSoulBase(SoulPanel.SelectedSoulID);
        if (soulTbl.rankItemCost > 0)
        {
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenItemGetPanel(soulTbl.rankItemCost, button.transform.position, SoulPanel.SelectedSoulID, 0);
        }
    }

    /// <summary>
    /// Same as OnClickRankIcon, but for the summon item at summonItemCost[0].
    /// </summary>
    public void OnClickSummonIcon(GameObject button)
    {
        SoulBase soulTbl = Config.GetSoulBase(SoulPanel.SelectedSoulID);
        int[] itemCost = soulTbl.summonItemCost;
        if (itemCost[0] > 0)
        {
            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenItemGetPanel(itemCost[0], button.transform.position, SoulPanel.SelectedSoulID, 0);
        }
    }

    /// <summary>
    /// Turns the model camera on or off; OnClickUseSoulExpItemBtn turns it off.
    /// </summary>
    public void OpenModelCamera(bool active)
    {
        FindSubObject<Camera>(mModelCamera).enabled = active;
    }

    /// <summary>
    /// Reads the item id stored on the clicked icon's listener and shows that item's tooltip; ids
    /// of zero or less do nothing.
    /// </summary>
    public void OnClickItemIcon(GameObject btn)
    {
        int itemId = (int)UIEventListener.Get(btn).parameter;
        if (itemId > 0)
        {
            Item itemTbl = Config.GetItem(itemId);
            SHJXCORE.Singleton<BagTipsManager>.Instance.OnAwardItemShow(itemTbl);
        }
    }
}

/// <summary>
/// One soul's runtime state: level, rank, exp, skills, position and the five combat stats read by
/// the panel.
/// </summary>
public class SoulData
{
    /// <summary>
    /// -1 is the default for a SoulData created with no message.
    /// </summary>
    public int SoulId = -1;
    public int Level;
    public int Rank;
    public int Exp;
    public int SkillCount;
    /// <summary>
    /// Skill storage is fixed at six slots; SkillCount tells how many are filled.
    /// </summary>
    public int[] SkillList = new int[6];

    public int Pos;

    public int Hp;
    public int Mp;
    public int Attack;
    public int PhyDef;
    public int MagDef;

    public SoulData()
    {
        
    }

    /// <summary>
    /// Copies every field from the server message; skills are copied one by one for skillListCount
    /// entries into the six-slot array.
    /// </summary>
    public SoulData(Msg_SoulInfo msg)
    {
        SoulId = msg.SoulId;
        Level = msg.Level;
        Rank = msg.Rank;
        this.Exp = msg.Exp;
        SkillCount = msg.skillListCount;
        for (int i = 0; i < SkillCount; ++i)
        {
            SkillList[i] = msg.skillListList[i];
        }
        Pos = msg.Pos;
        this.Hp = msg.Hp;
        this.Mp = msg.Mp;
        this.Attack = msg.Attack;
        this.PhyDef = msg.PhyDef;
        this.MagDef = msg.MagDef;
    }
};
