/*
 * Drives a spirit defence screen, with SoulBtnItem painting one spirit list entry and
 * SoulDefencePanel showing the defence positions three per page. SoulBtnItem binds an entry's
 * child widgets once in Init, then repaints them either from an owned SoulData plus its SoulBase
 * row or from the SoulBase row alone. The panel's Init registers its child widgets by path, hooks
 * the click, drag and press handlers, counts the positions and builds one page dot per page. The
 * public InitAttribute then repaints the totals and the visible page's slots; it runs again on
 * enable, after a page turn, or when called from outside. The shared state is mPage,
 * mMaxShowDefSoul and the drag total x, and an upgrade click only sends CGAskActiveDefencePos
 * without repainting.
 */
using UnityEngine;
using selnero.message;
using Obj = UnityEngine;
using UI = UnityEngine.UI;
using SHJXCORE;
/// <summary>
/// Holds direct references to one list entry's child widgets so that repaints need no lookups; Init
/// must run before either SetSoulBtnInfo overload, or every widget field is still null.
/// </summary>
public class SoulBtnItem
{
    public Transform SoulItem;
    /// <summary>
    /// The table row last painted into this entry, replaced by each SetSoulBtnInfo call.
    /// </summary>
    public SoulBase soulBaseTbl;
    private UISprite fight;
    private UISprite defence;
    private UISprite icon;
    private UISprite quarlity;
    private UISprite unobtained;
    private UILabel name;
    private UILabel level;
    private UILabel flag;
    private UISprite redDot;
    /// <summary>
    /// Four star toggles, filled from children named 0 to 3 under Rank, so a rank above 4 has no
    /// toggle to show it.
    /// </summary>
    private UIToggle[] rank = new UIToggle[4];
    /// <summary>
    /// Set only by Init and read by RefreshFlag; neither SetSoulBtnInfo overload changes it, so the
    /// data passed to them should belong to the same spirit.
    /// </summary>
    public int SoulId { set; get; }
    /// <summary>
    /// Finds children by fixed names under soulItem; each name must exist, since every result is
    /// used at once without a null check.
    /// </summary>
    public void Init(int soulId, Transform soulItem)
    {
        SoulId = soulId;
        SoulItem = soulItem;
        fight = soulItem.FindChild("Fight").GetComponent<UISprite>();
        defence = soulItem.FindChild("Defence").GetComponent<UISprite>();
        unobtained = soulItem.FindChild("UnObtained").GetComponent<UISprite>();
        icon = soulItem.FindChild("Icon").GetComponent<UISprite>();
        // Quarlity is looked up under Icon, not under the entry root.
        quarlity = icon.transform.FindChild("Quarlity").GetComponent<UISprite>();
        name = soulItem.FindChild("Name").GetComponent<UILabel>();
        // The level text sits one level deeper, in a child named label under Level.
        level = soulItem.FindChild("Level").FindChild("label").GetComponent<UILabel>();
        flag = soulItem.FindChild("Flag").GetComponent<UILabel>();
        redDot = soulItem.FindChild("RedDot").GetComponent<UISprite>();
        Transform rankObj = soulItem.FindChild("Rank");
        for (int i = 0; i < 4; ++i)
        {
            Transform item = rankObj.FindChild(i.ToString());
            rank[i] = item.GetComponent<UIToggle>();
        }
    }

    /// <summary>
    /// Paints an owned spirit: soulData supplies position, level and rank, soulTbl supplies
    /// portrait, name and quality, and bHint drives the red dot.
    /// </summary>
    public void SetSoulBtnInfo(SoulData soulData, SoulBase soulTbl, bool bHint)
    {
        try
        {
            // Clears the unobtained marker that the other overload turns on, so an entry reused
            // for an owned spirit does not keep it.
            unobtained.enabled = false;
            soulBaseTbl = soulTbl;
            // Pos 100 is the fighting slot and any other positive Pos is a defence slot; 0 or less
            // shows neither marker.
            if (soulData.Pos == 100)
            {
                fight.enabled = true;
                defence.enabled = false;
            }
            else if (soulData.Pos > 0)
            {
                fight.enabled = false;
                defence.enabled = true;
            }
            else
            {
                fight.enabled = false;
                defence.enabled = false;
            }
            // An empty portrait leaves the previous sprite in place rather than clearing it.
            if (string.IsNullOrEmpty(soulTbl.portrait) == false)
            {
                icon.spriteName = soulTbl.portrait;
            }
            // The name decoration and the frame colour both come from the same quality value.
            name.text = UIUtility.DecorateByQuality(soulTbl.quarlity, soulTbl.name);
            quarlity.color = UIUtility.GetQualityColor(soulTbl.quarlity);
            
            level.text = soulData.Level.ToString();
            NGUITools.SetActive(redDot.gameObject, bHint);

            //切换显示星级 改小星星显示
            for (int i = 0; i < soulData.Rank; ++i)
            {
                rank[i].value = true;
            }
            // Clears the remaining toggles, so Rank 2 lights toggles 0 and 1 and clears 2 and 3;
            // Rank must lie in 0..4, because each loop indexes the four-element array directly.
            for (int i = soulData.Rank; i < 4; ++i)
            {
                rank[i].value = false;
            }

            // The flag text depends on SoulManager's state for SoulId, not on the data passed in
            // here.
            RefreshFlag(SoulId);
        }
        catch (UnityEngine.UnityException e)
        {
            // Only UnityException is caught and logged; exceptions of other types pass on to the
            // caller.
            LogManager.Log(e.ToString(), LogType.ConsoleWithTrace);

        }
    }
    /// <summary>
    /// Overload for a spirit the player does not own: marked unobtained, level shown as "--", no
    /// rank or red dot.
    /// </summary>
    public void SetSoulBtnInfo(SoulBase soulTbl)
    {
        try
        {
            soulBaseTbl = soulTbl;
            // Without SoulData there is no position, so both slot markers are cleared and only the
            // unobtained marker is shown.
            fight.enabled = false;
            defence.enabled = false;
            unobtained.enabled = true;

            if (string.IsNullOrEmpty(soulTbl.portrait) == false)
            {
                icon.spriteName = soulTbl.portrait;
            }
            name.text = UIUtility.DecorateByQuality(soulTbl.quarlity, soulTbl.name);
            quarlity.color = UIUtility.GetQualityColor(soulTbl.quarlity);
            // The dashes stand in for a level because there is no SoulData to read one from.
            level.text = "--";
            NGUITools.SetActive(redDot.gameObject, false);
            for (int i = 0; i < 4; ++i)
            {
                rank[i].value = false;
            }
            
            // The flag is still refreshed, so an unowned spirit can show the obtain text.
            RefreshFlag(SoulId);
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ConsoleWithTrace);
        }
    }
    /// <summary>
    /// Obtain takes priority over rank-up when both apply.
    /// </summary>
    private void RefreshFlag(int soulId)
    {
        if (SoulManager.Instance.CanObtain(soulId) == true)
        {
            flag.text = Config.GetDictionary(3135)._CN;    //可以获取此魂侍
        }
        else if (SoulManager.Instance.CanRank(soulId) == true)
        {
            flag.text = Config.GetDictionary(3136)._CN;  //可以进阶此魂侍
        }
        else
        {
            // An empty text is set when neither check passes, so a reused entry keeps no stale
            // flag.
            flag.text = string.Empty;
        }
    }
}

/// <summary>
/// Shows the spirit defence positions a page at a time; Init registers child widgets under path
/// strings and InitAttribute fetches them with the same strings, so the two must build identical
/// paths.
/// </summary>
public class SoulDefencePanel : PanelBase
{
    /// <summary>
    /// Child paths relative to the panel root; the per-slot ones are combined as
    /// DefenceObj/Pos_n/... with n from 1 to 3.
    /// </summary>
    const string mClosedLabel = "UnUseLabel";
    const string mFightLabel = "FightLabel";
    const string mDefenceObj = "DefenceObj";
    const string mIcon = "Icon";
    const string mIconQuarlity = "Quarlity";
    const string mRaiseBtn = "RaiseBtn";
    const string mItemIcon = "Item";
    const string mItemFrame = "Item/Fore";
    const string mItemQuality = "Item/Quality";
    const string mItemLabel = "Item/Label";
    const string mName = "Name";
    const string mCurAttr = "CurAttr";
    const string mNextAttr = "NextAttr";
    const string mActiveLabel = "ActiveLabel";
    const string mInactive = "Inactive";
    const string mBigQuarlity = "BigQuarlity";
    /// <summary>
    /// Parent of the page dots, each dot named by its 0-based page index.
    /// </summary>
    const string mWingPagePoint = "DefenceObj/Grid";
    /// <summary>
    /// Resources path of the page dot prefab, which is cloned once per page.
    /// </summary>
    const string mWingPagePointPrefab = "UI/Main/Player/WingPagePoint";
    const string mTotalAttrObj = "TotalAttrObj";
    const string mTotalAttrBtn = "TotalAttrBtn";
    const string mAttackAttrName = "TotalAttrObj/AttackName";
    const string mAttackValue = "TotalAttrObj/AttackValue";
    const string mHPValue = "TotalAttrObj/HPValue";
    const string mMPValue = "TotalAttrObj/MPValue";
    const string mPhyDefValue = "TotalAttrObj/PhyDefValue";
    const string mMagDefValue = "TotalAttrObj/MagDefValue";
    const string mFightValue = "TotalAttrObj/FightValue";

    /// <summary>
    /// Slots per page; slot n on page p maps to global position p*3+n.
    /// </summary>
    const int mMaxSoulPerPage = 3;

    /// <summary>
    /// The 0-based page on screen; only OnPageLeft and OnPageRight change it.
    /// </summary>
    private int mPage = 0;
    /// <summary>
    /// Number of defence positions counted in Init; it sets both the number of page dots and the
    /// last page index.
    /// </summary>
    private int mMaxShowDefSoul = 0;

    /// <summary>
    /// Keeps OnEnable from refreshing before any widget lookup exists.
    /// </summary>
    private bool bInited = false;

    float x = 0;
    /// <summary>
    /// Refreshes on every re-enable, but only after Init has finished building the child lookups.
    /// </summary>
    void OnEnable()
    {
        if (bInited)
        {
            InitAttribute();
        }

    }
    /// <summary>
    /// Registers every child the panel uses, hooks input and builds the page dots; a second call
    /// would repeat the += subscriptions and the AddChild clones.
    /// </summary>
    public override void Init()
    {
        try
        {
            base.Init();
            AddSubObject<Transform>(mClosedLabel);
            AddSubObject<UILabel>(mFightLabel);

            GameObject obj = AddSubObject<Transform>(mDefenceObj).gameObject;
            // Drag and press on the whole DefenceObj area feed the swipe paging: drag adds to x
            // and release decides the page.
            UIEventListener.Get(obj.gameObject).onDrag += OnDragDefenceObj;
            UIEventListener.Get(obj.gameObject).onPress += OnPressDefencePanel;

            // Slots are numbered 1 to 3 to match the Pos_1..Pos_3 child names.
            for (int i = 1; i <= mMaxSoulPerPage; ++i)
            {
                // AddSubObject registers each slot widget under its path so that InitAttribute can
                // fetch it with FindSubObject using the identical string.
                UISprite icon = AddSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mIcon));
                AddSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}/{3}", mDefenceObj, i, mIcon, mIconQuarlity));
                UIImageButton raiseBtn = AddSubObject<UIImageButton>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mRaiseBtn));
                AddSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}/Label", mDefenceObj, i, mRaiseBtn));
                UITexture itemIcon = AddSubObject<UITexture>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mItemIcon));
                AddSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mItemLabel));
                AddSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mItemFrame));
                AddSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mItemQuality));
                AddSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mName));
                AddSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mCurAttr));
                AddSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mNextAttr));
                AddSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mActiveLabel));
                AddSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mInactive));
                AddSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mBigQuarlity));

                // The icon and the raise button carry the 1-based slot number as their parameter;
                // the item icon gets no parameter here, because InitAttribute sets it to the cost
                // item id on each refresh.
                UIEventListener icoListner = UIEventListener.Get(icon.gameObject);
                icoListner.parameter = i;
                icoListner.onClick += OnClickDefSoulBtn;
                UIEventListener raiseListner = UIEventListener.Get(raiseBtn.gameObject);
                raiseListner.parameter = i;
                raiseListner.onClick += OnClickRaiseBtn;
                UIEventListener itemIconListner = UIEventListener.Get(itemIcon.gameObject);
                itemIconListner.onClick += OnClickItemIcon;
                
            }
            int[] defSoulPos = SoulManager.Instance.GetDefaultDefencePos();
            mMaxShowDefSoul = 0;
            // Counts leading non-negative entries of the default position table, stopping at the
            // first negative one; at most 32 entries are read, so the table must hold 32 unless a
            // negative ends it sooner.
            for (int i = 0; i < 32; ++i)
            {
                if (defSoulPos[i] < 0)
                {
                    break;
                }else{
                    mMaxShowDefSoul += 1;
                }
            }
            //页数标识
            int totalDefPage = (mMaxShowDefSoul - 1) / mMaxSoulPerPage + 1;
            // The page count is a ceiling division: 7 positions give (7-1)/3+1 = 3 pages, and 0
            // positions still give (-1)/3+1 = 1, since C# integer division truncates toward zero.
            Transform transParent = AddSubObject<Transform>(mWingPagePoint);
            // The prefab is loaded once and cloned per page, and each clone is named by its page
            // index so InitAttribute can find the dot for mPage.
            GameObject sourceObj = Resources.Load(mWingPagePointPrefab) as GameObject;
            for (int i = 0; i < totalDefPage; ++i)
            {
                GameObject newObj = NGUITools.AddChild(transParent.gameObject, sourceObj); 
                newObj.name = i.ToString();
                // Only the starting page's dot is switched on.
                if ( i == mPage )
                {
                    newObj.GetComponent<UIToggle>().value = true;
                }else{
                    newObj.GetComponent<UIToggle>().value = false;
                }
            }
            // Centres the row of page dots by shifting left 20 units per extra page: 3 pages move
            // the grid to x = 290 - 40 = 250.
            int x = -(totalDefPage - 1) * 20;
            // The local x computed above is separate from the drag total field of the same name.
            transParent.localPosition = new Vector3(290 + x, -402.25f, 0);
            
            //总属性
            AddSubObject<UILabel>(mAttackAttrName);
            // Registers the total-attribute labels that CalcTotalDefenceAttr fills on each
            // refresh.
            AddSubObject<UILabel>(mAttackValue);
            AddSubObject<UILabel>(mHPValue);
            AddSubObject<UILabel>(mMPValue);
            AddSubObject<UILabel>(mPhyDefValue);
            AddSubObject<UILabel>(mMagDefValue);
            AddSubObject<UILabel>(mFightValue);
            // The total-attribute toggle starts off each time Init runs.
            UIToggle toggle = AddSubObject<UIToggle>(mTotalAttrBtn);
            toggle.value = false;

            // Reached only if no UnityException was thrown above, so OnEnable never refreshes a
            // half-built panel.
            bInited = true;
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ConsoleWithTrace);
        }
    }
    /// <summary>
    /// Repaints the totals, the fight label and the three slots of page mPage; below player level
    /// 30 the whole defence area is hidden and the closed label is shown instead.
    /// </summary>
    public void InitAttribute()
    {
        try
        {
            // The totals are recomputed before the level check, so they update even while the
            // defence area is hidden.
            CalcTotalDefenceAttr();

            Transform rootObj = FindSubObject<Transform>(mDefenceObj);
            Transform closedLabel = FindSubObject<Transform>(mClosedLabel);
            UILabel fightLabel = FindSubObject<UILabel>(mFightLabel);
            if (fightLabel != null)
            {
                // The same combat value also appears in the totals block.
                fightLabel.text = AttrUtility.GetSoulsDefenceCombatEffectiveness().ToString();
            }
            int lev = PersonControl.Instance.level;
            if (lev < 30)
            {
                rootObj.gameObject.SetActive(false);
                closedLabel.gameObject.SetActive(true);

            }
            else
            {
                rootObj.gameObject.SetActive(true);
                closedLabel.gameObject.SetActive(false);

                for (int i = 1; i <= mMaxSoulPerPage; ++i)
                {
                    // Converts a 1-based on-screen slot to a 1-based global position: page 1, slot
                    // 2 gives 1*3+2 = 5, read at DefencePosLevel[4].
                    int index = mPage * mMaxSoulPerPage + i;
                    //这个魂侍的状态
                    int defSoulLevel =  SoulManager.Instance.DefencePosLevel[index - 1];
                    // A negative level means the position has no table entry; the slot keeps
                    // whatever it showed before and an error is logged to the UI.
                    if (defSoulLevel < 0)
                    {
                        LogManager.Log("SoulDefence 没配表 类型： " + index, LogType.ErrorToUI); 
                        continue;
                    }
                    UISprite icon = FindSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mIcon));
                    UISprite quarlity = FindSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}/{3}", mDefenceObj, i, mIcon, mIconQuarlity));
                    UIImageButton raiseBtn = FindSubObject<UIImageButton>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mRaiseBtn));
                    UILabel raiseBtnLabel = FindSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}/Label", mDefenceObj, i, mRaiseBtn));
                    UITexture itemIcon = FindSubObject<UITexture>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mItemIcon));
                    UISprite itemFrame = FindSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mItemFrame));
                    UISprite itemQualitySprite = FindSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mItemQuality));
                    UILabel itemLabel = FindSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mItemLabel));
                    UILabel name = FindSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mName));
                    UILabel curAttr = FindSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mCurAttr));
                    UILabel nextAttr = FindSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mNextAttr));
                    UILabel activeLabel = FindSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mActiveLabel));
                    UISprite inactive = FindSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mInactive));
                    UISprite bigQuarlity = FindSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefenceObj, i, mBigQuarlity));
                    // The row is picked by global position and current level; a missing row hides
                    // the whole slot in the else branch below.
                    SoulDefence defTbl = SoulManager.Instance.GetDefenceTblByLevel(index, defSoulLevel);
                    if (defTbl != null)
                    {
                        // Reactivates the slot in case an earlier page had hidden it.
                        NGUITools.SetActive(icon.transform.parent.gameObject, true);
                        name.text = defTbl.name;
                        // itemCost holds the item id at index 0 and the count needed at index 1.
                        int itemId = defTbl.itemCost[0];
                        if (itemId > 0)
                        {
                            NGUITools.SetActive(itemIcon.transform.gameObject, true);
                            int needItemNum = defTbl.itemCost[1];
                            // The label shows owned over needed, such as 4/10.
                            int roleItemNum = ItemHelper.GetItemCount(itemId, true);
                            itemLabel.text = roleItemNum + "/" + needItemNum;
                            //显示当前拥有的精魄个数

                            Item item = Config.GetItem(itemId);
                            // The texture path is Textures/ItemIcon/ followed by the item's icon
                            // name, loaded again on each refresh.
                            itemIcon.mainTexture = Resources.Load("Textures/ItemIcon/" + item.icon) as Texture;

                            itemFrame.color = UIUtility.GetQualityColor(item.quality);
                            itemQualitySprite.color = UIUtility.GetQualityColor(item.quality);

                            // Stores the item id as the click parameter that OnClickItemIcon
                            // reads.
                            UIEventListener.Get(itemIcon.gameObject).parameter = itemId;
                        }
                        else
                        {
                            // With no cost item the icon is hidden, and its parameter keeps
                            // whatever an earlier refresh stored.
                            NGUITools.SetActive(itemIcon.transform.gameObject, false);
                        }

                        // If neither attribute is positive, curAttr keeps its text from the
                        // previous refresh, since it is only assigned inside these branches.
                        if (defTbl.attr1[0] > 0 )
                        {
                            // Table values are in thousandths and are shown as whole percent: 150
                            // becomes (int)(150*100/1000) = 15%, and 5 truncates to 0%.
                            curAttr.text = string.Format("{0}：#Green#+{1}%", Config.GetDictionary(9200 + defTbl.attr1[0])._CN, (int)(defTbl.attr1[1] * 100f / 1000f));
                        }
                        // The second attribute is appended on a new line after the first.
                        if (defTbl.attr2[0] > 0)
                        {
                            curAttr.text += "\n";
                            curAttr.text += string.Format("{0}：#Green#+{1}%", Config.GetDictionary(9200 + defTbl.attr2[0])._CN, (int)(defTbl.attr2[1] * 100f / 1000f));
                        }
                        // Level 0 marks a position that exists but is not yet active; it shows the
                        // unlock level and the next tier's bonus instead of an upgrade button.
                        if (defSoulLevel == 0)
                        {
                            icon.enabled = false;
                            inactive.enabled = true;
                            NGUITools.SetActive(raiseBtn.gameObject, false);
                            NGUITools.SetActive(activeLabel.gameObject, true);
                            // The dictionary text is a format string filled with the row's unlock
                            // level.
                            activeLabel.text = string.Format(Config.GetDictionary(523000)._CN, defTbl.limited);

                            // Overwrites the bonus lines written just above, so a locked slot
                            // shows only the red notice.
                            curAttr.text = "#Red#" + Config.GetDictionary(3044)._CN;
                            nextAttr.text = string.Empty;
                            // Previews the tier after activation from the nextid row, which may be
                            // absent here.
                            SoulDefence next = Config.GetSoulDefence(defTbl.nextid);
                            if (next != null)
                            {

                                if (next.attr1[0] > 0)
                                {
                                    nextAttr.text = string.Format("{0}：#Green#+{1}%", Config.GetDictionary(9200 + next.attr1[0])._CN, (int)(next.attr1[1] * 100f / 1000f));
                                }
                                if (next.attr2[0] > 0)
                                {
                                    nextAttr.text += "\n";
                                    nextAttr.text += string.Format("{0}：#Green#+{1}%", Config.GetDictionary(9200 + next.attr2[0])._CN, (int)(next.attr2[1] * 100f / 1000f));
                                }
                            }
                            
                            // Locked slots reset both quality frames to white.
                            quarlity.color = Color.white;
                            bigQuarlity.color = Color.white;
                        }
                        else
                        {
                            NGUITools.SetActive(raiseBtn.gameObject, true);
                            NGUITools.SetActive(activeLabel.gameObject, false);
                            icon.enabled = true;
                            inactive.enabled = false;
                            // A positive nextid means a higher tier exists; otherwise the button
                            // is disabled and both labels show the same dictionary text.
                            if (defTbl.nextid > 0)
                            {
                                raiseBtnLabel.text = Config.GetDictionary(1177)._CN;
                                raiseBtn.isEnabled = true;
                                SoulDefence next = Config.GetSoulDefence(defTbl.nextid);
                                // Unlike the level 0 branch, next is not checked for null here, so
                                // every positive nextid must resolve to a table row.
                                if (next.attr1[0] > 0)
                                {
                                    nextAttr.text = string.Format("{0}：#Green#+{1}%", Config.GetDictionary(9200 + next.attr1[0])._CN, (int)(next.attr1[1] * 100f / 1000f));
                                }
                                if (next.attr2[0] > 0)
                                {
                                    nextAttr.text += "\n";
                                    nextAttr.text += string.Format("{0}：#Green#+{1}%", Config.GetDictionary(9200 + next.attr2[0])._CN, (int)(next.attr2[1] * 100f / 1000f));
                                }
                            }
                            else
                            {
                                raiseBtnLabel.text = Config.GetDictionary(6801)._CN;
                                raiseBtn.isEnabled = false;
                                nextAttr.text = Config.GetDictionary(6801)._CN;
                            }

                            // The assigned spirit is looked up by global position; its portrait
                            // and quality colour fill the slot.
                            SoulData data = SoulManager.Instance.GetDefenceSoul(index);
                            if (data != null)
                            {
                                // tbl is used without a null check, so every assigned spirit's id
                                // must have a SoulBase row.
                                SoulBase tbl = Config.GetSoulBase(data.SoulId);
                                icon.spriteName = tbl.portrait;
                                Color color = UIUtility.GetQualityColor(tbl.quarlity);
                                quarlity.color = color;
                                bigQuarlity.color = color;
                            }
                            else
                            {
                                // With no spirit assigned the icon shows the "jiahao" sprite and
                                // white quality frames.
                                icon.spriteName = "jiahao";
                                quarlity.color = Color.white;
                                bigQuarlity.color = Color.white;
                            }
                        }
                    }else{
                        // A missing table row hides the slot's whole Pos_n group.
                        NGUITools.SetActive(icon.transform.parent.gameObject, false);
                    }
                }
            }
            // This runs at any player level, so the page dot is set even while the defence area is
            // hidden.
            Transform gridRoot = FindSubObject<Transform>(mWingPagePoint);
            Transform t = gridRoot.FindChild(mPage.ToString());
            // The current page's dot is switched on after every refresh; this relies on dots being
            // named by page index in Init.
            t.GetComponent<UIToggle>().value = true;
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ConsoleWithTrace);
        }
    }

    /// <summary>
    /// Opens assignment for the tapped slot; while SoulManager reports IsInSouling it only shows a
    /// red tip and returns.
    /// </summary>
    public void OnClickDefSoulBtn(GameObject btn)
    {
        Debug.Log("OnClickDefSoulBtn");

        try
        {
            if (SoulManager.Instance.IsInSouling)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, 301540, Color.red);
                return;
            }
            UIEventListener listener = UIEventListener.Get(btn.gameObject);
            // The click parameter is the 1-based slot number set in Init, not a global position.
            int btIndex = (int)listener.parameter;
            // Same page-to-position mapping as InitAttribute: page 2, slot 1 gives 2*3+1 = 7.
            int index = mPage * mMaxSoulPerPage + btIndex;
            int level = SoulManager.Instance.DefencePosLevel[index - 1];
            // Positive levels open the spirit assignment panel for this global position, 0 shows a
            // tip, and negative levels do nothing.
            if (level > 0)
            {
                // The SoulPanel receives the global position, not the on-screen slot.
                SoulPanel panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
                panel.OpenSoulDefencePosPanel(index);
            }
            else if (level == 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301423)._CN, Color.red);
            }
        }
        catch (UnityEngine.UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ConsoleWithTrace);
        }
    }

    /// <summary>
    /// Checks an upgrade for the tapped slot and sends the activation request; every failed check
    /// shows a red tip and sends nothing.
    /// </summary>
    public void OnClickRaiseBtn(GameObject btn)
    {
        UIEventListener listener = UIEventListener.Get(btn);
        int index = (int)listener.parameter;
        index += mPage * mMaxSoulPerPage;
        // A negative level ignores the click; level 0 and above go through the same checks and the
        // same CGAskActiveDefencePos message.
        int curLevel = SoulManager.Instance.DefencePosLevel[index - 1];
        // Every client-side check (next tier, player level against limited, item count) must pass
        // before the request goes out; the server sends the result back on its own.
        if (curLevel >= 0)
        {
            SoulDefence defTbl = SoulManager.Instance.GetDefenceTblByLevel(index, curLevel);
            if (defTbl != null)
            {
                if (defTbl.nextid > 0)
                {
                    // The level check is inclusive, so a player exactly at limited passes.
                    if (PersonControl.Instance.level >= defTbl.limited )
                    {
                        int itemId = defTbl.itemCost[0];
                        int needItemNum = defTbl.itemCost[1];
                        int roleItemNum = ItemHelper.GetItemCount(itemId, true);
                        // With itemId 0 the owned count is compared against itemCost[1], so a free
                        // upgrade needs that field to be 0 or below.
                        if (needItemNum <= roleItemNum)
                        {
                            CGAskActiveDefencePos msg = new CGAskActiveDefencePos();
                            // Pos carries the 1-based global position.
                            msg.Pos = index;
                            // No repaint follows; the slot shows its new level only after
                            // InitAttribute runs again.
                            NetManager.Instance.SendToGameServer(msg);
                        }
                        else
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4052)._CN, Color.red);
                        }
                    }
                    else
                    {
                        // The tip text is formatted with the level the player must reach.
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(4053)._CN, defTbl.limited), Color.red);
                    }
                }
                else
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6801)._CN, Color.red);
                }
            }
        }
    }
    /// <summary>
    /// Only the horizontal component is kept; vertical drag is ignored.
    /// </summary>
    public void OnDragDefenceObj(GameObject btn, Vector2 delta)
    {
        // Horizontal drag is summed from press to release; the press resets it to 0.
        x += delta.x;      
    }
    /// <summary>
    /// A total of exactly 50 in either direction does nothing; the page turns only beyond it.
    /// </summary>
    public void OnPressDefencePanel(GameObject btn, bool isPress)
    {
        if (!isPress)
        {
            // More than 50 units of drag either way turns the page; a leftward swipe moves to the
            // next page and a rightward one to the previous.
            if (x < -50)
            {
                OnPageLeft();
            }
            else if (x > 50)
            {
                OnPageRight();
            }
        }
        else
        {   //设为0
            x = 0;
        }
    }

    /// <summary>
    /// Moves forward one page and repaints; on the last page it does nothing. With 7 positions the
    /// last index is (7-1)/3 = 2.
    /// </summary>
    public void OnPageLeft()
    {
        // The last page index is (mMaxShowDefSoul-1)/3, the same formula that built the page dots,
        // so paging never goes past the final dot.
        if (mPage < (mMaxShowDefSoul - 1) / mMaxSoulPerPage)
        {
            mPage += 1;
            InitAttribute();
        }
    }
    /// <summary>
    /// Moves back one page and repaints; page 0 is the floor.
    /// </summary>
    public void OnPageRight()
    {
        if (mPage > 0)
        {
            mPage -= 1;
            InitAttribute();
        }
    }
    /// <summary>
    /// Sums, over every spirit in a defence position, its own stats plus the percentage bonus the
    /// position grants, then writes the sums and the combat value into the total-attribute labels.
    /// </summary>
    public void CalcTotalDefenceAttr()
    {
        UILabel attackName = FindSubObject<UILabel>(mAttackAttrName);
        UILabel attackValue = FindSubObject<UILabel>(mAttackValue);
        UILabel hpValue = FindSubObject<UILabel>(mHPValue);
        UILabel mpValue = FindSubObject<UILabel>(mMPValue);
        UILabel phyDefValue = FindSubObject<UILabel>(mPhyDefValue);
        UILabel magDefValue = FindSubObject<UILabel>(mMagDefValue);
        UILabel fihgtValue = FindSubObject<UILabel>(mFightValue);
        int baseAttack = 0;
        int baseHp = 0;
        int baseMp = 0;
        int basePhyDef = 0;
        int baseMagDef = 0;
        // The combat value comes from AttrUtility, not from the sums built below.
        int totalFightValue = AttrUtility.GetSoulsDefenceCombatEffectiveness();
        // SoulCount bounds the read of SoulsInfo; entries past it are not visited.
        for (int i = 0; i < SoulManager.Instance.SoulCount; ++i)
        {
            SoulData soul = SoulManager.Instance.SoulsInfo[i];
            // Positions 1..31 count as defence slots; 0 or less is unassigned and 100 is the
            // fighting slot, which is left out.
            if (soul.Pos > 0 && soul.Pos < 32)
            {
                // The stats are copied into locals, so the bonuses are added to the copies and the
                // spirit data is left unchanged.
                int attack = soul.Attack;
                int hp = soul.Hp;
                int mp = soul.Mp;
                int phyDef = soul.PhyDef;
                int magDef = soul.MagDef;

                // The table row must exist for every occupied position, since def is used without
                // a null check.
                SoulDefence def = SoulManager.Instance.GetDefenceTblByLevel(soul.Pos, SoulManager.Instance.DefencePosLevel[soul.Pos - 1]);

                // Only attribute ids 9, 10, 13, 14 and 69 change a total; any other id falls to
                // default and adds nothing.
                switch (def.attr1[0])
                {
                    case 9://生命
                        // Each percent bonus is added on top of the soul's own stat, truncated per
                        // soul: Hp 1234 with 150 gives 1234 + (int)185.1 = 1419.
                        hp += (int)(soul.Hp * def.attr1[1] / 1000f);
                        break;
                    case 10://精气
                        mp += (int)(soul.Mp * def.attr1[1] / 1000f);
                        break;
                    case 13://物避
                        phyDef += (int)(soul.PhyDef * def.attr1[1] / 1000f);
                        break;
                    case 14://术避
                        magDef += (int)(soul.MagDef * def.attr1[1] / 1000f);
                        break;
                    case 69://攻击力
                        attack += (int)(soul.Attack * def.attr1[1] / 1000f);
                        break;
                    default:
                        break;
                }
                // Both bonuses are taken from the spirit's original stat, not the already boosted
                // one, so two bonuses on one stat add rather than compound: Hp 1000 with 100 and
                // 200 gives 1000+100+200 = 1300.
                switch (def.attr2[0])
                {
                    case 9://生命
                        hp += (int)(soul.Hp * def.attr2[1] / 1000f);
                        break;
                    case 10://精气
                        mp += (int)(soul.Mp * def.attr2[1] / 1000f);
                        break;
                    case 13://物避
                        phyDef += (int)(soul.PhyDef * def.attr2[1] / 1000f);
                        break;
                    case 14://术避
                        magDef += (int)(soul.MagDef * def.attr2[1] / 1000f);
                        break;
                    case 69://攻击力
                        attack += (int)(soul.Attack * def.attr2[1] / 1000f);
                        break;
                    default:
                        break;
                }

                // Each spirit's value is truncated before it is summed, so a total can come out
                // slightly below the percentage applied to the summed base stats.
                baseAttack += attack;
                baseHp += hp;
                baseMp += mp;
                basePhyDef += phyDef;
                baseMagDef += magDef;

            }
        }
        // Physical and magic careers share one attack total; only the label text changes.
        if (AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId))
        {
            attackName.text = Config.GetDictionary(9207)._CN + ":";
        }else{
            attackName.text = Config.GetDictionary(9208)._CN + ":";
        }
        // The labels are written even when no spirit is in defence, and then show 0.
        attackValue.text = baseAttack.ToString();
        hpValue.text = baseHp.ToString();
        mpValue.text = baseMp.ToString();
        phyDefValue.text = basePhyDef.ToString();
        magDefValue.text = baseMagDef.ToString();
        fihgtValue.text = totalFightValue.ToString();

    }
    /// <summary>
    /// Shows the item tip for the cost item whose id InitAttribute stored on the icon.
    /// </summary>
    public void OnClickItemIcon(GameObject btn)
    {
        int itemId = (int)UIEventListener.Get(btn).parameter;
        // Items with no cost id keep the parameter from an earlier page or the default, so ids of
        // 0 or below are ignored.
        if (itemId <= 0)
        {
            return;
        }
        Item tbl = Config.GetItem(itemId);
        BagTipsManager.Instance.OnAwardItemShow(tbl);
    }
}
