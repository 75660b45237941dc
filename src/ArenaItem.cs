/*
 * Acts as a tab toggle for the arena panel. The first time the toggle turns on, it loads the arena
 * prefab under the root passed to InitCopyItem. After that it shows or hides that panel as the
 * toggle changes. It also drives a red-point marker.
 */
using UnityEngine;
using ShjxCore;
using pbstruct;

public class ArenaItem : MonoBehaviour {

	private GameObject panelRoot;
	private PanelBase copyPanelBase;
	UIToggle toggleButton;
	Transform redPoint;


	void Awake () {
		toggleButton = GetComponent<UIToggle>();
		redPoint = transform.FindChild("Tag");
		redPoint.gameObject.SetActive(false);
		EventDelegate.Add(toggleButton.onChange, OnToggleStatusChanged);
	}

    public void InitCopyItem(GameObject root) {
		panelRoot = root;
	}

	/// <summary>
	/// UIToggle.current is the toggle raising onChange. Turning it on clears the red point.
	/// </summary>
	public void OnToggleStatusChanged()
    {
        if (UIToggle.current.value)
        {
            redPoint.gameObject.SetActive(false);
            if (null == copyPanelBase)
            {
                GameObject resObj = Resources.Load("UI/Main/CopyScene/Arena") as GameObject;
                GameObject copyPanelObj = NGUITools.AddChild(panelRoot, resObj);
                copyPanelBase = copyPanelObj.GetComponent<PanelBase>();
            }

            if (null != copyPanelBase)
            {
                copyPanelBase.Show(true);
            }
        }
        else
        {
            if (null != copyPanelBase)
            {
                copyPanelBase.Hide(true);
            }
        }
    }

    /// <summary>
    /// Any positive value shows the red point, and zero or below hides it.
    /// </summary>
    public void HaveReward(int isHave)
    {
        if(isHave>0)
        {
            redPoint.gameObject.SetActive(true);
        }
        else
        {
            redPoint.gameObject.SetActive(false);
        }
    }
}
