/*
 * Binds one entry of the NewPlay table to an icon and a name label. When the entry's function is
 * above zero, clicking the icon closes the owning panel and every second-level UI, then opens the
 * function's panel through ExaminationTool. Init logs a failure instead of throwing.
 */
using System;

using UnityEngine;

using SHJXCORE;



public class NewPlayItem : MonoBehaviour
{
	public	NewPlayPanel	newPlayPanel;
	public	NewPlay			newPlayTbl;
    private UISprite        icon;
    private UILabel         name;

	
	void Start ()
	{
	    UIButton btn = this.transform.FindChild("Icon").GetComponent<UIButton>();
        UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;
	}

    public void Init(NewPlay tbl)
    {
        try
        {
            newPlayTbl = tbl;

            UISprite icon = this.transform.FindChild("Icon").GetComponent<UISprite>();
            this.name = transform.FindChild("Name").GetComponent<UILabel>();

            icon.spriteName = newPlayTbl.iconName;
            this.name.text = newPlayTbl.name;
        }
        catch (Exception ex)
        {
            LogManager.Log(ex.StackTrace);
        }

    }

    void OnBtnClick(GameObject go)
    {
        // A function of zero or less makes the click do nothing.
        if (newPlayTbl.function > 0)
        {
            newPlayPanel.CloseMe();

            // 关闭所有直接界面
            UIControl.Instance.PanelManager.HideAllSecendLevelUI();

            ExaminationTool.OpenPanel(newPlayTbl.function);
        }
    }
}
