/*
 * Shows one bidding gang, from either the left or the right side, in the manor sign-up view. Awake
 * runs Init, which registers the head icon, six text labels and the empty marker under fixed child
 * paths and hides the marker. InitSingUpCell picks the Left or Right fields of a Msg_ManorInfo. A
 * positive id fills every label with a dictionary prefix plus the value and hides the marker; any
 * other id clears them through SetEmpty and shows it.
 */
using UnityEngine;
using selnero.message;

public class GangManorSignUpCell : PanelBase
{
    const string mHeadIconPath = "1_IconBg/HeadIcon";
    const string mGangNamePath = "2_GangName/Label";
    const string mGangLeaderNamePath = "3_Name/Label";
    const string mGangLevelPath = "4_GangLevel/Label";
    const string mGangNumPath = "5_GangNum/Label";
    const string mGangFightPath = "6_GangFight/Label";
    const string mGangMoneyPath = "7_GangMoney/Label";
    const string mEmptyPath = "8_Empty";

    void Awake()
    {
        Init();
    }

    public override void Init()
    {
        try
        {
            base.Init();

            AddSubObject<UISprite>(mHeadIconPath);
            AddSubObject<UILabel>(mGangNamePath);
            AddSubObject<UILabel>(mGangLeaderNamePath);
            AddSubObject<UILabel>(mGangLevelPath);
            AddSubObject<UILabel>(mGangNumPath);
            AddSubObject<UILabel>(mGangFightPath);
            AddSubObject<UILabel>(mGangMoneyPath);
            AddSubObject<Transform>(mEmptyPath);
            // The marker starts hidden, so no empty marker appears until InitSingUpCell has run.
            NGUITools.SetActive(FindSubObject<Transform>(mEmptyPath).gameObject, false);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.TYPE_ERROR);
        }
    }

    /// <summary>
    /// info must not be null, because its id fields are read before anything else; bLeft true reads
    /// the Left fields and false the Right fields.
    /// </summary>
    public void InitSingUpCell(Msg_ManorInfo info, bool bLeft)
    {
        try
        {
            if (bLeft)
            {
                if(info.Leftid > 0)
                {
                    // The head icon comes from a two-dimensional table indexed by career, then
                    // sex, so both values must lie within its bounds.
                    FindSubObject<UISprite>(mHeadIconPath).spriteName = GameDefines.ProfessionHeadIcon[info.LeftCareer, info.LeftSex];
                    FindSubObject<UILabel>(mGangNamePath).text = info.LeftName;
                    // Each label is its dictionary prefix followed by the value, so a LeftLv of 30
                    // yields the level prefix with 30 appended.
                    FindSubObject<UILabel>(mGangLeaderNamePath).text = Config.GetDictionary(522745)._CN + info.LeftLeader;
                    FindSubObject<UILabel>(mGangLevelPath).text = Config.GetDictionary(522746)._CN + info.LeftLv + string.Empty;
                    FindSubObject<UILabel>(mGangNumPath).text = Config.GetDictionary(522747)._CN + info.LeftNum;
                    FindSubObject<UILabel>(mGangFightPath).text = Config.GetDictionary(522748)._CN + info.LeftPower + string.Empty;
                    FindSubObject<UILabel>(mGangMoneyPath).text = Config.GetDictionary(522749)._CN + info.Leftbidnum + string.Empty;
                    NGUITools.SetActive(FindSubObject<Transform>(mEmptyPath).gameObject, false);
                }
                else
                {
                    SetEmpty();
                }
            }
            else
            {
                // The right branch mirrors the left one field for field, so a change to one branch
                // needs the same change in the other.
                if (info.Rightid > 0)
                {
                    FindSubObject<UISprite>(mHeadIconPath).spriteName = GameDefines.ProfessionHeadIcon[info.RightCareer, info.RightSex];
                    FindSubObject<UILabel>(mGangNamePath).text = info.RightName;
                    FindSubObject<UILabel>(mGangLeaderNamePath).text = Config.GetDictionary(522745)._CN + info.RightLeader;
                    FindSubObject<UILabel>(mGangLevelPath).text = Config.GetDictionary(522746)._CN + info.RightLv + string.Empty;
                    FindSubObject<UILabel>(mGangNumPath).text = Config.GetDictionary(522747)._CN + info.RightNum;
                    FindSubObject<UILabel>(mGangFightPath).text = Config.GetDictionary(522748)._CN + info.RightPower + string.Empty;
                    FindSubObject<UILabel>(mGangMoneyPath).text = Config.GetDictionary(522749)._CN + info.Rightbidnum + string.Empty;
                    NGUITools.SetActive(FindSubObject<Transform>(mEmptyPath).gameObject, false);
                }
                else
                {
                    SetEmpty();
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.TYPE_ERROR);
        }
    }

    /// <summary>
    /// Clears the head icon and all six labels so that nothing from a previously shown gang stays
    /// visible, then shows the empty marker.
    /// </summary>
    void SetEmpty()
    {
        FindSubObject<UISprite>(mHeadIconPath).spriteName = string.Empty;
        FindSubObject<UILabel>(mGangNamePath).text = string.Empty;
        FindSubObject<UILabel>(mGangLeaderNamePath).text = string.Empty;
        FindSubObject<UILabel>(mGangLevelPath).text = string.Empty;
        FindSubObject<UILabel>(mGangNumPath).text = string.Empty;
        FindSubObject<UILabel>(mGangFightPath).text = string.Empty;
        FindSubObject<UILabel>(mGangMoneyPath).text = string.Empty;
        NGUITools.SetActive(FindSubObject<Transform>(mEmptyPath).gameObject, true);
    }
}
