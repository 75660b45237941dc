/*
 * One row button in a TeamMatchPanel list. Init gives it the panel, an id and a display name, and
 * a click hands that id and name back to the panel's OnItemClick.
 */
using UnityEngine;

public class TeamMatchBtn : MonoBehaviour
{
	#region Private Field Definiton
    private const string mLabel = "Label";
	private UILabel label;

	private TeamMatchPanel mPanel;
	private string mName;
	private int mId = -1;
	#endregion
	
	#region Public Method Definition
	public TeamMatchBtn()
	{
	}

	void Awake()
	{
		try
		{
            this.label = this.transform.FindChild(mLabel).GetComponent<UILabel>();
		}
		catch(UnityException ex)
		{
			LogManager.Log("TeamMatchBtn,Awake Error: " + ex.StackTrace, LogType.ERROR);
		}
	}
	
	void Start()
	{
		if(null != this.gameObject)
		{
			// Assigning with = replaces any click handler already attached to this object.
			UIEventListener.Get(this.gameObject).onClick = this.OnSelfClick;
		}
	}
	//初始化
	public void Init(TeamMatchPanel panel,int id,string name)
	{
		try 
		{
			mPanel=panel; 
			mId=id;
			if(null!=this.label)
			{
				// mName is set only when the label was found, so without a label a click reports a
				// null name.
				mName=name;
				this.label.text=name;
			}
			
			
		} 
		catch (UnityException ex) 
		{
			LogManager.Log("TeamMatchBtn,Init Error: " + ex.StackTrace, LogType.ERROR);
		}
	}
	#endregion
	
	#region Private Method Definition
	
	private void OnSelfClick(GameObject button)
	{
		// Init must have run before any click, because mPanel is dereferenced here.
		this.mPanel.OnItemClick(mId,mName);

	}
	#endregion
}
