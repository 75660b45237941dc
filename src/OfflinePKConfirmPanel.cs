/*
 * Runs the confirmation popup for an offline arena fight, with the opponent's Msg_RankData as
 * Data. onData fills the enemy card from Data and the player's own card from the rank held in
 * PKDataModel. onPK refuses while a cooldown is running or when no attempts are left. Otherwise it
 * prepares the Offline1V1 arena scene data and asks PKManager to create the PK scene against the
 * opponent's PlayerId, using 0 when Data is null. onCancel reopens the offline list panel.
 */
using UnityEngine;
using selnero.message;


/// <summary>
/// 离线竞技场的确认对战界面
/// </summary>
public class OfflinePKConfirmPanel : BasePopPanel<Msg_RankData>
{
    private PKPlayerDetalInfo myInfo;
    private PKPlayerDetalInfo enemyInfo;

    #region override function
    
    protected override void onBindComplete()
    {
        // Expects child objects named "myInfo" and "enemyInfo" that each carry a PKPlayerDetalInfo
        // component.
        myInfo = transform.Find("myInfo").GetComponent<PKPlayerDetalInfo>();
        enemyInfo = transform.Find("enemyInfo").GetComponent<PKPlayerDetalInfo>();
    }


	void Start () {
	
	}

    protected override void onData()
    {
        base.onData();
        enemyInfo.setInfo(Data);

        Logger.Log("onData", Data);

        var msg = PKDataModel.Instance.OfflinePkPanelData;
        myInfo.setInfo(msg.Rank);
    }
    #endregion

    #region  public function

    /// <summary>
    /// 对战
    /// </summary>
    public void onPK()
    {
        // Checks the cooldown before the remaining attempts, so a player who has both problems
        // sees only the cooldown message, which includes the seconds left.
        if (PKDataModel.Instance.OfflineCD > 0)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, string.Format(Config.GetDictionary(8644)._CN, PKDataModel.Instance.OfflineCD), ConfirmTipsType.Ok_Button, null, null);            
            return;
        }
        if (PKDataModel.Instance.OfflinePkPanelData.CurPKCount == 0)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(8645)._CN, ConfirmTipsType.Ok_Button, null, null);            
            return;
        }
        Arena arena = Config.GetArena(ArenaId.Offline1V1);
        if (arena == null)
        {
            LogManager.Log("Arena Data is null: " + ArenaId.Offline1V1, LogType.Error);
        }

        PKManager.Instance.InitPkSceneData(arena);

        // The last argument, 1, is the same value logged as ArenaType on the next line.
        PKManager.Instance.CreatePKCopyScene(arena.id, Data != null ? Data.PlayerId : 0, 1);
        Logger.Log("发送CGCreatePKCopyScene", "ArenaType:", 1);
    }

    public void onCancel()
    {
        UITool.OpenPanel(Panels.OfflinePkPanel, true);
    }

    #endregion
}
