/*
 * Single entry point for tips. The colour-and-time overloads build a fresh handler for the
 * requested TipsSystemType in Init, call it once and drop it with Release, so these handlers keep
 * no state between calls. Confirm dialogs instead go through one long-lived TipsConfirm, because
 * its OK and cancel clicks must reach the instance that holds the callbacks.
 */
using System;
using UnityEngine;
using ValvaLor;

public class TipsManager
{

    static TipsBase tipsBase= null;
    static TipsConfirm sTipsConfirm=new TipsConfirm();
    /// <summary>
    /// Types without a case leave tipsBase null, so only the six listed types may be passed to the
    /// colour-and-time SetTips. ConfirmTips maps to a TipsConfirm, which does not override that
    /// overload and therefore returns null.
    /// </summary>
    static void Init(int TipsIndex)
    {
        switch (TipsIndex)
        {
            case (int)TipsSystemType.BigFloatWordTips:
                tipsBase = new TipsBigFloatWordTips();
                break;
            case (int)TipsSystemType.FloatWordTips:
                tipsBase = new TipsFloatWord();
                break;
            case (int)TipsSystemType.ConfirmTips:
                tipsBase = new TipsConfirm();
                break;
            case (int)TipsSystemType.NoticeTips:
                tipsBase = new TipsNotice();
                break;
            case (int)TipsSystemType.BigWord:
                tipsBase = new TipsBigWord();
                break;
            case (int)TipsSystemType.FloatWordExTips:
                tipsBase = new TipsFloatWordEx();
                break;
            default:
                break;
        }
    }

    static void Release()
    {
        tipsBase = null;
    }

    /// <summary>
    /// Tips服务器使用
    /// </summary>
    /// <param name="tipsType"></param>
    /// <param name="content"></param>
    /// <param name="color"></param>
    /// <param name="time"></param>
    public static PanelBase SetTips(TipsSystemType tipsType, string content, Color color,float time=0)
    {
        //剧情过程当中不安排网络收到的系统公告
        if (!SequenceManager.Instance.IsPlaying((int)SingleSequenceID.PassSequence) && SequenceManager.Instance.IsPlaying())
        {
            // A tip is dropped while some sequence is playing unless PassSequence is one of the
            // sequences playing.
            return null;
        }

        Init((int)tipsType);
        PanelBase rs = tipsBase.SetTips(content, color, time);
        Release();
        return rs;
    }



    /// <summary>
    /// Without a colour the tip is red, the colour the code gives its refusals and warnings.
    /// </summary>
    public static PanelBase SetTips(TipsSystemType tipsType, string content)
    {
        return SetTips(tipsType, content, Color.red);
    }

    public static PanelBase SetTips(TipsSystemType tipsType, int content, Color color, float time = 0)
    {
        // The dictionary ID is replaced by its _CN text before the string overload runs.
        return SetTips(tipsType, Config.GetDictionary(content)._CN,color, time);
    }

    /// <summary>
    /// tipsType is ignored and the sequence check is skipped; this overload always opens the
    /// confirm dialog.
    /// </summary>
    public static PanelBase SetTips(TipsSystemType tipsType, string title, string content, ConfirmTipsType type, Action sureHandle = null, Action cancelHandle = null)
    {
        return sTipsConfirm.SetTips(title, content, type, sureHandle, cancelHandle);
    }

    public static void OnOKButtonClick(GameObject button)
    {
        sTipsConfirm.OnOKButtonClick(button);
    }

    public static void OnCancelButtonClick(GameObject button)
    {
        sTipsConfirm.OnCancelButtonClick(button);
    }
}
