/*
 * Shows a before-and-after comparison when a soul's rank changes. Init registers four star toggles
 * for each of the previous and current rows, a previous and current value label for each attribute
 * row, the attack name label and the back button. SetRankValue reads those objects back by the
 * same "Parent/Child" path strings, fills them from the given ranks and attribute arrays, and
 * turns off the SoulPanel model camera. OnClickBackBtn turns that camera back on and unloads this
 * panel.
 */
using UnityEngine;
using SHJXCORE;

public class SoulRankPanel : PanelBase
{
    /// <summary>
    /// Child object names. Init and SetRankValue join them as "Parent/Child", for example
    /// "AttackObj/PrevValue", so a rename here must match the prefab hierarchy.
    /// </summary>
    const string mBackBtn = "BackBtn";
    const string mRankStarPrev = "StarObj/RankPrev";
    const string mRankStarCur = "StarObj/RankCur";
    const string mAttackName = "AttrName";
    const string mAttackObj = "AttackObj";
    const string mHpObj = "HPObj";
    const string mMpObj = "MPObj";
    const string mPhyDefObj = "PhyDefObj";
    const string mMagDefObj = "MagDefObj";
    const string mLevelObj = "LevelObj";

    const string mPrevValue = "PrevValue";
    const string mCurValue = "CurValue";
    public SoulRankPanel()
    { }


    public override void Init()
    {
        base.Init();
        // Each star row has four toggles named 0 to 3, which is why the rank loops in SetRankValue
        // stop at 4.
        for (int i = 0; i < 4; i++)
        {
            AddSubObject<UIToggle>(string.Format("{0}/{1}", mRankStarCur, i));
        }

        for (int i = 0; i < 4; i++)
        {
            AddSubObject<UIToggle>(string.Format("{0}/{1}", mRankStarPrev, i));
        }

        // The attack row's name label is registered separately because SetRankValue sets its text
        // from the player's career.
        AddSubObject<UILabel>(string.Format("{0}/{1}", mAttackObj, mAttackName));

        AddSubObject<UILabel>(string.Format("{0}/{1}", mAttackObj, mPrevValue));
        AddSubObject<UILabel>(string.Format("{0}/{1}", mAttackObj, mCurValue));
        AddSubObject<UILabel>(string.Format("{0}/{1}", mHpObj, mPrevValue));
        AddSubObject<UILabel>(string.Format("{0}/{1}", mHpObj, mCurValue));
        AddSubObject<UILabel>(string.Format("{0}/{1}", mMpObj, mPrevValue));
        AddSubObject<UILabel>(string.Format("{0}/{1}", mMpObj, mCurValue));
        AddSubObject<UILabel>(string.Format("{0}/{1}", mPhyDefObj, mPrevValue));
        AddSubObject<UILabel>(string.Format("{0}/{1}", mPhyDefObj, mCurValue));
        AddSubObject<UILabel>(string.Format("{0}/{1}", mMagDefObj, mPrevValue));
        AddSubObject<UILabel>(string.Format("{0}/{1}", mMagDefObj, mCurValue));
        AddSubObject<UILabel>(string.Format("{0}/{1}", mLevelObj, mPrevValue));
        AddSubObject<UILabel>(string.Format("{0}/{1}", mLevelObj, mCurValue));

        // The back button restores the SoulPanel camera before closing, undoing what SetRankValue
        // did.
        GameObject backBtn = AddSubObject<UIButton>(mBackBtn).gameObject;
        UIEventListener.Get(backBtn).onClick += OnClickBackBtn;
    }

    public void SetRankValue(int soulId, int oldRank, int newRank, int[] oldAttr, int[] newAttr)
    {
        // Stars below the rank are switched on and the rest off, so every star gets an explicit
        // value whatever it held before; for example, oldRank 2 lights stars 0 and 1 and clears 2
        // and 3.
        for (int i = 0; i < oldRank;i ++ )
        {
            FindSubObject<UIToggle>(string.Format("{0}/{1}", mRankStarPrev, i)).value = true;
        }

        for (int i = oldRank; i < 4; i++)
        {
            FindSubObject<UIToggle>(string.Format("{0}/{1}", mRankStarPrev, i)).value = false;
        }

        for (int i = 0; i < newRank; i++)
        {
            FindSubObject<UIToggle>(string.Format("{0}/{1}", mRankStarCur, i)).value = true;
        }

        for (int i = newRank; i < 4; i++)
        {
            FindSubObject<UIToggle>(string.Format("{0}/{1}", mRankStarCur, i)).value = false;
        }

        SoulBase soul = Config.GetSoulBase(soulId);

        // Rank config entries are looked up with rank + 1, so rank 0 reads entry 1 and rank 3
        // reads entry 4.
        SoulRank oldSoulRank = Config.GetSoulRank(oldRank + 1);
        SoulRank newSoulRank = Config.GetSoulRank(newRank + 1);

        // Physical careers get dictionary entry 9207 as the attack label and others get 9208, each
        // followed by a colon.
        if(AttrUtility.IsPhysicalProfession(PersonControl.Instance.careerId))
            FindSubObject<UILabel>(string.Format("{0}/{1}", mAttackObj, mAttackName)).text = Config.GetDictionary(9207)._CN + ":";
        else
            FindSubObject<UILabel>(string.Format("{0}/{1}", mAttackObj, mAttackName)).text = Config.GetDictionary(9208)._CN + ":";

        // Both attribute arrays are read at indices 0 to 4, in the order attack, HP, MP, physical
        // defence and magic defence, so each needs at least five entries.
        FindSubObject<UILabel>(string.Format("{0}/{1}", mAttackObj, mPrevValue)).text = oldAttr[0].ToString();
        FindSubObject<UILabel>(string.Format("{0}/{1}", mHpObj, mPrevValue)).text = oldAttr[1].ToString();
        FindSubObject<UILabel>(string.Format("{0}/{1}", mMpObj, mPrevValue)).text = oldAttr[2].ToString();
        FindSubObject<UILabel>(string.Format("{0}/{1}", mPhyDefObj, mPrevValue)).text = oldAttr[3].ToString();
        FindSubObject<UILabel>(string.Format("{0}/{1}", mMagDefObj, mPrevValue)).text = oldAttr[4].ToString();
        // The level row shows the level cap from each rank's config rather than a value from the
        // attribute arrays.
        FindSubObject<UILabel>(string.Format("{0}/{1}", mLevelObj, mPrevValue)).text = oldSoulRank.GetMaxLevel().ToString();

        FindSubObject<UILabel>(string.Format("{0}/{1}", mAttackObj, mCurValue)).text = newAttr[0].ToString();
        FindSubObject<UILabel>(string.Format("{0}/{1}", mHpObj, mCurValue)).text = newAttr[1].ToString();
        FindSubObject<UILabel>(string.Format("{0}/{1}", mMpObj, mCurValue)).text = newAttr[2].ToString();
        FindSubObject<UILabel>(string.Format("{0}/{1}", mPhyDefObj, mCurValue)).text = newAttr[3].ToString();
        FindSubObject<UILabel>(string.Format("{0}/{1}", mMagDefObj, mCurValue)).text = newAttr[4].ToString();

        // A max level of -1 on the new rank shows dictionary text 523016 instead of a number; the
        // previous level label has no such check.
        if (newSoulRank.GetMaxLevel() == -1)
            FindSubObject<UILabel>(string.Format("{0}/{1}", mLevelObj, mCurValue)).text = Config.GetDictionary(523016)._CN;
        else
            FindSubObject<UILabel>(string.Format("{0}/{1}", mLevelObj, mCurValue)).text = newSoulRank.GetMaxLevel().ToString();

        // The SoulPanel model camera is switched off while this panel is open; if SoulPanel is not
        // loaded, this step is skipped.
        SoulPanel panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
        if (null != panel)
        {
            panel.SetModelCamera(false);
        }
    }

    /// <summary>
    /// Re-enables the SoulPanel model camera first, then unloads this panel by its Panels name.
    /// </summary>
    public void OnClickBackBtn(GameObject btn)
    {
        SoulPanel panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
        if (null != panel)
        {
            panel.SetModelCamera(true);
        }

        this.UnLoad(Panels.SoulRankPanel);
    }
}
