/*
 * Renders one rival-gang row for gang invasion and lets the player enter that gang's manor. Init
 * binds the labels, the recommend marker and the enter button by child path. Show fills them from
 * a Msg_GangHonor and keeps the gang id. A click sends that id to GangModel's manor-enter request
 * with the activity scene type.
 */
using UnityEngine;
using selnero.message;
//帮派入侵：仇敌帮派条目脚本
public class EnemyStationItem : PanelBase
{
    //帮派名称，帮派实力 ，行动力,推荐标识
    private const string gangName = "name";
    private const string gangGlory = "glory";
    private const string fightNumber = "fightNumber";
    private const string recommend = "recommend"; 
    //进入按钮
    private const string enterBtn = "EnterButton"; 

    private UILabel GangName;//帮派名称
    private UILabel GangGlory; //帮派实力
    private UILabel FightNumber; //行动力
    private GameObject Recommend; //推荐
    private GameObject EnterBtn; //进入按钮
    /// <summary>
    /// Set only by Show, so a click before any Show sends 0; later clicks send the id from the most
    /// recent Show.
    /// </summary>
    private long ItemID;//该条目代表的帮派Id

    
    public override void Init()
    {
        try
        {
            base.Init();
            GangName = this.AddSubObject<UILabel>(gangName);
            GangGlory = this.AddSubObject<UILabel>(gangGlory);
            FightNumber = this.AddSubObject<UILabel>(fightNumber);
            Recommend = this.AddSubObject<Transform>(recommend).gameObject;
            EnterBtn = this.AddSubObject<Transform>(enterBtn).gameObject;
            // Plain assignment replaces any click handler already on the button instead of adding
            // to it.
            UIEventListener.Get(EnterBtn).onClick = OnClickEnterBtn;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }
    /// <summary>
    /// 显示内容，没有进行IsActive判断，一定显示
    /// </summary>
    /// <param name="item"></param>
    /// <param name="RecommendID">RecommendID 推荐的帮派Id</param>
    public void Show(Msg_GangHonor item,long RecommendID)
    {
        ItemID = item.GangId;
        // The marker appears only when the ids match: RecommendID 5 on the row with GangId 5 shows
        // it, and every other row hides it. An id that matches no row hides every marker.
        Recommend.SetActive(RecommendID == item.GangId);
        GangName.text = item.Name;
        // Honor fills the glory label and Power fills the action-point label.
        GangGlory.text = item.Honor.ToString();
        FightNumber.text = item.Power.ToString();
    }
    void OnClickEnterBtn(GameObject button)
    {
        GangModel.instance.ReqCGGangManorEnter(GangModel.GangSceneType.gangSenceActivity,ItemID);
    }
}
