/*
 * Gives each server-area button its caption and routes its clicks. Init sets the label to the area
 * id followed by dictionary text 3030. Start hooks the click and forwards the stored id to the
 * SelectServerPanel, if that panel exists.
 */
using UnityEngine;

public class AreaBtn : MonoBehaviour {

	public delegate void OnClickHandle(int areaId);

	OnClickHandle onClickHandle = null;

	private UILabel label;

	private int areaId;

	void Awake()
	{
		// The label is looked up in Awake, so it is ready before Start runs.
		label =transform.Find ("Label").GetComponent<UILabel> ();
	}

	// Use this for initialization
	void Start () {
		UIEventListener.Get(gameObject).onClick += OnSelfClick;

		SelectServerPanel selectServerPanel =  UIControl.GetPanel("SelectServerPanel") as SelectServerPanel;
		
		if (null != selectServerPanel)
		{
			onClickHandle += selectServerPanel.OnBtnAreaClick;
		}
	}

	/// <summary>
	/// 初始化按钮信息
	/// </summary>
	/// <param name="areaId">大区信息</param>
	public void Init(int areaId)
	{
		this.areaId = areaId;
        label.text = this.areaId + Config.GetDictionary(3030)._CN;
	}

	void OnSelfClick(GameObject btn)
	{
		onClickHandle(areaId);
	}
}
