/*
 * Shows a popup for hiring mercenaries, with one cell for each entry in
 * TeamModel.Instance.teamHireList. Each cell reports its toggle back through ReceiveToggleState.
 * Callers call InitHirePanel to store the copy id and InitHireCell to build the cells. The hire
 * button then sends the lanId of every selected entry, with that copy id, to the game server and
 * unloads the panel. Selection state lives on the shared list entries, not in the cells, so it is
 * cleared each time the cells are rebuilt.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;
using selnero.message;

public class TeamHirePanel : PanelBase
{
    const string mCloseBtnPath = "1_CloseBtn";
    const string mHireBtnPath = "4_HireBtn";
    const string mHireInfoLabelPath = "5_InfoLabel";
    const string mHireTimesLabelPath = "6_TimesLabel";
    const string mGridPath = "7_Grid";

    UIButton closeBtn;
    UILabel hireInfoLabel;
    UILabel hireTimesLabel;
    UIButton hireBtn;
    UIGrid grid;
    GameObject cellPrefab;
    int copyId;// 副本ID， 需要发给服务器

    #region Public Methods
    public TeamHirePanel()
    {
    }

    void Awake()
    {
        // Loaded once here so InitHireCell can clone it for every row. If the load fails,
        // cellPrefab is null and no cells are created.
        cellPrefab = Resources.Load("UI/Main/Team/TeamHireCellPanel") as GameObject;
    }
    public override void Init()
    {
        base.Init();
        closeBtn = AddSubObject<UIButton>(mCloseBtnPath);
        hireBtn = AddSubObject<UIButton>(mHireBtnPath);
        hireInfoLabel = AddSubObject<UILabel>(mHireInfoLabelPath);
        hireTimesLabel = AddSubObject<UILabel>(mHireTimesLabelPath);
        grid = AddSubObject<UIGrid>(mGridPath);
    }

    void Start()
    {
        if (null != closeBtn)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick += onCloseBtnClick;
        }
        if (null != hireBtn)
        {
            UIEventListener.Get(hireBtn.gameObject).onClick += onHireBtnClick;
        }

        // This runs in Start, so Init must already have set hireInfoLabel. The text is read from
        // config dictionary entry 7836.
        hireInfoLabel.text = Config.GetDictionary(7836)._CN;// 设置标签信息
    }

    public void InitHirePanel(int copyId)
    {
        this.copyId = copyId;
    }

    void ResetScrollViewList()
    {
        if (null != grid)
        {
            List<GameObject> items= new List<GameObject>();
            for (int i = 0, cnt = grid.transform.childCount; i < cnt; i++)
            {
                items.Add(grid.transform.GetChild(i).gameObject);
            }
            for (int i = 0; i < items.Count; i++)
            {
                DestroyImmediate(items[i]);
            }
        }
    }


    public void InitHireCell(int leftTimes)
    {
        ResetScrollViewList();
        if (null != grid)
        {
            for (int i=0; i<TeamModel.Instance.teamHireList.Count; i++)
            {
                // Clears any earlier selection, so a rebuilt list starts with nothing chosen for
                // hire.
                TeamModel.Instance.teamHireList[i].bSelect = false;

                if (null != cellPrefab)
                {
                    GameObject go = Instantiate(cellPrefab) as GameObject;
                    if (null != go)
                    {
                        TeamHireCellPanel tc = go.GetComponent<TeamHireCellPanel>();
                        if (null != tc)
                        {
                            // The index i passed here is the value the cell later hands to
                            // ReceiveToggleState.
                            tc.Init(this, i, TeamModel.Instance.teamHireList[i].name, TeamModel.Instance.teamHireList[i].careerId, 
                                TeamModel.Instance.teamHireList[i].fightValue, TeamModel.Instance.teamHireList[i].hireMoney);
                        }
                        go.transform.parent = grid.transform;
                        go.transform.localPosition = Vector3.zero;
                        go.transform.localScale = Vector3.one;
                    }
                }
            }
            grid.Reposition();
        }

        // The format string from config entry 7837 receives leftTimes as its single argument.
        hireTimesLabel.text = string.Format(Config.GetDictionary(7837)._CN,leftTimes);
    }


    public void ReceiveToggleState(int index, bool bSelect)
    {
        // Indexes outside the list are ignored instead of throwing.
        if (index<0 || index>=TeamModel.Instance.teamHireList.Count)
        {
            return;
        }

        TeamModel.Instance.teamHireList[index].bSelect = bSelect;
    }
    #endregion

    #region Private Methods
    void onHireBtnClick(GameObject button)
    {
        // Only entries still flagged bSelect are added; if none are, the message is sent with no
        // ids. copyId is still 0 unless InitHirePanel ran first.
        CGLansquenetSelect clansquenetSelect = new CGLansquenetSelect();
        for (int i = 0; i < TeamModel.Instance.teamHireList.Count; i++)
        {
            if (TeamModel.Instance.teamHireList[i].bSelect)
            {
                clansquenetSelect.AddLansquenetId(TeamModel.Instance.teamHireList[i].lanId);
            }
        }

        clansquenetSelect.SetCopySceneId(copyId);
        NetManager.Instance.SendToGameServer(clansquenetSelect);
        UnLoad(Panels.TeamHirePanel);
    }

    void onCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.TeamHirePanel);
    }
    #endregion
}
