/*
 * Expands text templates for display. StrTransfer first turns literal "\n" pairs into newlines,
 * then StrTransferExtract scans the text once. #…# tags are replaced by a colour code from
 * Config.GetColorConfig, and $…$ tags by data about the current player from PersonControl, chosen
 * through Config.GetStrTransfer. A tag with no table row is copied as text. Career- and
 * sex-dependent words come from a row's para fields via GetStrPara or _GetStrPara, keyed by career
 * times ten plus sex.
 */
using System;
using System.Text;
using UnityEngine;
using SHJXCORE;


public class StrTransferManager : Singleton<StrTransferManager>
{
    public enum Enum_StrTransfer
    {
        /// <summary>
        /// Name through Mate are numbered 1 to 5, the same numbers the strType switch in
        /// StrTransferExtract handles.
        /// </summary>
        Invaild = 0,
        Name,           //角色名称
        Lv, //角色等级
        Career,         //角色职业，1-4战士，2-术士，3-猎人，4-青云
        Gang,           //公会
        Mate,//配偶
        Count,
    }

    public StrTransferManager()
	{
	}

    /// <summary>
    /// 转换字符，转义换行符
    /// </summary>
    /// <param name="mText">Text</param>
    public string StrTransfer(string mText)
    {
        string sTmpText = ChangeLineExtract(mText);
        sTmpText = StrTransferExtract(sTmpText);

        return sTmpText;
    }

    string ChangeLineExtract(string mText)
    {
        // Replaces the two-character sequence backslash followed by n with a real newline.
        return mText.Replace("\\n", "\n");
    }

    /// <summary>
    /// 转换字符，转义为主角数据
    /// </summary>
    /// <param name="mText">Text</param>
    string StrTransferExtract(string mText)
    {
        // sb1Buffer collects the output, and sb2Buffer holds the candidate tag, including both
        // delimiters.
        StringBuilder sb1Buffer = new StringBuilder();
        StringBuilder sb2Buffer = new StringBuilder();
        try
        {
            int i = 0;
            // Each pass handles a run of # tags, then a run of $ tags, then copies one plain
            // character.
            while (i < mText.Length)
            {
                //配色的处理
                while (i < mText.Length && mText[i] == '#')
                {
                    sb2Buffer.Length = 0;
                    sb2Buffer.Append(mText[i]);//先添加这个标签符合 #
                    bool bTransFound = false;
                    // The tag ends at the next '#', and the whole "#…#" string is the lookup key.
                    // On a hit, the colour code is appended and i skips past the closing '#'. On a
                    // miss, only the opening '#' is copied, so the closing '#' can start the next
                    // tag.
                    for (int j = i + 1; j < mText.Length; j++)
                    {
                        sb2Buffer.Append(mText[j]);
                        if (mText[j] == '#')
                        {
                            //找到相同的标签
                            ColorConfig tbl = Config.GetColorConfig(sb2Buffer.ToString());
                            if (null != tbl)
                            {
                                sb1Buffer.Append(tbl.colorEncode);
                                i = j + 1;
                                bTransFound = true;
                            }
                            break;
                        }
                    }

                    //如果没有找到转换符
                    if (!bTransFound)
                    {
                        sb1Buffer.Append(mText[i]);
                        ++i;
                    }
                }

                //字符串转换
                while (i < mText.Length && mText[i] == '$')
                {
                    sb2Buffer.Length = 0;
                    sb2Buffer.Append(mText[i]);//先添加这个标签符合 $
                    bool bTransFound = false;
                    for (int j = i + 1; j < mText.Length; j++)
                    {
                        sb2Buffer.Append(mText[j]);
                        if (mText[j] == '$')
                        {
                            string sName = sb2Buffer.ToString();
                            // Strips the delimiters, so "$lv$" becomes "lv".
                            sName = sName.Replace("$", string.Empty);

                            int nOffset = 0;
                            bool isDigit = Int32.TryParse(sName, out nOffset);
                            string number = null;
                            // A numeric tag is shifted by four: "$3$" becomes key "7", and its
                            // text is later chosen by career and sex.
                            if (isDigit)
                            {
                                int count = nOffset + 4;
                                number = count.ToString();
                            }
                            if (number != null)
                            {
                                sName = number;
                            }
                            // Keywords map to keys anywhere in the name: name to 0, lv to 1, gang
                            // to 2, mate to 3, hi to 4. So "$lv$" looks up key "1".
                            sName = sName.Replace("name", "0");
                            sName = sName.Replace("lv", "1");
                            sName = sName.Replace("gang", "2");
                            sName = sName.Replace("mate", "3");
                            sName = sName.Replace("hi", "4");
                            StrTransfer tbl = Config.GetStrTransfer(sName);

                            if (null != tbl)
                            {
                                // Numeric tags always take the career-and-sex text from
                                // _GetStrPara; named tags switch on the row's strType.
                                if (number != null)
                                {
                                    string str = _GetStrPara(tbl, PersonControl.Instance.careerId, PersonControl.Instance.sexId);
                                    sb1Buffer.Append(str);
                                }
                                else
                                {
                                    switch(tbl.strType)
                                    {

                                        // A strType outside 1 to 5 appends nothing, but the tag is
                                        // still consumed.
                                        default :
                                            break;
                                        case 1://角色名称
                                            {
                                                sb1Buffer.Append(PersonControl.Instance.charName);
                                                break;
                                            }
                                        case 2://角色等级
                                            {
                                                sb1Buffer.Append(PersonControl.Instance.level);
                                                break;
                                            }
                                        case 3://角色职业，1-4战士，2-术士，3-猎人，4-死灵
                                            {
                                                sb1Buffer.Append(GetStrPara(tbl, PersonControl.Instance.careerId, PersonControl.Instance.sexId));

                                                break;
                                            }
                                        case 4://公会名称
                                            {
                                                sb1Buffer.Append(PersonControl.Instance.gangName);
                                                break;
                                            }
                                        case 5://配偶
                                            {
                                                sb1Buffer.Append(PersonControl.Instance.mateName);
                                                break;
                                            }
                                    }

                                }

                                //新的点
                                i = j + 1;
                                bTransFound = true;
                            
                            }
                            // The scan stops at the first closing '$' whether or not a row was
                            // found; a miss falls through to copying the single '$'.
                            break;
                        }
                    }

                    //如果没有找到转换符
                    if (!bTransFound)
                    {
                        sb1Buffer.Append(mText[i]);
                        ++i;
                    }
                }
                // The inner loops have already handled any # or $ at this position, so only an
                // ordinary character is copied here.
                if (i < mText.Length && mText[i] != '$' && mText[i] != '#')
                {
                    if (i < mText.Length)
                    {
                        sb1Buffer.Append(mText[i]);
                    }
                    ++i;
                }
            }
            return sb1Buffer.ToString();
        }
        catch (Exception ex) 
        {
            // On any exception, the method returns the text it was given, which already has its
            // newlines converted.
            return mText;
        }
        finally
        {
            sb2Buffer = null;
            sb1Buffer = null;
        }
    }


	string GetStrPara(StrTransfer str_tbl, int careerId, int sexId)
	{
		if (null != str_tbl )
		{
			// careerId 2 and sexId 1 give 21, which selects para4. Codes not listed, such as
			// career 5 or sex 2, return an empty string.
			int careerCode = (careerId * 10) + sexId;
			
			switch (careerCode)
			{
			case 10:	//战士男
			{
				return str_tbl.para1;
			}	
			case 11:	//战士女
			{
				return str_tbl.para2;
			}	
			case 20:	//法师男
			{
				return str_tbl.para3;
			}
			case 21:	//法师女
			{
				return str_tbl.para4;
			}
			case 30:	//猎人男
			{
				return str_tbl.para5;
			}
			case 31:	//猎人女
			{
				return str_tbl.para6;
			}
			case 40:	//魔石男
			{
				return str_tbl.para7;
			}
			case 41:	//魔石女
			{
				return str_tbl.para8;
			}
			default:	break;
			}
		}
		return string.Empty;
	}

	string _GetStrPara(StrTransfer str_tbl, int careerId, int sexId)
	{
		if (null != str_tbl )
		{
			// Uses the same code as GetStrPara, but careers 3 and 4 reuse para1 to para4: 30 gives
			// para1 and 41 gives para4.
			int careerCode = (careerId * 10) + sexId;
			
			switch (careerCode)
			{
			case 10:	//战士男
			{
				return str_tbl.para1;
			}	
			case 11:	//战士女
			{
				return str_tbl.para2;
			}	
			case 20:	//法师男
			{
				return str_tbl.para3;
			}
			case 21:	//法师女
			{
				return str_tbl.para4;
			}
			case 30:	//猎人男
			{
				return str_tbl.para1;
			}
			case 31:	//猎人女
			{
				return str_tbl.para2;
			}
			case 40:	//魔石男
			{
				return str_tbl.para3;
			}
			case 41:	//魔石女
			{
				return str_tbl.para4;
			}
			default:	break;
			}
		}
		return string.Empty;
	}
}
