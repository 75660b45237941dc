/*
 * Fills the feeding half of the beast screen. Init finds the name, experience, feed-count and
 * effect widgets and the three feed items by path, and it must run before InitBeastInfo.
 * InitBeastInfo reads the beast's config row and writes the level and experience text. It passes
 * one grass id to each feed item, builds the model and compares the id with the previous call to
 * decide whether to show a tip.
 */
using Messenger_client;
using UnityEngine;

public class GangBeastFeedPanel : PanelBase
{
    private const string beastNameLabelPath    =   "0_ModelShow/1_Label";
    private const string beastModelRootPath    =  "0_ModelShow/2_Model/Camera/ModelRoot";
    private const string beastExpSliderPath    =  "0_ModelShow/3_Exp/2_ExpFore";
    private const string beastExpLabelPath     =   "0_ModelShow/3_Exp/3_ExpLabel";
    private const string beastEffectRootPath   =   "0_ModelShow/4_EffectRoot";
    private const string timesLabelPath        =   "1_Feed/1_Times/Label";
    private const string beastFeedItemPath1    =   "1_Feed/2_FeedItem";
    private const string beastFeedItemPath2    =   "1_Feed/3_FeedItem";
    private const string beastFeedItemPath3    =   "1_Feed/4_FeedItem";

    private Transform effectRoot;
    private UILabel beastNameLabel;
    private Transform beastModelRoot;
    private UISlider beastExpSlider;
    private UILabel beastExpLabel;
    private UILabel timesLabel;
    private GangBeastFeedItem feedItem1;
    private GangBeastFeedItem feedItem2;
    private GangBeastFeedItem feedItem3;

    private int beastId;
    /// <summary>
    /// Id from the previous InitBeastInfo that found a config row. Init sets it to -1, so the first
    /// call never shows the tip.
    /// </summary>
    private int lastBeastId;

    private GameObject effect;
    public override void Init()
    {
        try
        {
            effectRoot = AddSubObject<Transform>(beastEffectRootPath);
            beastNameLabel = AddSubObject<UILabel>(beastNameLabelPath);
            beastModelRoot = AddSubObject<Transform>(beastModelRootPath);
            beastExpSlider = AddSubObject<UISlider>(beastExpSliderPath);
            beastExpLabel = AddSubObject<UILabel>(beastExpLabelPath);
            timesLabel = AddSubObject<UILabel>(timesLabelPath);
            feedItem1 = AddSubObject<GangBeastFeedItem>(beastFeedItemPath1);
            feedItem1.Init();
            feedItem2 = AddSubObject<GangBeastFeedItem>(beastFeedItemPath2);
            feedItem2.Init();
            feedItem3 = AddSubObject<GangBeastFeedItem>(beastFeedItemPath3);
            feedItem3.Init();
            lastBeastId = -1;
        }
        catch (UnityException ue)
        {
            LogManager.Log("GangBeastFeedPanel, Init " + ue.StackTrace,LogType.Error);
        }
    }
    public void InitBeastInfo(int beastId, string beastName, int besatExp, int beastFeedNum, long lastBeastDevilTime)
    {
        try
        {            
            this.beastId = beastId;
            BeastBase beast_tbl =  Config.GetBeastBase(beastId);
            if (beast_tbl != null)
            {                
                beastNameLabel.text = string.Format("{0} Lv.{1}", beastName, beast_tbl.level);
                // A next-level id of zero or less pins the bar full, and the label shows levelExp
                // on both sides whatever experience was passed.
                if (beast_tbl.nextLevelId <= 0)
                {
                    beastExpSlider.value = 1.0f;
                    beastExpLabel.text = string.Format("{0}/{1}", beast_tbl.levelExp, beast_tbl.levelExp); 
                }
                else
                {
                    // The bar shows the fraction of the level's requirement: 30 exp against a
                    // levelExp of 120 gives 0.25 and the label "30/120".
                    beastExpSlider.value = (float)besatExp / (float)beast_tbl.levelExp;
                    beastExpLabel.text = string.Format("{0}/{1}", besatExp, beast_tbl.levelExp); 
                }                
                // The first argument is the number of feeds left: with a maximum of 5 and
                // beastFeedNum 2, it shows 3 of 5.
                timesLabel.text = string.Format(Config.GetDictionary(522759)._CN, GangManager.Instance.MaxGangBeastFeedTimes - beastFeedNum, GangManager.Instance.MaxGangBeastFeedTimes);
                // Slots 1 to 3 take grassId entries 0 to 2, so the row needs at least three grass
                // ids.
                feedItem1.InitFeedItemInfo(1, beast_tbl.grassId[0], beastFeedNum);
                feedItem2.InitFeedItemInfo(2, beast_tbl.grassId[1], beastFeedNum);
                feedItem3.InitFeedItemInfo(3, beast_tbl.grassId[2], beastFeedNum);

                ShowBeastModel(beast_tbl.resId);

                // lastBeastId only changes when a row was found, so a missing row leaves the
                // comparison against the last beast that was shown.
                if (lastBeastId != -1 && lastBeastId != beastId)
                {
                     //播放升级提示
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7091)._CN, Color.green,0);
                }
                lastBeastId = beastId;
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log("GangBeastFeedPanel, InitBeastInfo " + ue.StackTrace,LogType.Error);
        }
    }

    private void ShowBeastModel(int resId)
    {
        try
        {
            // The model is built only while the root is empty, so later calls keep the model
            // already under it, even with another resId.
            if (beastModelRoot.childCount <= 0)
            {
                //修改模型位置
                float ratio = (Screen.width * 1.0f) / Screen.height;

                // Only z is scaled, by 1.775 / ratio. At a ratio of 1.775 it stays the same, and
                // at 2.0 a z of 100 becomes 88.75.
                beastModelRoot.localPosition = new Vector3(beastModelRoot.localPosition.x, beastModelRoot.localPosition.y, beastModelRoot.localPosition.z * 1.775f / ratio);
                
                ResUtil.CreateUIModel(resId, beastModelRoot);
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log("GangBeastFeedPanel, ShowBeastModel " + ue.StackTrace,LogType.Error);
        }
    }
}
