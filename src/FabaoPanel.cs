/*
 * Hosts the fabao screen: Init binds the back button, then initialises the attribute, show and
 * skill child panels in that order. Show and UnLoad switch the surrounding UI through
 * UIUtility.SwitchUI, and the accessors hand out the attribute and skill panels. FabaoAttrPanel's
 * model loader looks this panel up to decide whether to keep a loaded model.
 */
using UnityEngine;
using SHJXCORE;

public class FabaoPanel : PanelBase
{
    private const string mBackBtn = "BackBtn";
    private const string mAttrPanel = "FabaoAttrPanel";

    private UIButton   backBtn;
    private FabaoAttrPanel attrPanel;
    private FabaoShowPanel showPanel;
    private FabaoSkillPanel_New skillPanel;

    public override void Init()
    {
        try
        {
            base.Init();
            backBtn = AddSubObject<UIButton>(mBackBtn);
            UIEventListener.Get(backBtn.gameObject).onClick += OnBackBtnClick;
            attrPanel = AddSubObject<FabaoAttrPanel>(mAttrPanel);
            attrPanel.Init();

            showPanel = AddSubObject<FabaoShowPanel>("ShowPanel");
            showPanel.Init();

            skillPanel = AddSubObject<FabaoSkillPanel_New>("FabaoSkillPanel");
            skillPanel.Init();
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public override void Show(bool enable)
    {
        base.Show(enable);
        this.ShowTweenScale(false);
        UIUtility.SwitchUI(false,false);
    }

    /// <summary>
    /// Also unloads UIEffectPanel when one exists, then calls SwitchUI(false, true), the
    /// counterpart of the SwitchUI(false, false) call in Show.
    /// </summary>
    public override void UnLoad(string panelName)
    {
        try
        {
            base.UnLoad(panelName);
            UIEffectPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.UIEffectPanel) as UIEffectPanel;
            if (panel != null)
            {
                panel.UnLoad(Panels.UIEffectPanel);
            }
            UIUtility.SwitchUI(false,true);
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void OnBackBtnClick(GameObject btn)
    {
        UnLoad(Panels.FabaoPanel);
    }

    public FabaoAttrPanel GetFabaoAttrPanel()
    {
        return attrPanel;
    }

    public FabaoSkillPanel_New GetFabaoSkillPanel()
    {
        return skillPanel;
    }

}
