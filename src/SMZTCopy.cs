/*
 * Drives the tower copy info panel. Init binds the NGUI widgets and buttons, SetInfo fills in the
 * level, layer and clean-out state from the activity data, and Start builds the soul item row from
 * a config constant. Eight position labels form a sliding window over the tower: the head icon is
 * parented to the label of the player's layer, and lock icons show on layers above nextLayer. The
 * challenge button confirms and then enters the copy, and the clean-out button sends a request.
 * HandleCleanOutEvent takes the result, refreshes the clean-out state and starts an animation that
 * Update runs frame by frame, climbing the head icon layer by layer while it recycles labels and
 * scrolls the clipped panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;
using selnero;
using selnero.message;

public class SMZTCopy : CopyInfoBase
{
    /// <summary>
    /// Number of layers kept in view at the top of the tower; both the window start in
    /// SetPlayerPositionLabels and the scroll limits in Update are measured back from MAX_LAYER_NUM
    /// by this count.
    /// </summary>
    private const int SHOW_LAYERS = 4;
    /// <summary>
    /// Count of TowerLevel label and lock pairs that Init looks up, with paths ending 1 to 8;
    /// Update also shifts a recycled label up by 8 rows and numbers it 8 ahead, matching this
    /// count.
    /// </summary>
    private const int MAX_ITEM_COUNT = 8;

    private const string mPositionPanelPath = "ExCopyInfo/PlayerPositions";
    private const string mTowerBackgroundPath = "ExCopyInfo/PlayerPositions/TowerBg";
    private const string HeadObjPath = "ExCopyInfo/PlayerPositions/HeadIcon";
    private const string HeadIconSpritePath = "ExCopyInfo/PlayerPositions/HeadIcon/Icon";
    private const string mPlayerPositionPath = "ExCopyInfo/PlayerPositions/LevelParent/TowerLevel";

    private const string mChallengeButtonPath = "ExCopyInfo/ChallengeButton";
    private const string mCleanChallengeButtonPath = "ExCopyInfo/CleanChallengeButton";

    private const string mLevelConditionPath = "ExCopyInfo/Labels/PlayerLvlValueLabel";
    private const string mCopyLvLabel = "ExCopyInfo/Labels/CopyLVValueLabel";
    private const string mCleanTipPath = "ExCopyInfo/Labels/OnceChallengeTip";
    private const string goldSpritePath = "ExCopyInfo/Labels/OnceChallengeTip/GoldIcon";

    private const string soulItemPath = "ExCopyInfo/SoulItemPart/ScrollViewPanel/Grid";

    private Transform playerHeadTrans;

    private UILabel cleanChallengTipLabel;
    private UISprite goldSprite;

    private UILabel copyLvLabel;
    
    private UILabel playerLevelConditionLabel;

    private UIPanel positionPanel;

    private UISprite backgroundSprite;

    private UIImageButton challengeButton;
    private UIGrid soulItemGrid;

    /// <summary>
    /// Stays index-aligned with lockList only while every lookup succeeds, because a missing label
    /// or lock is logged and skipped rather than added.
    /// </summary>
    private List<UILabel> positionLabelList = new List<UILabel>();
    private List<Transform> lockList = new List<Transform>();
    /// <summary>
    /// Row index of the last label passed during the clean-out animation; -1 means none yet, and it
    /// also tells Update not to recycle a label on the first step.
    /// </summary>
    private int lowestLayerIndex = -1;

    /// <summary>
    /// Layer the player stands on, copied from nextLayer in SetInfo; the clean-out animation walks
    /// the head icon from layer 1 up to it.
    /// </summary>
    private int currentPosition;
    /// <summary>
    /// Row the head icon occupies during the animation, where row k shows layer k+1.
    /// </summary>
    private int currentRewardIndex;

    /// <summary>
    /// Scroll speed in panel units per second; with 95 units per layer, one layer takes about 1.9
    /// s.
    /// </summary>
    private float speed = 50f;
    private float heightPerLayer = 95f;

    /// <summary>
    /// Distance scrolled since the animation began; Update steps to the next row each time it
    /// reaches currentRewardIndex * heightPerLayer.
    /// </summary>
    private float curOffsetDown = 0f;

    public static SMZTCopy Instance { get; set; }

    int MAX_LAYER_NUM { get; set; }
    int curArrivedLayer { get; set; }

    int nextLayer { get; set; }

    /// <summary>
    /// Set on enable and cleared on disable, so other code reaches only the active panel through
    /// Instance.
    /// </summary>
    void OnEnable()
    {
        Instance = this;
    }

    void OnDisable()
    {
        Instance = null;
    }

    private void Start()
    {
        try
        {
            // Relies on soulItemGrid having already been assigned by Init, since the cells are
            // added under it.
            InitSoulItems(); 
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    private void InitSoulItems()
    {
        try
        {
            GameObject cellPrefab = Resources.Load("UI/Main/CopyScene/SMZTSoulItem") as GameObject;
            Constant cons = Config.GetConstant("smzt_soul_item");
            if (cons != null)
            {
                string[] itemIds = cons.constant1.Split(',');

                BagCell bagCell = null;
                ItemData itemData = null;
                // Entries are read in pairs, and the template id is the second entry of each pair;
                // for example "a,101,b,102" gives two cells with ids 101 and 102, and a trailing
                // odd entry is dropped by the integer division.
                for (int i = 0; i < itemIds.Length / 2; i++)
                { 
                    GameObject cell = NGUITools.AddChild(soulItemGrid.gameObject, cellPrefab);
                    // Naming the cell by its index lets the following lookups reach its BagCell
                    // and FloorLabel by path.
                    cell.name = i.ToString();
                    bagCell = AddSubObject<BagCell>("ExCopyInfo/SoulItemPart/ScrollViewPanel/Grid/" + i + "/BagCell");
                    bagCell.Init(ItemDef.EquipCellClickShowType.EquipShow);
                    bagCell.InitCell(0);
                    itemData = new ItemData();
                    // A non-numeric entry leaves templateId at 0, because TryParse writes 0 on
                    // failure.
                    int.TryParse(itemIds[i * 2 + 1], out itemData.templateId);
                    itemData.stackCount = 1;
                    bagCell.RefeshCell(itemData);

                    UILabel floorLable = AddSubObject<UILabel>("ExCopyInfo/SoulItemPart/ScrollViewPanel/Grid/" + i + "/FloorLabel");
                    
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public override void Init()
    {
        try
        {
            base.Init();
            copyLvLabel = AddSubObject<UILabel>(mCopyLvLabel);
            goldSprite = AddSubObject<UISprite>(goldSpritePath);

            UISprite headIconSprite = AddSubObject<UISprite>(HeadIconSpritePath);
            headIconSprite.spriteName = GameDefines.ProfessionHeadIcon[PersonControl.Instance.careerId, PersonControl.Instance.sexId];

            playerHeadTrans = AddSubObject<Transform>(HeadObjPath);

            backgroundSprite = AddSubObject<UISprite>(mTowerBackgroundPath);
            
            positionPanel = AddSubObject<UIPanel>(mPositionPanelPath);

            playerLevelConditionLabel = AddSubObject<UILabel>(mLevelConditionPath);

            UILabel tempLabel = null;
            Transform lockTrans = null;
            // Looks up TowerLevel1 to TowerLevel8 and their Lock children; a missing one is logged
            // and skipped, which shortens the list and shifts the later indices.
            for (int i = 1; i <= MAX_ITEM_COUNT; i++)
            {
                tempLabel = AddSubObject<UILabel>(mPlayerPositionPath + i);
                lockTrans = transform.FindChild(mPlayerPositionPath + i + "/Lock");
                if (null != tempLabel)
                {
                    positionLabelList.Add(tempLabel);
                }
                else
                {
                    Debug.LogError("position label should not be null@!!! ");
                }
                if (null != lockTrans)
                {
                    lockList.Add(lockTrans);
                }
                else
                {
                    Debug.LogError("position lock should not be null@!!! ");
                }
            }
            cleanChallengTipLabel = AddSubObject<UILabel>(mCleanTipPath);

            challengeButton = AddSubObject<UIImageButton>(mChallengeButtonPath);
            if(null != challengeButton)
            {
                UIEventListener.Get(challengeButton.gameObject).onClick = OnChallengeButtonClick;
            }
            UIImageButton cleanOutButton = AddSubObject<UIImageButton>(mCleanChallengeButtonPath);
            if (null != cleanOutButton)
            {
                UIEventListener.Get(cleanOutButton.gameObject).onClick = OnCleanChallengeButtonClick;
            }

            // InitSoulItems adds its cells to this grid, so it has to be assigned before Start
            // runs.
            soulItemGrid = AddSubObject<UIGrid>(soulItemPath);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Numbers the labels with consecutive layers, starting one below curPos (or at curPos when it
    /// is 1) and never starting later than MAX_LAYER_NUM - 3, so the top layers stay in view. For
    /// example, with 50 layers, curPos 10 shows layers 9 to 16 with the head on the second label,
    /// and curPos 49 starts at 47 with the head on the third label. A lock shows on each label
    /// whose layer exceeds nextLayer.
    /// </summary>
    private void SetPlayerPositionLabels(int curPos)
    {
        try
        {
            int initIndex = curPos == 1 ? curPos : curPos - 1;
            if (curPos >= MAX_LAYER_NUM - SHOW_LAYERS + 1)
            {
                initIndex = MAX_LAYER_NUM - SHOW_LAYERS + 1;
            }
            int showCnt = initIndex + positionLabelList.Count;

            UILabel positionLabel = null;
            for (int i = initIndex; i < showCnt; i++)
            {
                positionLabel = positionLabelList[i - initIndex];
                // Dictionary entry 3090 is a format string that takes the layer number.
                positionLabel.text = string.Format(Config.GetDictionary(3090)._CN, i);
                if (i == curPos)
                {
                    playerHeadTrans.parent = positionLabel.transform;
                    playerHeadTrans.localPosition = Vector3.zero;
                }
                Transform lockTrans = lockList[i - initIndex];
                NGUITools.SetActive(lockTrans.gameObject, i > nextLayer);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Stores the tower size and the player's layer before calling base.SetInfo, then fills in the
    /// labels and the clean-out state. For example, playerLayer 5 with 30 layers gives nextLayer 5
    /// and curArrivedLayer 4 (which is used for the clean-out price), and the window starts at
    /// layer 4.
    /// </summary>
    public override void SetInfo(CommonActivityReference paraData, int playerLayer)
    {
        try
        {
            MAX_LAYER_NUM = paraData.copyMaxLayers;
            nextLayer = playerLayer;
            curArrivedLayer = playerLayer - 1;
            // Clamps nextLayer so a player past the last layer is shown on the top layer;
            // curArrivedLayer is not clamped.
            nextLayer = Math.Min(paraData.copyMaxLayers, nextLayer);
            base.SetInfo(paraData, playerLayer);

            //设置进入等级
            string teamLeaderLevel = string.Format(Config.GetDictionary(3082)._CN, curCopyData.playerLevel);
            playerLevelConditionLabel.text = teamLeaderLevel;
            
            string curLayerLabel = string.Format(Config.GetDictionary(3090)._CN, nextLayer);
            SetSceneLayerLabel(curLayerLabel);
            currentPosition = nextLayer;

            SetPlayerPositionLabels(currentPosition);
            UIButton button = FindSubObject<UIButton>(mChallengeButtonPath);
            SetCleanOutButtonInfo();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    private void SetSceneLayerLabel(string layerContent)
    {
        if (null != copyLvLabel)
        {
            copyLvLabel.text = layerContent;
        }
    }

    /// <summary>
    /// Free clean-outs take priority over paid ones. Only the paid branch shows the gold price and
    /// the gold icon, and when neither kind is left the button is disabled.
    /// </summary>
    private void SetCleanOutButtonInfo()
    {
        try
        {
            UIImageButton button = FindSubObject<UIImageButton>(mCleanChallengeButtonPath);
            bool isFreeTime = false;
            if (mCopyInfo.FreeCleanTowerTimes > 0)
            {
                cleanChallengTipLabel.text = Config.GetDictionary(3091)._CN;
                button.isEnabled = true;
            }
            else if (mCopyInfo.PayCleanTowerTimes > 0)
            {
                isFreeTime = true;
                cleanChallengTipLabel.text = GetCleanCostGoldNum().ToString();
                button.isEnabled = true;
            }
            else
            {
                cleanChallengTipLabel.text = Config.GetDictionary(6726)._CN;
                button.isEnabled = false;
            }
            NGUITools.SetActive(goldSprite.gameObject, isFreeTime);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Looks up the copy scene for this activity at curArrivedLayer and returns its cleanPayInfo;
    /// it returns 0 when no scene is found or a UnityException is caught.
    /// </summary>
    int GetCleanCostGoldNum()
    {
        int costGoldNum = 0;
        try
        {
            CopyScene copyScene = CopySceneUtility.GetSubCopySceneParaId(copyActivityBase.id, curArrivedLayer);
            if (null != copyScene)
            {
                costGoldNum = copyScene.cleanPayInfo;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }

        return costGoldNum;
    }

    void OnCleanChallengeButtonClick(GameObject button)
    {
        try
        {
            if (GameUtility.IsInPrisonScene())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, Color.red);
                return ;
            }
            string str = string.Empty;
            // Running out of clean-outs is reported before the position check, and at position 1 a
            // tip is shown instead of sending a request.
            if (mCopyInfo.FreeCleanTowerTimes <= 0 && mCopyInfo.PayCleanTowerTimes <= 0)
            {
                str = Config.GetDictionary(6727)._CN;
            }
            else if (currentPosition == 1)
            {
                str = Config.GetDictionary(522703)._CN;
            }
            if(!string.IsNullOrEmpty(str))
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, str, Color.green);
                return ;
            }
            // Free clean-outs are sent without asking; paid ones first show the gold cost in a
            // confirm dialog and are sent only on OK.
            if (mCopyInfo.FreeCleanTowerTimes > 0)
            {
                SendCleanMsg();
            }
            else if (mCopyInfo.PayCleanTowerTimes > 0)
            {
                string content = string.Format(Config.GetDictionary(7011)._CN, GetCleanCostGoldNum());
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", content, ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                   SendCleanMsg();
                }, null);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        
    }

    private void SendCleanMsg()
    {
        // The request carries no fields; the panel changes only when HandleCleanOutEvent is called
        // with the result.
        CGGetSMZTCleanOutReward msg = new CGGetSMZTCleanOutReward();
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    void OnChallengeButtonClick(GameObject button)
    {
        try
        {
            if (GameUtility.IsInPrisonScene())
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, Color.red);
                return;
            }
            //判断用户等级
            if (!IsCopyOpened())
            {
                return;
            }
            // With no single entries left today, a tip built from the activity's two reset times
            // is shown instead.
            if (mCopyInfo.LeftTodaySingleTimes <= 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, CopySceneManager.Instance.GetTimesTipsFor0(copyActivityBase, copyActivityBase.resetTime[0], copyActivityBase.resetTime[1])
                                                                    , Color.green);
                return;
            }
            // Cost items are checked only when OK is pressed, so any shortage tips from
            // IsEnableToEnter appear after the confirm dialog.
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(522704)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                if (IsEnableToEnter())
                {
                    CopySceneManager.Instance.EnterCopyScene(curCopyData.id, CopySceneType.Single_Type, copyActivityBase.id);
                }
            }, null);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Checks every cost item with a positive id against the bag count. The loop doesn't stop at
    /// the first shortage, so it raises one tip per missing item and returns false if any item is
    /// short.
    /// </summary>
    public bool IsEnableToEnter()
    {
        bool isEnable = true;
        foreach (var item in CopySceneManager.Instance.mCopySceneCache.costItemDic)
        {
            if (item.Key > 0)
            {
                if (ItemHelper.GetItemCount(item.Key, true) < item.Value)
                {
                    isEnable = false;
                    string content = string.Format(Config.GetDictionary(9605)._CN, ItemHelper.GetItemName(item.Key));
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", content, ConfirmTipsType.Ok_Button);
                }
            }
        }
        return isEnable;
    }

    void Update()
    {
        try
        {
            // Runs only while BeginShowCleanOutReward has started the animation. Each time
            // curOffsetDown reaches the next row's height, the head moves up one row and that
            // row's reward is shown. For example, with currentPosition 4 the steps are 0→1, 1→2
            // and 2→3, and then the animation stops with the head on layer 4. The first step fires
            // on the first frame, because both sides start at 0.
            if (bAction)
            {
                float offset = speed * Time.deltaTime;
                if (curOffsetDown >= currentRewardIndex * heightPerLayer)
                {
                    int nextIndex = currentRewardIndex + 1;
                    MoveHeadIcon(currentRewardIndex, nextIndex);
                    // When the head reaches row currentPosition - 1, the panel snaps to a
                    // whole-row offset so a partial scroll isn't left in place.
                    if (nextIndex == currentPosition - 1)
                    {
                        bAction = false;
                        int lIndex = lowestLayerIndex + 1;
                        positionPanel.transform.localPosition = new Vector3(0f, -lIndex * heightPerLayer, 0);
                        positionPanel.clipOffset = new Vector2(0, lIndex * heightPerLayer);
                    }
                    else
                    {
                        // Below the top of the tower, the row two behind the head is recycled: its
                        // label moves 8 rows up and takes layer currentRewardIndex + 8. For
                        // example, at currentRewardIndex 3, label 2 goes from layer 3 to row 10,
                        // layer 11.
                        if (lowestLayerIndex < MAX_LAYER_NUM - SHOW_LAYERS - 1)
                        {
                            // Skipped on the first step, while lowestLayerIndex is still -1.
                            if (lowestLayerIndex >= 0)
                            {
                                int posLabelIndex = lowestLayerIndex % positionLabelList.Count;
                                UILabel posLabel = positionLabelList[posLabelIndex];
                                posLabel.text = string.Format(Config.GetDictionary(3090)._CN, currentRewardIndex + 8);
                                posLabel.transform.localPosition = new Vector3(posLabel.transform.localPosition.x, posLabel.transform.localPosition.y + 8 * heightPerLayer, posLabel.transform.localPosition.z);
                                NGUITools.SetActive(lockList[posLabelIndex].gameObject, (currentRewardIndex + 8) > nextLayer);
                            }
                            lowestLayerIndex = currentRewardIndex;
                        }
                        else
                        {
                            // Once the top SHOW_LAYERS layers are reached, recycling stops and the
                            // panel is held at a whole-row offset; lowestLayerIndex no longer
                            // advances, so the head climbs the remaining layers without scrolling.
                            int lIndex = lowestLayerIndex + 1;
                            positionPanel.transform.localPosition = new Vector3(0f, -lIndex * heightPerLayer, 0);
                            positionPanel.clipOffset = new Vector2(0, lIndex * heightPerLayer);
                        }
                        currentRewardIndex++;
                    }
                }
                if (bAction)
                {
                    // Follows the scroll only when the head is one row above lowestLayerIndex.
                    // Moving the panel down and the clip offset up by the same amount keeps the
                    // clip area over the labels, so the view rises with the head.
                    if(lowestLayerIndex < MAX_LAYER_NUM - SHOW_LAYERS && currentRewardIndex - lowestLayerIndex == 1)
                    {
                        positionPanel.transform.localPosition = new Vector3(0f, -curOffsetDown, 0);
                        positionPanel.clipOffset = new Vector2(0f, curOffsetDown);
                    }
                }
                
                // Added after the checks, so each step is tested against the distance reached by
                // the previous frame.
                curOffsetDown += offset;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Maps rows onto the eight recycled labels with a modulo, so row 10 uses label 2, then
    /// reparents the head and tweens it to the label's origin over 0.3 s. A row that has a reward
    /// entry shows its gold, its exp and each item with a known template as floating tips; a row
    /// past the reward list shows a tip with fromLayer + 1 instead.
    /// </summary>
    private void MoveHeadIcon(int fromLayer, int toLayer)
    {
        try
        {
            int toPosLabelIndex = toLayer%positionLabelList.Count;
            int fromPosLabelIndex = fromLayer%positionLabelList.Count;
            UILabel toPosLabel = positionLabelList[toPosLabelIndex];
            playerHeadTrans.parent = toPosLabel.transform; ;
            TweenPosition.Begin(playerHeadTrans.gameObject, 0.3f, Vector3.zero);
            if (fromLayer < rewardList.Count)
            {
                Msg_SMZTRewardData smztReward = rewardList[fromLayer];
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(4037)._CN, smztReward.Gold), Color.green);
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(4038)._CN, smztReward.Exp), Color.green);
                if (smztReward.itemsList != null)
                {
                    for (int i = 0; i < smztReward.itemsCount; i++)
                    {
                        Item item = Config.GetItem(smztReward.GetItems(i).TemplateId);
                        if(null == item)
                        {
                            continue;
                        }
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(4039)._CN, item.name, smztReward.GetItems(i).StackCount), Color.green);
                    }
                }
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(4040)._CN, fromLayer + 1), Color.green);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        
    }

    public void HandleCleanOutEvent(GCGetSMZTCleanOutRewardtRet msg)
    {
        try
        {
            // Applies the remaining clean-out counts from the message before the button is
            // refreshed, so the refresh sees the new values.
            mCopyInfo.FreeCleanTowerTimes = msg.FreeCleanTowerTimes;
            mCopyInfo.PayCleanTowerTimes = msg.PayCleanTowerTimes;
            SetCleanOutButtonInfo();
            BeginShowCleanOutReward(msg.rewardListList);
           
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        
    }

    IList<Msg_SMZTRewardData> rewardList;
    

    /// <summary>
    /// True while the clean-out animation runs; Update clears it when the head reaches
    /// currentPosition.
    /// </summary>
    bool bAction = false;
    private void BeginShowCleanOutReward(IList<Msg_SMZTRewardData> rewards)
    {
        try
        {
            // With no rewards, a red tip is shown and the earlier animation state is left
            // untouched.
            if (null == rewards || rewards.Count == 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4041)._CN, Color.red);
                return;
            }
            
            // Puts each label back on row i, undoing shifts left by a previous animation.
            for (int i = 0; i < positionLabelList.Count; i++)
            {
                positionLabelList[i].transform.localPosition = new Vector3(positionLabelList[i].transform.localPosition.x, i * heightPerLayer, positionLabelList[i].transform.localPosition.z);
            }
            positionPanel.transform.localPosition = Vector3.zero;
            positionPanel.clipOffset = new Vector3(0f,0f, 0f);
            rewardList = rewards;
            // The background spans every row climbed plus the visible area; for example,
            // currentPosition 10 with a view height of 380 gives 9 * 95 + 380 = 1235.
            backgroundSprite.height = (int)((currentPosition - 1) * heightPerLayer + (int)positionPanel.GetViewSize().y);
            curOffsetDown = 0f;
            lowestLayerIndex = -1;
            currentRewardIndex = 0;
            // Numbers the labels from layer 1 and places the head on the first label, matching row
            // k showing layer k+1 before Update starts at row 0.
            SetPlayerPositionLabels(1);
            // Set last, so Update starts only after all the state above is reset.
            bAction = true;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
}
