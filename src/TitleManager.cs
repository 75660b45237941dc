/*
 * Keeps the client's list of owned titles and turns title table rows into display text, label
 * styles and server requests. AddTitle, RemoveTitle and RemoveAll change titleList and keep
 * PersonControl.Instance.achievementPoint in step by adding or subtracting each row's point value.
 * The equipped title id is stored on PersonControl, not here. EquipTitle and TakeOffTitle only
 * send a request, while EquipTitleHandle applies an equip result locally, shows a tip and
 * refreshes the title panel when it is open. The text helpers read Config tables and pick
 * per-career, per-sex columns, and TitleItemCompareFunc supplies the ordering used by the title
 * grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

public class TitleManager : SHJXCORE.Singleton<TitleManager>
{
    /// <summary>
    /// Owned titles, each built from a server message in AddTitle; GetTitleData searches it
    /// linearly by id.
    /// </summary>
    private List<TitleData> titleList = new List<TitleData>();
    /// <summary>
    /// Attribute keys seeded with zero at the start of the passive totals in
    /// SetAllOwnedTitleAttrText, so these keys exist even when no owned title grants them.
    /// </summary>
    public int[] titleAttrIndexArray = { 9, 10, 11, 12, 13, 14 };

	public bool bHasNewTitle
	{
		get;
		set;
	}

	/// <summary>
	/// Exposes the live list; assigning a new list through the setter leaves achievementPoint
	/// untouched, unlike AddTitle and RemoveTitle.
	/// </summary>
	public List<TitleData> TitleList
	{
		get { return titleList; }
		set { titleList = value; }
	}

    /// <summary>
    /// Runs the base release first, then empties the list and zeroes the achievement points.
    /// </summary>
    public override void Release()
    {
        base.Release();
        RemoveAll();
    }

    /// <summary>
    /// Returns false without changes when an entry whose id equals title.TblId already exists, so a
    /// repeated message neither duplicates the title nor adds its points twice.
    /// </summary>
    public bool AddTitle(Msg_TitleData title)
    {
        if (null != GetTitleData(title.TblId))
        {
            return false; 
        }
        TitleData td = new TitleData();
        td.Init(title);
        titleList.Add(td);

        // update achieve point
        PersonControl.Instance.achievementPoint += td.tbl.point;

        return true;
    }

    /// <summary>
    /// Points are subtracted only when List.Remove actually finds the entry, so a second call for
    /// the same title changes nothing and returns false.
    /// </summary>
    public bool RemoveTitle(TitleData title)
    {
        if (titleList.Remove(title))
        {
            // update achieve point
            PersonControl.Instance.achievementPoint -= title.tbl.point;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Resets the points to zero instead of subtracting each row; the null check lets this run from
    /// Release when PersonControl.Instance is null.
    /// </summary>
    public void RemoveAll()
    {
        if (null != PersonControl.Instance)
        {
            PersonControl.Instance.achievementPoint = 0;
        }
        titleList.Clear();
    }

    /// <summary>
    /// Linear scan comparing each entry's id; returns the first match or null when nothing matches.
    /// </summary>
    public TitleData GetTitleData(int id)
    {
        for (int i = 0; i < titleList.Count; i++)
        {
            if (titleList[i].id == id)
                return titleList[i];
        }

        return null;
    }

    /// <summary>
    /// Looks up the table row for the equipped id; callers check the result for null before reading
    /// it.
    /// </summary>
    public TitleDefine GetShowTitleTbl()
    {
        return Config.GetTitleDefine(GetEquipedTitleID());
    }

	/// <summary>
	/// The equipped id is read from PersonControl each time, so this manager keeps no copy of it.
	/// </summary>
	public int GetEquipedTitleID()
	{
		return PersonControl.Instance.titleID;
	}
	public void SetEquipedTitleID(int id)
	{
		PersonControl.Instance.titleID = id;
		PersonControl.Instance.RefreshTitle();
	}

	/// <summary>
	/// Applies an equip result: stores the id, shows a floating tip whose text comes from
	/// dictionary entry 302307 when titleID is 0 and 302308 otherwise, then refreshes the title
	/// panel.
	/// </summary>
	public void EquipTitleHandle(int titleID)
	{
		PersonControl.Instance.RefreshTitle();
		this.SetEquipedTitleID(titleID);
		
		int mark = (titleID == 0 ? 302307 : 302308);
		TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(mark)._CN, Color.green, 0.0f);
		
		// The panel is refreshed only when the social panel exists and is showing its title tab;
		// otherwise panel stays null and nothing is redrawn.
		TitlePanel panel = null;
		SocialPanel socailPanel = (SocialPanel)UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel);
		if (socailPanel != null && SocialPanel.socailType == SocialPanel.PanelType.TitlePanel)
		{
			panel = socailPanel.GetTitlePanel();
		}
		
		if (panel != null)
		{
			panel.UpdateOverallInfo();
			panel.UpdateCategoryInfo();
		}
	}

	/// <summary>
	/// Only sends the request; nothing in this class waits for or handles the reply.
	/// </summary>
	public void RequestTitleList()
	{
		CGAskTitleList Msg = new CGAskTitleList();
        NetManager.Instance.SendToGameServer(Msg);
	}

	/// <summary>
	/// Sends the request only; no local state changes here, as EquipTitleHandle is what stores the
	/// new id.
	/// </summary>
	public void EquipTitle(int id)
	{
		CGEquipTitle Msg = new CGEquipTitle();
		Msg.TitleId = id;
        NetManager.Instance.SendToGameServer(Msg);
	}

	// take off current title
	public void TakeOffTitle()
	{
		// Id 0 in the equip message means no title, matching the titleID == 0 branch of
		// EquipTitleHandle.
		CGEquipTitle Msg = new CGEquipTitle();
		Msg.TitleId = 0;
        NetManager.Instance.SendToGameServer(Msg);
	}

	/// <summary>
	/// Builds one attribute line for a title row: index 1 or 2 selects the first or second positive
	/// or passive pair, where element 0 is the attribute id and element 1 its value.
	/// </summary>
	public string GetTitleAttrText(int titleID, bool positive, int index)
	{
        string attrTxt = string.Empty;
        try
        {
            TitleDefine tbl = Config.GetTitleDefine(titleID);
            if (tbl != null)
            {
                if (positive)
                {
                    // An attribute id of 0 marks an empty slot; when both slots are empty, or
                    // index is neither 1 nor 2, the result stays empty.
                    if (tbl.positiveAttr1[0] != 0 || tbl.positiveAttr2[0] != 0)
                    {
                        switch (index)
                        {
                            case 1:
                                if (tbl.positiveAttr1[0] != 0)
                                {
                                    // The name comes from dictionary entry 9200 plus the attribute
                                    // id, so attribute id 5 reads entry 9205, followed by "+" and
                                    // the value.
                                    int code = 9200 + tbl.positiveAttr1[0];
                                    attrTxt = Config.GetDictionary(code)._CN + "+" + tbl.positiveAttr1[1];
                                }
                                break;
                            case 2:
                                if (tbl.positiveAttr2[0] != 0)
                                {
                                    int code = 9200 + tbl.positiveAttr2[0];
                                    attrTxt = Config.GetDictionary(code)._CN + "+" + tbl.positiveAttr2[1];
                                }
                                break;
                        }
                    }
                }
                else
                {
                    if (tbl.passiveAttr1[0] != 0 || tbl.passiveAttr2[0] != 0)
                    {
                        switch (index)
                        {
                            case 1:
                                if (tbl.passiveAttr1[0] != 0)
                                {
                                    int code = 9200 + tbl.passiveAttr1[0];
                                    attrTxt += Config.GetDictionary(code)._CN + "+" + tbl.passiveAttr1[1];
                                }
                                break;
                            case 2:
                                if (tbl.passiveAttr2[0] != 0)
                                {
                                    int code = 9200 + tbl.passiveAttr2[0];
                                    attrTxt += Config.GetDictionary(code)._CN + "+" + tbl.passiveAttr2[1];
                                }
                                break;
                        }
                    }
                }
                
            }
            else
            {
                attrTxt = string.Empty;
            }
        }
        catch (UnityException e)
        {
            // Only UnityException reaches this handler; other exception types propagate to the
            // caller, and after a caught one the text built so far is returned.
            Logger.Log(e.StackTrace.ToString(), LogType.Error);
        }
        return attrTxt;
    }

    /// <summary>
    /// Fills label with one attribute line: the positive branch reads the equipped title's row,
    /// while the passive branch sums passive attributes over every owned title except the equipped
    /// one.
    /// </summary>
    public void SetAllOwnedTitleAttrText(bool positiveAttr, int attrIndex, UILabel label)
    {
        try
        {
            string attrTxt = string.Empty;
            if (positiveAttr)
            {
                TitleDefine tbl = GetShowTitleTbl();
                if (tbl != null)
                {
                    switch (attrIndex)
                    {
                        case 1:
                            // Here the id must be positive rather than just nonzero, and an
                            // attrIndex other than 1 or 2 leaves the label empty.
                            if (tbl.positiveAttr1[0] > 0)
                            {
                                int code = 9200 + tbl.positiveAttr1[0];
                                attrTxt = Config.GetDictionary(code)._CN + "+" + tbl.positiveAttr1[1];
                            }
                            break;
                        case 2:
                            if (tbl.positiveAttr2[0] > 0)
                            {
                                int code = 9200 + tbl.positiveAttr2[0];
                                attrTxt = Config.GetDictionary(code)._CN + "+" + tbl.positiveAttr2[1];
                            }
                            break;
                    }

                    label.text = attrTxt;
                }
                else
                    label.text = attrTxt;
            }
            else
            {
                // Totals per attribute id, seeded from titleAttrIndexArray so those ids exist with
                // 0 before any title is counted.
                Dictionary<int, int> passiveAttrDic = new Dictionary<int, int>();
                for (int i = 0; i < titleAttrIndexArray.Length; i++)
                {
                    passiveAttrDic.Add(titleAttrIndexArray[i], 0);
                }

                int curTitleID = GetEquipedTitleID();
                for (int i = 0; i < titleList.Count; i++)
                {
                    // The equipped title is skipped, so its passive bonus never enters these
                    // totals.
                    if (curTitleID == titleList[i].id)
                        continue;

                    // An attribute id of 69 adds the first passive value to both keys 11 and 12,
                    // and 70 adds it to both 13 and 14; only the first passive pair is read in
                    // these two cases.
                    if (titleList[i].tbl.passiveAttr1[0] == 69)
                    {
                        int key1 = 11;
                        int key2 = 12;
                        if (!passiveAttrDic.ContainsKey(key1))
                            passiveAttrDic.Add(key1, 0);
                        passiveAttrDic[key1] += titleList[i].tbl.passiveAttr1[1];
                        if (!passiveAttrDic.ContainsKey(key2))
                            passiveAttrDic.Add(key2, 0);
                        passiveAttrDic[key2] += titleList[i].tbl.passiveAttr1[1];
                    }
                    else if (titleList[i].tbl.passiveAttr1[0] == 70)
                    {
                        int key1 = 13;
                        int key2 = 14;
                        if (!passiveAttrDic.ContainsKey(key1))
                            passiveAttrDic.Add(key1, 0);
                        passiveAttrDic[key1] += titleList[i].tbl.passiveAttr1[1];
                        if (!passiveAttrDic.ContainsKey(key2))
                            passiveAttrDic.Add(key2, 0);
                        passiveAttrDic[key2] += titleList[i].tbl.passiveAttr1[1];
                    }
                    else
                    {
                        // Other titles add both passive pairs; an empty second slot adds its value
                        // under key 0, which the output loop skips.
                        if (!passiveAttrDic.ContainsKey(titleList[i].tbl.passiveAttr1[0]))
                            passiveAttrDic.Add(titleList[i].tbl.passiveAttr1[0], 0);
                        passiveAttrDic[titleList[i].tbl.passiveAttr1[0]] += titleList[i].tbl.passiveAttr1[1];
                        
                        if (!passiveAttrDic.ContainsKey(titleList[i].tbl.passiveAttr2[0]))
                            passiveAttrDic.Add(titleList[i].tbl.passiveAttr2[0], 0);
                        passiveAttrDic[titleList[i].tbl.passiveAttr2[0]] += titleList[i].tbl.passiveAttr2[1];
                    }
                }

                // Reached only when titleAttrIndexArray is empty and no owned title other than the
                // equipped one exists, since each seeded id and each counted title adds a key.
                if (passiveAttrDic.Count == 0)
                {
                    label.text = attrTxt;
                    return;
                }

                // attrIndex is compared with 9200 plus the key, so callers pass the dictionary
                // code; for example 9211 selects the total for key 11. Keys of 0 or below are
                // skipped.
                bool isAllNull = false;
                foreach (var item in passiveAttrDic)
                {
                    if (item.Key <= 0)
                        continue;
                    int code = 9200 + item.Key;

                    if (attrIndex == code)
                    {
                        attrTxt += Config.GetDictionary(code)._CN + "+" + item.Value;
                        // A matched total of 0 turns the label grey and any other total green;
                        // with no match the label is emptied and still turned green.
                        isAllNull = (item.Value == 0);
                        break;
                    }
                }

                label.text = attrTxt;
                if (isAllNull)
                    label.color = Color.grey;
                else
                    label.color = Color.green;
            }
        }
        catch (UnityException e)
        {
            Logger.Log(e.StackTrace.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Builds the duration text for a title, treating timeLimit as hours; a limit of -1 takes the
    /// fixed dictionary text 302319 instead.
    /// </summary>
    public string GetTitleTimeLimitText(int titleID, bool owned)
    {
        string text = string.Empty;
        TitleDefine mTitleTbl = Config.GetTitleDefine(titleID);
        if (mTitleTbl != null)
        {
            if (mTitleTbl.timeLimit != -1)
            {
                if (owned)
                {
                    // Owned titles look up their TitleData for its stored time; a title missing
                    // from the list counts as no time elapsed.
                    TitleData mTitleData = null;
                    for (int index = 0; index < TitleList.Count; index++)
                    {
                        if (TitleList[index].id == mTitleTbl.id)
                        {
                            mTitleData = TitleList[index];
                            break;
                        }
                    }

                    // Holds milliseconds: the current UTC time since 1970-1-1 minus the stored
                    // time, which is treated as milliseconds; the next line divides by 3,600,000
                    // for whole elapsed hours.
                    long passedHours = mTitleData == null ? 0 : (long)(DateTime.UtcNow.Subtract(DateTime.Parse("1970-1-1")).TotalMilliseconds - mTitleData.time);
                    int remainingHours = mTitleTbl.timeLimit - (int)(passedHours / (60 * 60 * 1000));
                    // Example: timeLimit 72 with 30 hours elapsed leaves 42, giving 1 followed by
                    // dictionary text 3034, then 18 followed by text 3028; the hour part is
                    // dropped when the remainder is 0.
                    text = remainingHours / 24 + Config.GetDictionary(3034)._CN + (remainingHours % 24 == 0 ? string.Empty : remainingHours % 24 + Config.GetDictionary(3028)._CN);

                }
                else
                {
                    int hours = mTitleTbl.timeLimit;
                    // Unowned titles show the full limit, so 48 hours gives 2 and text 3034 with
                    // no hour part.
                    text = hours / 24 + Config.GetDictionary(3034)._CN + (hours % 24 == 0 ? string.Empty : hours % 24 + Config.GetDictionary(3028)._CN);
                    
                }                
            }
            else
            {
                text = Config.GetDictionary(302319)._CN;
            }
        }
        return text;
    }

	// 设置称号显示风格
	public static void SetTitleNameStyle(SpritePlayer bc, int careerID, int titleID, bool owned, 
		UILabel label, UITexture texture = null)
	{
        // Resolves the per-career, per-sex column of the title row, then shows it either as a
        // picture in texture or as styled text in label; both targets are optional.
        int mCorlorType = 0;
        int mTitleColor = 0;
        string mTitleName = string.Empty;
        string mTitlePicName = string.Empty;
            
		// 获取称号
		
		TitleDefine mTitleTbl = Config.GetTitleDefine(titleID);

        // An unknown title id clears whichever targets were given and returns before any styling.
        if (mTitleTbl == null)
        {
            if (label != null)
            {
                label.text = string.Empty;
            }
            if (texture != null)
            {
                texture.mainTexture = null;
            }
            return;
        }

        // Combines career and sex into one key; for example career 2 with sexId 1 gives 21 and
        // selects column set 4, and keys 10 to 41 map in order to sets 1 to 8.
        int key = careerID * 10 + bc.sexId;
        switch (key)
        {
            case 10:
                mCorlorType = mTitleTbl.titleNameType1[0];
                mTitleColor = mTitleTbl.titleNameType1[1];
                mTitleName = mTitleTbl.titleName1;
                mTitlePicName = mTitleTbl.titlePicName1;
                break;
            case 11:
                mCorlorType = mTitleTbl.titleNameType2[0];
                mTitleColor = mTitleTbl.titleNameType2[1];
                mTitleName = mTitleTbl.titleName2;
                mTitlePicName = mTitleTbl.titlePicName2;
                break;
            case 20:
                mCorlorType = mTitleTbl.titleNameType3[0];
                mTitleColor = mTitleTbl.titleNameType3[1];
                mTitleName = mTitleTbl.titleName3;
                mTitlePicName = mTitleTbl.titlePicName3;
                break;
            case 21:
                mCorlorType = mTitleTbl.titleNameType4[0];
                mTitleColor = mTitleTbl.titleNameType4[1];
                mTitleName = mTitleTbl.titleName4;
                mTitlePicName = mTitleTbl.titlePicName4;
                break;
            case 30:
                mCorlorType = mTitleTbl.titleNameType5[0];
                mTitleColor = mTitleTbl.titleNameType5[1];
                mTitleName = mTitleTbl.titleName5;
                mTitlePicName = mTitleTbl.titlePicName5;
                break;
            case 31:
                mCorlorType = mTitleTbl.titleNameType6[0];
                mTitleColor = mTitleTbl.titleNameType6[1];
                mTitleName = mTitleTbl.titleName6;
                mTitlePicName = mTitleTbl.titlePicName6;
                break;
            case 40:
                mCorlorType = mTitleTbl.titleNameType7[0];
                mTitleColor = mTitleTbl.titleNameType7[1];
                mTitleName = mTitleTbl.titleName7;
                mTitlePicName = mTitleTbl.titlePicName7;
                break;
            case 41:
                mCorlorType = mTitleTbl.titleNameType8[0];
                mTitleColor = mTitleTbl.titleNameType8[1];
                mTitleName = mTitleTbl.titleName8;
                mTitlePicName = mTitleTbl.titlePicName8;
                break;
            // Any other combination falls back to column set 1.
            default:
                // 错误信息 , 错误职业，性别
                mCorlorType = mTitleTbl.titleNameType1[0];
                mTitleColor = mTitleTbl.titleNameType1[1];
                mTitleName = mTitleTbl.titleName1;
                mTitlePicName = mTitleTbl.titlePicName1;
                break;
        }

        if (null != texture)	// texture
		{
			// Colour type 2 loads the texture from Resources under Textures/TitleIcon and hides
			// the label; every other type clears the texture.
			if ( 2 == mCorlorType)
			{
                texture.mainTexture = Resources.Load<Texture2D>("Textures/TitleIcon/" + mTitlePicName);
                
				NGUITools.SetActive(label.gameObject,false);
			}
			else
			{
                texture.mainTexture = null;
			}
		}
		if (null != label)
		{
			// Text is shown for type 1, or for any type when no texture was passed, so a
			// label-only caller always gets the name.
			if (1 == mCorlorType || null == texture) // text
			{
                if (null != texture)
                {
                    texture.mainTexture = null;
                }

                // Tokens between $ signs are replaced with the gang or mate name for owned titles,
                // or with underscores otherwise.
                label.text = TryTransferGangName(bc, mTitleName, owned);

                // 无论何种类型， 必须激活以控制显示与隐藏
                NGUITools.SetActive(label.gameObject, true);

                // 结义称号特殊处理
                if (owned)
                {
                    // For owned titles, the ids in elements 4 and 5 of the jie_yi constant's
                    // constant7 array replace the text with bc.jieYiName, the second also adding
                    // dictionary text 500281 and bc.jieYiSubName.
                    Constant titleConstant = Config.GetConstant("jie_yi");
                    if (titleConstant != null)
                    {
                        if (titleConstant.constant7[4] == titleID)
                        {
                            label.text = bc.jieYiName;
                        }
                        else if (titleConstant.constant7[5] == titleID)
                        {
                            label.text = bc.jieYiName + Config.GetDictionary(500281)._CN + bc.jieYiSubName;
                        }
                    }
                }

			}
			else // 不展示
			{
				NGUITools.SetActive(label.gameObject,false);
			}
		}
		
		
		// Colour values 1 to 5 index GameDefines.TitleLabelArr at value minus one; other values
		// keep the label's existing colours. The effect is reset to None first so an outline from
		// a previous title does not remain.
		if (null != label && mTitleColor >= 1 && mTitleColor <= 5)
		{
			label.color = GameDefines.TitleLabelArr[mTitleColor-1].innerColor;
			label.effectStyle = UILabel.Effect.None;
			if (GameDefines.TitleLabelArr[mTitleColor-1].useOutLineColor)
			{
				label.effectStyle = UILabel.Effect.Outline;
				label.effectColor = GameDefines.TitleLabelArr[mTitleColor-1].outLineColor;
			}
			label.applyGradient = GameDefines.TitleLabelArr[mTitleColor-1].useGradient;
			if(GameDefines.TitleLabelArr[mTitleColor-1].useGradient)
			{
				label.gradientTop = GameDefines.TitleLabelArr[mTitleColor-1].graUpColor;
				label.gradientBottom = GameDefines.TitleLabelArr[mTitleColor-1].graDownColor;
			}
		}
	}

    // get a career's title 
    public static string GetTitleNameByCareer(int career, TitleDefine tbl)
    {
        // Picks the column from PersonControl.Instance's careerId and sexId with the same mapping
        // and set-1 fallback as SetTitleNameStyle; a null row returns an empty string.
        string titleName = string.Empty;
        if (tbl != null)
        {
            int key = PersonControl.Instance.careerId * 10 + PersonControl.Instance.sexId;
            switch (key)
            {
                case 10:
                    titleName = tbl.titleName1;
                    break;
                case 11:
                    titleName = tbl.titleName2;
                    break;
                case 20:
                    titleName = tbl.titleName3;
                    break;
                case 21:
                    titleName = tbl.titleName4;
                    break;
                case 30:
                    titleName = tbl.titleName5;
                    break;
                case 31:
                    titleName = tbl.titleName6;
                    break;
                case 40:
                    titleName = tbl.titleName7;
                    break;
                case 41:
                    titleName = tbl.titleName8;
                    break;
                default:
                    titleName = tbl.titleName1;
                    break;
            }
        }

        return titleName;
    }

	/// <summary>
	/// Copies mText, replacing each $...$ token that Config.GetStrTransfer recognises: type 4
	/// becomes bc.gangName and type 5 bc.mateName when owned, otherwise four underscores, and other
	/// types are dropped. Unknown or unclosed tokens are copied literally, and any exception
	/// returns mText unchanged.
	/// </summary>
	public static string TryTransferGangName(SpritePlayer bc, string mText, bool owned)
	{
        System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
        System.Text.StringBuilder substrBuilder = new System.Text.StringBuilder();

        try
        {
             for (int i = 0; i < mText.Length; i++)
             {
                 if (mText[i] == '$')
                 {
                     substrBuilder.Length = 0;

                     substrBuilder.Append(mText[i]);
                     // Collects the token up to and including the next $, so the lookup key keeps
                     // both delimiters.
                     for (int j = i + 1; j < mText.Length; j++)
                     {
                         substrBuilder.Append(mText[j]);
                         if (mText[j] == '$')
                         {
                             StrTransfer tmpST = Config.GetStrTransfer(substrBuilder.ToString());
                             if (tmpST != null)
                             {
                                 switch (tmpST.strType)
                                 {
                                     case 4:
                                         if (owned)
                                         {
                                             strBuilder.Append(bc.gangName);
                                         }
                                         else
                                         {
                                             strBuilder.Append("____");
                                         }
                                         break;
                                     case 5:
                                         if (owned)
                                         {
                                             strBuilder.Append(bc.mateName);
                                         }
                                         else
                                         {
                                             strBuilder.Append("____");
                                         }
                                         break;
                                     default:
                                         break;
                                 }

                                 // Jumps past the closing $; the character there is appended below
                                 // and the outer i++ moves on. Example: A$x$B, if $x$ is type 4
                                 // and owned, becomes A, the gang name, then B.
                                 i = j + 1;
                             }

                             break;
                         }
                     }
                 }

                 if (i < mText.Length)
                     strBuilder.Append(mText[i]);
             }
            
            return strBuilder.ToString();
        }
        catch (System.Exception)
        {
            return mText;
        }
        finally
        {
            substrBuilder = null;
            strBuilder = null;
        }
	}

    /// <summary>
    /// Appends dictionary text 500339 when sexID is 0 and 500340 otherwise to the mate's name.
    /// </summary>
    public static string GetMarriageTitle(int sexID, string mateNane)
    {
        return mateNane + ((sexID == 0) ? Config.GetDictionary(500339)._CN : Config.GetDictionary(500340)._CN);
    }
    
    public void SortTitleList()
    {
    }

    /// <summary>
    /// Orders owned titles first, then ascending titleSort, then ascending id; two unowned titles
    /// with sort 3 and ids 7 and 5 put id 5 first, and equal ids give 0.
    /// </summary>
    public int TitleItemCompareFunc(TitleItem x, TitleItem y)
    {
        // Owned In Top
        if (x.titleData != null && y.titleData == null)
            return -1;
        if (x.titleData == null && y.titleData != null)
            return 1;

        // Low Sort In Top
        if (x.titleTbl.titleSort > y.titleTbl.titleSort)
            return 1;
        if (x.titleTbl.titleSort < y.titleTbl.titleSort)
            return -1;

        // Low ID In Top
        if (x.titleTbl.id > y.titleTbl.id)
            return 1;
        if (x.titleTbl.id < y.titleTbl.id)
            return -1;

        return 0;
    }

	private struct TitleAttrInfo
	{
		private int attrType;
		private int value;
	}
}
