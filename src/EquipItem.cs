/*
 * Runs one category toggle of the equipment screen's parent EquipPanel. InitEquipItem takes its
 * EquipSmelterType from the first enum name found in the GameObject's name and hides the button
 * when that function is not open. Clicks keep one category button selected. SetToggleState
 * switches the parent to this category, creates its sub-panel on first use and refreshes the
 * parent's views.
 */
using UnityEngine;
using System;

public class EquipItem : MonoBehaviour
{
    PanelBase equipPanel;
    UIToggle toggleButton;
	GameObject panelRoot;
    EquipSmelterType type;

	public EquipItem()
	{
		
	}
    public void InitEquipItem(GameObject root)
    {
        // If no enum name is contained in the object's name, type keeps its default value.
        foreach (EquipSmelterType t in Enum.GetValues(typeof(EquipSmelterType)))
        {
            if (gameObject.name.Contains(t.ToString()))
            {
                type = t;
                break;
            }
        }
        toggleButton = GetComponent<UIToggle>();
        // Assigned with = rather than +=, so calling init again replaces the handler instead of
        // stacking it.
        UIEventListener.Get(toggleButton.gameObject).onClick = HandleClick;
        panelRoot = root;

        NGUITools.SetActive(gameObject, EquipDataModle.Instance.functionOpen(type));
    }

    void HandleClick(GameObject btn)
    {
        if (toggleButton.value)
        {
            EquipPanel panel = panelRoot.GetComponent<EquipPanel>();
            if (type == panel.smelterType)
            {
                return;               //同类型切换界面不进行相关操作
            }
            EquipWashPanel washPanel = panel.GetSubPanel(EquipSmelterType.Wash) as EquipWashPanel;
            // Unsaved wash results block the switch: the toggle is turned back off and a confirm
            // dialog decides. Confirming drops the unsaved state and switches. Cancelling
            // re-selects the current category's button (list index smelterType - 1) without
            // touching sub-panels.
            if (washPanel != null && washPanel.NeedSave)
            {
                toggleButton.value = false;
                string msg = Config.GetDictionary(522309)._CN;
                TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, msg,
                ConfirmTipsType.Cancel_Ok_Button, () =>               //.............. do some thing on left button 确认
                {
                    washPanel.NeedSave = false;
                    this.SetToggleState(true);
                }, () =>               //......... do some thing on right button 撤销
                {
                    for (int i = 0; i < panel.CategoryButtonList.Count; i++)
                    {
                        EquipItem item = panel.CategoryButtonList[i];
                        int index = (int)(panel.smelterType - 1);
                        panel.CategoryButtonList[i].SetToggleState(i == index, false);
                    }
                });
            }
            else
            {
                SetToggleState(true);
            }
        }
        else
        {
            // An off value is forced back on, so a click never leaves this button unselected.
            toggleButton.value = true;
        }
    }

    /// <summary>
    /// With subPanel false only the toggle visuals change. With true, sub-panels are also shown or
    /// hidden, and turning on makes this the parent's current category. The sub-panel is created
    /// through InitSubGrid and InitSubPanel only on the first selection and reused afterwards.
    /// </summary>
    public void SetToggleState(bool state, bool subPanel = true)
    {
        if (state)
        {
            toggleButton.value = true;
            EquipPanel panel = panelRoot.GetComponent<EquipPanel>();
            for (int i = 0; i < panel.CategoryButtonList.Count; i++)
            {
                EquipItem item = panel.CategoryButtonList[i];
                if (item != this)
                {
                    panel.CategoryButtonList[i].SetToggleState(false, subPanel);
                }
            }

            if (!subPanel)
            {
                return;
            }
            panel.smelterType = type;
            if (equipPanel == null)
            {
                panel.InitSubGrid();
                panel.InitSubPanel(out equipPanel);
            }
            if (equipPanel != null)
                equipPanel.Show(true);
            panel.UpdateEquipAndBagCellsClickType();
            panel.UpdateLeftPanel(false);

            panel.RefreshTogglesUI();

            panel.ShowStrengthTip();
            panel.SetGemTip();
            panel.ShowRefineTip();
            panel.SethelpTips();
            if (equipPanel != null)
                equipPanel.Show(true);

			panel.OnEquipClick(null, true, -1);

        }
        else
        {
            toggleButton.value = false;
            if (!subPanel)
            {
                return;
            }
            if (equipPanel != null)
                equipPanel.Hide(true);
        }
    }
}
