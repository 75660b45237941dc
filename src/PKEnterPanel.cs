/*
 * Entry chooser between the offline and online arena. Each button closes this panel first, then
 * initialises and opens the chosen panel. Show hides the main UI through SwitchUI(false, false),
 * and UnLoad, reached from Close, switches it back on.
 */
using UnityEngine;
using SHJXCORE;

public class PKEnterPanel : BasePopPanel<object>
{

    public PKEnterPanel()
    {
    }

    void Start()
    {
        // Buttons are found by child name and wired in Start.
        UITool.AddButtonClick(this, "btn_offline", btn_offlineClickHandler);
        UITool.AddButtonClick(this, "btn_online", btn_onlineClickHandler);
    }

    void Update()
    {
    }

    private void btn_offlineClickHandler(GameObject button)
    {
        this.Close();        
        UIControl.Instance.Init(UIControl.SecendLevelUIType.OfflinePkPanel);
        // The offline confirm panel is hidden before the offline list panel opens.
        UIControl.GetPanel(Panels.OfflinePKConfirmPanel).gameObject.SetActive(false);
        UITool.OpenPanel(Panels.OfflinePkPanel, true);
    }

    private void btn_onlineClickHandler(GameObject button)
    {
        this.Close();
        UIControl.Instance.Init(UIControl.SecendLevelUIType.OnlinePKPanel);
        UITool.OpenPanel(Panels.OnlinePKPanel, true);
    }

    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false, false);
    }

    public override void Close()
    {
        this.UnLoad(Panels.PKEnterPanel);
    }
    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
    }
}
