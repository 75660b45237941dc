/*
 * Turns an effect type into the inputs for a shared effect panel: a list of sprite names and a
 * bundle id. The global instance records the requested type, fills both values in a switch, then
 * finds the panel or builds it through UIControl. A new panel is placed on the effect layer and
 * initialised before its data is set. CheckUI_Effect only re-shows a panel that already exists.
 */
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;

/// <summary>
/// Critical_n is fixed at 0 and each later member counts up by one, so inserting a member ahead of
/// others shifts their numeric values.
/// </summary>
public enum UI_effect_Type
{
    Critical_n = 0,
    n_Critical,
    equipStrengthSuccess,
    equipStrengthFail,
    equipRefineSuccess,
    equipRefineFail,
    equipInheritSuccess,
    equipInheritFail,
    cultivateSuccess,
    cultivateFail,
    advancedSuccess,
    advancedFail,
    flower,
    flowerEx,

    weddingGuestFirework,
}
public class UIEffectManager : Singleton<UIEffectManager> 
{
    /// <summary>
    /// Set before the panel lookup, so it holds the last requested type even when no panel could be
    /// found or created.
    /// </summary>
    public UI_effect_Type curType;

    /// <summary>
    /// Bundle ids handed to the panel. Every sprite-based type uses ui_succeed; only the flower,
    /// flowerEx and firework types use their own ids.
    /// </summary>
    public int ui_succeed = 1483;
    public int ui_flower = 1428;
    public int ui_flower_ex = 1506;
    public int ui_weddingGuestFirework = 1484;

    public string critical_n = "baojiXbei_01";
    public string n_critical = "Xbeibaoji_01";

    public string refineSuccess = "jinglianchenggong02_01";
    public string refineFail = "jinglianshibai02_01";

    public string inheritSuccess = "chuanchengchenggong02_01";
    public string inheritFail = string.Empty;

    public string advancedSuccess = "jinjiechenggong02_01";
    public string advancedFail = "jinjieshibai02_01";

    public string cultivateSuccess = "peiyangchenggong";
    public string cultivateFail = "peiyangshibai";

    /// <summary>
    /// Format template with one placeholder, filled only by the two critical cases.
    /// </summary>
    public string Times = "Xbeibaoji_{0}_01";

    /// <summary>
    /// Builds the sprite list for the effect panel: the main image, plus a multiplier digit sprite
    /// for critical types. Flower and firework types pass no sprites, only a bundle.
    /// </summary>
    public void showEffect(UI_effect_Type type, int time = -1)
    {
        curType = type;

        List<string> paths = new List<string>();
        // Stays 0 only when no case matches, that is, for integer values cast to the enum that
        // match no named member.
        int bundle = 0;
        switch (type)
        {
            // Strength results reuse the refine sprites.
            case UI_effect_Type.equipStrengthSuccess:
                {
                    paths.Add(refineSuccess);
                    bundle = ui_succeed;
                    break;
                }
            case UI_effect_Type.equipStrengthFail:
                {
                    paths.Add(refineFail);
                    bundle = ui_succeed;
                    break;
                }
            case UI_effect_Type.Critical_n:
                {
                    paths.Add(critical_n);
                    // time fills the multiplier digit in the sprite name, e.g. 3 gives
                    // "Xbeibaoji_3_01"; the default -1 yields "Xbeibaoji_-1_01".
                    paths.Add(string.Format( Times,time));
                    bundle = ui_succeed;
                    break;
                }
            case UI_effect_Type.n_Critical:
                {
                    paths.Add(n_critical);
                    paths.Add(string.Format(Times, time));
                    bundle = ui_succeed;
                    break;
                }
            case UI_effect_Type.equipRefineSuccess:
                {
                    paths.Add(refineSuccess);
                    bundle = ui_succeed;
                    break;
                }
            case UI_effect_Type.equipRefineFail:
                {
                    paths.Add(refineFail);
                    bundle = ui_succeed;
                    break;
                }
            case UI_effect_Type.equipInheritSuccess:
                {
                    paths.Add(inheritSuccess);
                    bundle = ui_succeed;
                    break;
                }
            case UI_effect_Type.equipInheritFail:
                {
                    paths.Add(inheritFail);
                    bundle = ui_succeed;
                    break;
                }
            case UI_effect_Type.cultivateSuccess:
                {
                    paths.Add(cultivateSuccess);
                    bundle = ui_succeed;
                    break;
                }
            case UI_effect_Type.cultivateFail:
                {
                    paths.Add(cultivateFail);
                    bundle = ui_succeed;
                    break;
                }
            case UI_effect_Type.advancedSuccess:
                {
                    paths.Add(advancedSuccess);
                    bundle = ui_succeed;
                    break;
                }
            case UI_effect_Type.advancedFail:
                {
                    paths.Add(advancedFail);
                    bundle = ui_succeed;
                    break;
                }
            // No sprite is added, so the panel gets an empty list together with this bundle.
            case UI_effect_Type.flower:
                {
                    bundle = ui_flower;
                    break;
                }
				
		case UI_effect_Type.flowerEx:
                {
                    bundle = ui_flower_ex;
                    break;
                }
		case UI_effect_Type.weddingGuestFirework:
                {
                    bundle = ui_weddingGuestFirework;
                    break;
                }				
            // Leaves paths empty and bundle at 0, and the panel still receives them.
            default:
                break;
        }
        // The panel is created on first use, then reused by resetting its tweens before new
        // sprites are applied.
        UIEffectPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.UIEffectPanel) as UIEffectPanel;
        if (panel == null)
        {
            // Builds the panel through UIControl, then looks it up again. If that lookup still
            // gives null, the request is dropped and nothing is shown.
            UIControl.Instance.Init(UIControl.SecendLevelUIType.UIEffectPanel);
            panel = UIControl.Instance.PanelManager.GetPanel(Panels.UIEffectPanel) as UIEffectPanel;
            if (panel != null)
            {
                // The layer is set only when the panel is created; a reused panel keeps the layer
                // it already has.
                panel.gameObject.layer = LayerMask.NameToLayer(GameDefines.LayerEffect);
                panel.Init();
                panel.SetInfo(paths, bundle);
            }
        }
        else
        {
            // Always true in this branch, because the outer check has already ruled out null.
            if (panel != null)
            {
                panel.Show(true);
                panel.Reset();
                panel.SetInfo(paths, bundle);
            }
        }
    }

    /// <summary>
    /// Re-shows the effect panel if it already exists and does nothing otherwise.
    /// </summary>
    public void CheckUI_Effect()
    {
        UIEffectPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.UIEffectPanel) as UIEffectPanel;
        if (panel != null)
        {
            panel.Show(true);
        }
    }
}
