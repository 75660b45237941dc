/*
 * Acts as one toggle tab of a ranking list. On first activation it creates its sub panel from a
 * prefab, sets it up for its type and table row, requests that row's data and shows it. Later
 * activations refresh the top three, show the panel and re-sort it, and switching the toggle off
 * hides the panel. RefreshUI and RefreshTopThree forward to the sub panel, so they need it to
 * exist.
 */
using UnityEngine;

public class RandItem : MonoBehaviour
{
    public RandList myTbl;

    private UIToggle toggleButton;
    private UILabel buttonNameLabel;
    private RandSubPanel subPanel;
    private GameObject parent;                 //父物体用来找到子窗口
    private int index;
	private int type;
    void Awake()
    {
        toggleButton = GetComponent<UIToggle>();
        buttonNameLabel = transform.FindChild("Label").GetComponent<UILabel>();

        EventDelegate.Add(toggleButton.onChange, OnToggleStatusChanged);
    }
    //初始化
    public void Init(RandList tbl, GameObject parent,int index,int type)
    {
        myTbl = tbl;
        buttonNameLabel.text = tbl.itemTitle;
        this.parent = parent;
        this.index = index;
		this.type = type;
    }

    //切换子类型的时候开启子面板并且请求子类型的面板数据
    public void OnToggleStatusChanged()
    {
        if (toggleButton.value)
        {
            if (subPanel == null)
            {
                GameObject gameObj = Resources.Load("UI/Main/RandList/RandSubPanel") as GameObject;
                if (gameObj != null)
                {
                    Vector3 vector = gameObj.transform.localPosition;
                    GameObject childObj = NGUITools.AddChild(parent, gameObj);
					// This writes the prefab's own saved position back to the prefab. The new
					// child keeps the position AddChild gave it.
					gameObj.transform.localPosition = vector;
                    subPanel = childObj.GetComponent<RandSubPanel>();
					subPanel.InitSubPanel(type);
                    subPanel.setTbl(myTbl);
                    subPanel.SetInfo();
                    // The data request is sent only on first activation, after setup and before
                    // Show.
                    RandListDataModle.Instance.GetRandList(myTbl.id);               //请求数据
                    subPanel.Show(true);
                }
            }
            else
            {
                subPanel.RefreshTopThree();
                subPanel.Show(true);
                subPanel.ReSort();
            }
        }
        else
        {
            if (subPanel != null)
            {
                subPanel.Hide(true);
            }
            
        }
    }

    //刷新UI
    public void RefreshUI()
    {
        // subPanel exists only after the toggle has been switched on once, and is null before
        // that.
        subPanel.UpdateInfo();
    }

    //更新前三名
    public void RefreshTopThree()
    {
        subPanel.RefreshTopThree();
    }

    public void setToggleValue(bool isTrue)
    {
        toggleButton.value = isTrue;
    }

}
