/*
 * Fills one side of a gang daily-fight pairing: the gang name and a win or fail sprite. bAttack
 * picks the left gang or the right gang of the same info. Awake caches the child widgets.
 * InitGangDailyFightData shows the cell with data or hides it when info is null.
 */
using UnityEngine;

public class GangDailyFightGroupCell : MonoBehaviour
{
    private const string mGangNameLabel = "1_Label";
    private const string mGangResult = "0_Result";
    private const string mLinSprite = "Sprite";
    private const string FailSpriteName = "huodongUI04_GFZ_fu_05";
    private const string WinSpriteName = "huodongUI04_GFZ_sheng_05";
    private UILabel gangNameLabel;
    private UISprite gangResult;
    private UISprite lineSprite;

    void Awake()
    {
        try
        {
            // FindChild on a missing child gives null, and GetComponent on it throws, which the
            // catch logs.
            gangNameLabel = transform.FindChild(mGangNameLabel).GetComponent<UILabel>();
            gangResult = transform.FindChild(mGangResult).GetComponent<UISprite>();
            // The result sprite stays hidden until data arrives. The line sprite is optional.
            NGUITools.SetActive(gangResult.gameObject, false);
            Transform lineTran = transform.FindChild(mLinSprite);
            if (null != lineTran)
            {
                lineSprite = lineTran.GetComponent<UISprite>();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GangDailyFightGroupCell, Awake " + e.StackTrace, LogType.Error);
        }
    }

    public void InitGangDailyFightData(GangManager.GangDailyFightInfo info, bool bAttack)
    {
        try
        {
            // A null info hides the cell and its line. The group panel uses this for empty slots.
            if (null == info)
            {
                NGUITools.SetActive(gameObject, false);
                if (null != lineSprite)
                {
                    NGUITools.SetActive(lineSprite.gameObject, false);
                }
                return;
            }
            NGUITools.SetActive(gameObject, true);
            NGUITools.SetActive(gangResult.gameObject, true);
            if (null != lineSprite)
            {
                NGUITools.SetActive(lineSprite.gameObject, true);
            }
            string gangName = bAttack ? info.leftName : info.rightName;
            // When both sides have the same guid, the attacking cell shows dictionary text 500024
            // instead of a name. The defending cell keeps rightName.
            if (info.leftGuid == info.rightGuid)
            {
                gangName = bAttack ? Config.GetDictionary(500024)._CN : info.rightName;
            }
            gangNameLabel.text = gangName;
            // result is read from the left side: Win gives the attacking cell the win sprite and
            // the defending cell the fail sprite, and Lost swaps them. End or Invalid clears the
            // sprite. Any other value keeps the previous sprite.
            if (info.result == (int)GangManager.GangResultType.Win)
            {
                gangResult.spriteName = bAttack ? WinSpriteName : FailSpriteName;
            }
            else if (info.result == (int)GangManager.GangResultType.Lost)
            {
                gangResult.spriteName = !bAttack ? WinSpriteName : FailSpriteName;
            }
            else if (info.result == (int)GangManager.GangResultType.End ||
                info.result == (int)GangManager.GangResultType.Invalid)
            {
                gangResult.spriteName = string.Empty;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GangDailyFightGroupCell, InitGangDailyFightData " + e.StackTrace, LogType.Error);
        }
    }
}
