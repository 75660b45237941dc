/*
 * Fills one row of the combined gang PK ranking: rank, member name, job, gang name, power, one
 * score column and a VIP icon. Init must run first because SetDataInfo writes to the labels Init
 * binds.
 */
using UnityEngine;

using selnero.message;

/// <summary>
/// 综合排行组件
/// </summary>
public class GangPkFinishItem : PanelBase
{
    private const string rankLabelPath = "1_Labels/0_Rank";                    //排名
    private const string nameLabelPath = "1_Labels/1_Name";                    //角色名字
    private const string gangNameLabelPath = "1_Labels/2_GangName";            //帮派名字
    private const string jobLabelPath = "1_Labels/3_Job";                      //帮派职位
    private const string fightValueLabelPath = "1_Labels/4_FightValue";        //战斗力
    private const string scoreLabelPath = "1_Labels/5_Score";                  //分数
    private const string vipIconSpritePath = "2_VipIcon";                      //VIP图标
    private UILabel rankLabel;
    private UILabel nameLabel;
    private UILabel jobLabel;
    private UILabel gangNameLabel;
    private UILabel fightValueLabel;
    private UILabel scoreLabel;
    private UISprite vipIconSprite;

    public override void Init()
    {
        try {
            base.Init();
            rankLabel = AddSubObject<UILabel>(rankLabelPath);
            nameLabel = AddSubObject<UILabel>(nameLabelPath);
            jobLabel = AddSubObject<UILabel>(jobLabelPath);
            gangNameLabel = AddSubObject<UILabel>(gangNameLabelPath);
            fightValueLabel = AddSubObject<UILabel>(fightValueLabelPath);
            scoreLabel = AddSubObject<UILabel>(scoreLabelPath);
            vipIconSprite = AddSubObject<UISprite>(vipIconSpritePath);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Warning);
        }
    }
    /// <summary>
    /// 设置角色源数据
    /// </summary>
    /// <param name="info"></param>
    public void SetDataInfo(Msg_GangFightSumRank info, int index, Enum_GangPkRankType type)
    {
        try {
            // The rank shown is the index passed in by the caller, not a value from info.
            rankLabel.text = index + string.Empty;
            nameLabel.text = info.Name;
            jobLabel.text = GangManager.Instance.GetGangJobName(info.Job);
            gangNameLabel.text = info.GangName;
            fightValueLabel.text = info.Power + string.Empty;
            //不同的信息类型
            int value = 0;
            // The score column depends on the ranking type: Kill shows KillPoint, Relive shows
            // Relive, Collect shows Collection and Score shows Occupation. Any other type shows 0.
            switch (type) {
                case Enum_GangPkRankType.Kill:
                    value = info.KillPoint;
                    break;
                case Enum_GangPkRankType.Relive:
                    value = info.Relive;
                    break;
                case Enum_GangPkRankType.Collect:
                    value = info.Collection;
                    break;
                case Enum_GangPkRankType.Score:
                    value = info.Occupation;
                    break;
            }
            scoreLabel.text = value + string.Empty;
            // The icon is visible only for VipLevel above 0. Its sprite name is built from the
            // level, so level 3 gives "VIP3".
            NGUITools.SetActive(vipIconSprite.gameObject, info.VipLevel > 0);
            vipIconSprite.spriteName = "VIP" + info.VipLevel;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
}
