/*
 * Fills one side of a manor contest display, the left or the right gang of a Msg_ManorInfo, with
 * head icon, gang name, leader, support total and a bonus text. Awake runs Init, which registers
 * the child widgets and loads the manor_contend_sup constant table. InitSpriteCell then writes to
 * those widgets and uses the table twice: GetBuff derives the bonus percentage from it, and its
 * constant1 entries label that bonus.
 */
using System;
using UnityEngine;

/// <summary>
/// 帮派庄园竞标帮派单元
/// </summary>
public class GangManorSpriteCell : PanelBase
{
    private const string mHeadIconPath = "1_IconBg/HeadIcon";
    private const string mGangNamePath = "2_GangName/Label";
    private const string mGangLeaderNamePath = "3_Name/Label";
    private const string mGangInfoPath = "5_GangNum/Label";
    private const string mGangNumPath = "7_GangMoney/Label";


    /// <summary>
    /// Loaded in Init; when it is null, GetBuff returns 0 and the info label falls back to the
    /// no-bonus text.
    /// </summary>
    private Constant tbl;

    #region MONO
    private void Awake()
    {
        Init();
    }
    #endregion

    #region PanelBase
    public override void Init()
    {
        // Only UnityException is caught and logged here; any other exception leaves Init.
        try
        {
            //帮派信息
            base.Init();
            this.AddSubObject<UISprite>(mHeadIconPath);
            this.AddSubObject<UILabel>(mGangNamePath);
            this.AddSubObject<UILabel>(mGangLeaderNamePath);
            this.AddSubObject<UILabel>(mGangInfoPath);
            this.AddSubObject<UILabel>(mGangNumPath);

            tbl = Config.GetConstant("manor_contend_sup");
          
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.SVR_CLIENT);
        }
    }

    /// <summary>
    /// 刷新帮派信息
    /// </summary>
    public void InitSpriteCell(selnero.message.Msg_ManorInfo info, bool bLeft)
    {
        try
        {
            int supNum = 0; 
            // bLeft picks which half of the message is read; the panel calls this once per cell,
            // with true for the left cell and false for the right.
            if (bLeft)
            {
                this.FindSubObject<UISprite>(mHeadIconPath).spriteName = GameDefines.ProfessionHeadIcon[info.LeftCareer, info.LeftSex];
                this.FindSubObject<UILabel>(mGangNamePath).text = info.LeftName;
                this.FindSubObject<UILabel>(mGangLeaderNamePath).text = Config.GetDictionary(522745)._CN +info.LeftLeader;
                this.FindSubObject<UILabel>(mGangNumPath).text = Config.GetDictionary(522752)._CN + info.Leftsup + "";
                supNum = info.Leftsup;
            }
            else
            {
                this.FindSubObject<UISprite>(mHeadIconPath).spriteName = GameDefines.ProfessionHeadIcon[info.RightCareer, info.RightSex];
                this.FindSubObject<UILabel>(mGangNamePath).text = info.RightName;
                this.FindSubObject<UILabel>(mGangLeaderNamePath).text = Config.GetDictionary(522745)._CN + info.RightLeader;
                this.FindSubObject<UILabel>(mGangNumPath).text = Config.GetDictionary(522752)._CN + info.Rightsup + "";
                supNum = info.Rightsup;
            }

            float buff = GetBuff(supNum);
            // The bonus is capped here rather than in GetBuff, so a computed 12.5 is shown as 10.
            if (buff > 10.0f)
            {
                buff = 10.0f;
            }
            // With buff 1.5 and constant1 "A|B", the loop builds "A：+1.5%\nB：+1.5%", one line per
            // entry and no trailing newline.
            if (buff > 0.0f && tbl != null)
            {
                //给***帮派增加10%的战斗属性。

                string[] strs = tbl.constant1.Split('|');

                string addStr = string.Empty;
                for (int i = 0; i < strs.Length; ++i)
                {
                    strs[i] = strs[i] + "：+" + buff + "%";
                    if (i != strs.Length - 1)
                    {
                        strs[i] = strs[i] + "\n";
                    }
                    addStr += strs[i];
                }
                this.FindSubObject<UILabel>(mGangInfoPath).text = addStr;
            }
            else
            {
                this.FindSubObject<UILabel>(mGangInfoPath).text = Config.GetDictionary(522753)._CN;
            }
            
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.SVR_CLIENT);
        }
    }

    /// <summary>
    /// Zero or negative support returns 0 before the table is read. Otherwise, with supNum 2000,
    /// constant7[0] 1000 and constant7[1] 5, the result is 5 * (2000 / 1000 + 1) * 0.1 = 1.5.
    /// </summary>
    private float GetBuff(int supNum)
    {
        if (supNum <= 0)
        {
            return 0.0f;
        }
        if (tbl != null)
        {
            return tbl.constant7[1] * (supNum / tbl.constant7[0] + 1) * 0.1f;
        }
        return 0;
    }
    #endregion
}
