/*
 * Builds a drop-down list of TeamMatch entries whose matchType equals the type passed to Init,
 * with one TeamMatchBtn per entry, and returns the choice to the owning TeamPublishPanel. Picking
 * a row sends its id and name through OnToggleCheck, while clicking the panel itself sends -1 and
 * an empty name. Either way the panel then destroys itself. Awake must have found the grid and
 * background before Init, because AddDetailItem lays the items into them.
 */
using System.Collections.Generic;
using SHJXCORE;
using selnero;
using selnero.message;
using UnityEngine;

public class TeamMatchPanel : MonoBehaviour
{
	#region Private Field Definiton
	private const string mScrollView =  "ScrollView";
	private const string mScrollGrid = "ScrollView/ScrollGrid";
	private const string mBg = "BG";

    private UIScrollView scrollView;
	private UIGrid grid;
	private UISprite bg;
	#endregion
	
	#region Public Method Definition
    private TeamPublishPanel mItem;
	public TeamMatchPanel()
	{
	}

    /// <summary>
    /// Stays -1 until Init sets it; AddDetailItem compares each entry's matchType against it.
    /// </summary>
    private int  teamSelectType = -1;

	void Awake()
	{
		try
		{
            this.scrollView = this.transform.FindChild(TeamMatchPanel.mScrollView).GetComponent<UIScrollView>();
            this.grid = this.transform.FindChild(TeamMatchPanel.mScrollGrid).GetComponent<UIGrid>();
            this.bg = this.transform.FindChild(TeamMatchPanel.mBg).GetComponent<UISprite>();
		}
		catch(UnityException ex)
		{
			LogManager.Log("TeamMatchPanel,Awake Error: " + ex.StackTrace, LogType.ERROR);
		}
	}
	
	void Start()
	{
		if(null != this.gameObject)
		{
			UIEventListener.Get(this.gameObject).onClick = this.OnSelfClick;
		}
	}
	//初始化
	public void Init(TeamPublishPanel item,int mtype)
	{
        this.mItem = item;
		this.teamSelectType = mtype; // 保存队伍类型
        this.AddDetailItem(Panels.TeamMatchBtn);
	}
	#endregion
	

	#region Private Method Definition
	
	private void AddDetailItem(string path)
	{
		try
		{
            int count = 0;
            foreach (KeyValuePair<int, TeamMatch> pair in TeamMatch.m_dicValues)
            {
                TeamMatch teamMatch = pair.Value;
                if (null == teamMatch)
                {
                    continue;
                }
                if(teamMatch.matchType != this.teamSelectType)
                {
                    continue;
                }
                // The prefab is loaded again for each matching entry.
                GameObject asset = Resources.Load(path) as GameObject;
                GameObject item = GameObject.Instantiate(asset) as GameObject;
                item.transform.parent = this.grid.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                ++count;
                TeamMatchBtn info = item.GetComponent<TeamMatchBtn>();
                if(null != info)
                {
                    info.Init(this, teamMatch.id ,teamMatch.matchName);
                }

            }
			// The background grows 57 units per row: three matching entries give a height of 171,
			// and zero matches give zero.
			this.bg.height=count*57;
			this.grid.Reposition();

			if(null != this.scrollView)
			{
				// Called after Reposition so the scroll view measures the newly placed rows.
				this.scrollView.ResetPosition();
			}
		}
		catch(UnityException ex)
		{
			LogManager.Log("TeamMatchPanel,AddDetailItem Error: " + ex.StackTrace, LogType.ERROR);
		}
	}
    public void OnItemClick(int id,string name)
    {
        mItem.OnToggleCheck(id,name);
        Destroy(gameObject);
    }

    private void OnSelfClick(GameObject button)
    {
        mItem.OnToggleCheck(-1, string.Empty);
        Destroy(gameObject);
    }

    /// <summary>
    /// 清理组件
    /// </summary>
    private void Clear() 
    { 
        try 
        {
            // Destroy is deferred to the end of the frame, so the children stay in place and the
            // cached count stays valid while looping.
            for (int i = 0, cnt = grid.transform.childCount; i < cnt; i++)
            {
                Destroy(grid.transform.GetChild(i).gameObject);
            }
            Destroy(gameObject);
        } 
        catch (UnityException ex) 
        { 
            LogManager.Log("TeamMatchPanel,Clear Error: " + ex.StackTrace, LogType.ERROR); 
        }
    }
	#endregion
}
