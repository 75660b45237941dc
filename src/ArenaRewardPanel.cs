/*
 * Builds the arena reward panel. Init shows the player's VIP bonus value and a title for their
 * rank tier. It then builds one reward item for each entry PKDataModel returns, for a tier chosen
 * by comparing the player's level with the "arena_level_region" constant bounds. Show sets
 * PKDataModel.isInArenaReward and UnLoad clears it, so the flag is true only between those two
 * calls. While the component is enabled the higher UI camera is shown. The Collect button asks
 * PKManager to claim all rewards, and Close unloads the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;
public class ArenaRewardPanel : PanelBase
{
    private const string mLabelGrid = "Rewards/Grid";
    private const string mBtnCollcet = "Collect";
    private const string mBtnClose = "Close";
    private const string mTimesLabel = "NumTip/Num";
    private const string mTiltle = "Other/Tiltle";
    private UIGrid grid;
    private UIButton close;
    private UILabel timesLabel;		//次数
    private UILabel tiltle;			//段位名称
    #region Mono函数

    private void OnEnable()
    {
        // Paired with OnDisable: enabling switches to the higher UI camera and disabling switches
        // back to the normal one.
        UIControl.Instance.ShowHigherUICamera();
    }

    private void OnDisable()
    {
        UIControl.Instance.ShowNormalUICamera();
    }

    #endregion Mono函数

    #region 引擎提供主要函数
    public override void Init()
    {
        base.Init();
        grid = AddSubObject<UIGrid>(mLabelGrid);
        UIEventListener.Get(AddSubObject<UIImageButton>(mBtnCollcet).gameObject).onClick += OnBtnCollectClick;
		UIEventListener.Get(AddSubObject<UIButton>(mBtnClose).gameObject).onClick+=OnBtnCloseClick;
        timesLabel = AddSubObject<UILabel>(mTimesLabel);
        // The VIP arena prize privilege value is turned into text by concatenating it with
        // string.Empty.
        timesLabel.text = VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, 
            VipManager.VIP_PRIVILECE_ARENA_PRIZR_ADD) + string.Empty;
        tiltle = AddSubObject<UILabel>(mTiltle);
        // The title is the rank-type name for the player's level followed by dictionary entry
        // 6703.
        tiltle.text = PKDataModel.Instance.getRankTypeName(PersonControl.Instance.level)+Config.GetDictionary(6703)._CN; 
        InitItems();
        // Called after InitItems, so the reward items instantiated under the grid already exist
        // when the higher layer is applied to this object.
        UIControl.Instance.SetHigherUILayer(gameObject,transform);
    }

    public override void Show(bool active)
    {
        base.Show(active);
        // Stays true until UnLoad resets it.
        PKDataModel.Instance.isInArenaReward = true;
    }

    //显示领取奖励
    public void ShowReward(GCRetArenaAward message)
    {
        try
        {
            // Only flags the grid to lay out its children again on its next update. Each catch
            // branch logs the exception as an error.
            grid.repositionNow = true;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        catch (System.InvalidCastException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        catch (System.Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public void InitItems()
    {
        try
        {
            GameObject rewardItem = Resources.Load("UI/Main/CopyScene/ArenaRewardItem") as GameObject;
            Constant cons = Config.GetConstant("arena_level_region");
            // If the constant is missing, no reward items are built at all.
            if(cons!=null)
            {
                // Tier ranges are half-open except the last: [constant2, constant3) is primary,
                // [constant3, constant4) is middle, and [constant4, constant5] is high, upper
                // bound included. For example, with constant3 = 40, a level of 39 falls in primary
                // and a level of 40 falls in middle. Levels outside every range keep defaultRank.
                RankType _prefession = RankType.defaultRank;
                if (PersonControl.Instance.level >= cons.constant2 &&
                    PersonControl.Instance.level < cons.constant3)
                {
                    _prefession = RankType.primary;
                }
                else if (PersonControl.Instance.level >= cons.constant3 &&
                    PersonControl.Instance.level < cons.constant4)
                {
                    _prefession = RankType.middle;
                }
                else if(PersonControl.Instance.level >= cons.constant4 &&
                    PersonControl.Instance.level <= cons.constant5)
                {
                    _prefession = RankType.high;
                }

                //获取奖励
                List<int[]> rewards = new List<int[]>();
                List<ArenaReward> rewardIcons = new List<ArenaReward>();
                // GetAllReward fills rewardIcons and returns the reward arrays, which replace the
                // empty list above. The loop reads both lists with the same index, so they are
                // treated as parallel.
                rewards = PKDataModel.Instance.GetAllReward(rewardIcons, _prefession);
                if (rewards.Count == 0)
                    return;
                //instantiate
                for (int i = 0; i < rewards.Count; i++)
                {
                    // Instantiates the prefab as a child of the grid, so the grid lays it out with
                    // the other items.
                    GameObject item = NGUITools.AddChild(grid.gameObject, rewardItem);
                    if (item != null)
                    {
                        ArenaRewardItem itemManager = item.GetComponent<ArenaRewardItem>();
                        if (itemManager != null)
                        {
                            itemManager.Init(rewardIcons[i]);
                            itemManager.ShowRewards(rewards[i]);
                        }
                    }
                }
                // Lays the grid out immediately, and also flags it to lay out again on its next
                // update.
                grid.Reposition();
                grid.repositionNow = true;
            }
        }
        catch (System.Exception err)
        {
            // Failures here are logged at System level rather than as errors.
            LogManager.Log(err.ToString(), LogType.System);
        }
        
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        // Clears the flag that Show set, before or after nothing else runs here.
        PKDataModel.Instance.isInArenaReward = false;
    }
    #endregion 引擎提供主要函数

    #region 控件的事件

    private void OnBtnCollectClick(GameObject button)
    {
        PKManager.Instance.RewardPKAllGet();
    }

	private void OnBtnCloseClick(GameObject  BUTTON){
		UnLoad(Panels.ArenaRewardPanel);
	}
    #endregion 控件的事件

    #region OtherMethod
    #endregion
}
