/*
 * An info panel for common activity 20. Awake loads that table row and binds the time label, the
 * enter button and a tip sprite. Update shows or hides the sprite every frame from
 * CopySceneManager's PVP time status. The enter click is refused inside the prison scene.
 * Otherwise it sets up local copy-scene state and then sends a PVP scene request to the game
 * server.
 */
using UnityEngine;
using selnero.message;

public class PVPActivityPanel : TextureInfoPanel {

    const string mTimeValue = "ExtroInfo/Labels/TimeTitle/TimeValue";
    const string mBtnEnter = "ExtroInfo/BtnGo";
    const string mBtnTips = "ExtroInfo/BtnGo/Tips";
    UILabel timeLabel;
    UIImageButton enterBtn;
    UISprite tipsSprite;

    CommonActivityReference tbl;

    void Awake()
    {
        tbl = Config.GetCommonActivityReference(20);
        timeLabel = AddSubObject<UILabel>(mTimeValue);

        enterBtn = AddSubObject<UIImageButton>(mBtnEnter);
        tipsSprite = AddSubObject<UISprite>(mBtnTips);
        UIEventListener.Get(enterBtn.gameObject).onClick += OnEnterBtnClick;
    }

    void Update()
    {
        if (null != tipsSprite)
        {
            NGUITools.SetActive(tipsSprite.gameObject, CopySceneManager.Instance.GetPVPActivityTimeStatus());
        }
    }

    // 根据活动ID加载面板的内容
    public override void SetInfo(CommonActivityReference paraData, int playerLayer)
    {
        base.SetInfo(paraData, playerLayer);
        // The time text comes from the row loaded in Awake, not from paraData.
        timeLabel.text = tbl.singleTimeDesc;
    }
    
    void OnEnterBtnClick(GameObject button)
    {
        // 进入监狱后, 在客户端屏蔽
        if (GameUtility.IsInPrisonScene())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8609)._CN,
                Color.red);
            return;
        }

        // The client-side scene state is set up before the request is sent.
        CopySceneManager.Instance.BeforeEnterScene();
        SceneManager.Instance.CurCreateSceneType = CreateSceneType.CopySceneInstance;
        SceneManager.Instance.bInstanceCanOut = false;

        // 设置本地副本信息
        int diff = -1, hardThreshold = -1;

        CopySceneManager.Instance.SaveCopySceneInfo(131,
            CopySceneType.Single_Type, diff, hardThreshold);

        // 如果是魂兽挑战
		if(CopySceneManager.Instance.IsSoulCopy())
		{
			SHJXCORE.Singleton<SoulCopy>.Instance.CopyOver();
		}

        CGAskEnterPVPScene req = new CGAskEnterPVPScene();
        NetManager.Instance.SendToGameServer(req);
    }
}
