/*
 * Shows the competition players from WukuiPKManage.Instance in pages of eight rows, each row made
 * of rank, name, career and combat power labels. Init wires the widgets once; OnEnable initialises
 * on first use and shows page 0, and the page buttons call OnPageChaned with the neighbouring
 * page. When the activity is no longer in the preparation phase, a page refresh calls the close
 * handle instead, which the owning panel sets through SetCloseHandle.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;
using selnero.message;

public class WukuiPlayerListPanel : PanelBase {

    /// <summary>
    /// Must match the eight row objects resolved in Init.
    /// </summary>
    const int COUNT_PER_PAGE = 8;

    const string closeButtonPath = "0_CloseBtn";
    const string playerListPath = "1_Items/";
    const string prePageButtonPath = "2_PageButtons/Left";
    const string nextPageButtonPath = "2_PageButtons/Right";
    const string pageInfoLabelPath = "2_PageButtons/PageLabel";

    public delegate void CloseDelegate();

    public CloseDelegate closeHandle;

    UIImageButton closeButton;
    /// <summary>
    /// Thirty-two labels, four per row at i*4 to i*4+3 in the order rank, name, career, combat
    /// power.
    /// </summary>
    List<UILabel> playerItemLabels = new List<UILabel>();
    UIButton prePageButton;
    UIButton nextPageButton;
    UILabel pageInfoLabel;
    
    int currentPage = 0;
    int MaxPage = 0;

    /// <summary>
    /// Keeps Init from running twice, which would register the click handlers a second time.
    /// </summary>
    bool iInit = false;

    public override void Init()
    {
        try
        {
            base.Init();

            closeButton = AddSubObject<UIImageButton>(closeButtonPath);
            UIEventListener.Get(closeButton.gameObject).onClick += OnCloseButtonClick;

            UILabel item = null;
            for (int index = 1; index <= 8; index++)
            {
                item = AddSubObject<UILabel>(playerListPath + index + "/Rank");
                playerItemLabels.Add(item);

                item = AddSubObject<UILabel>(playerListPath + index + "/PlayerName");
                playerItemLabels.Add(item);

                item = AddSubObject<UILabel>(playerListPath + index + "/Career");
                playerItemLabels.Add(item);

                item = AddSubObject<UILabel>(playerListPath + index + "/FightValue");
                playerItemLabels.Add(item);
            }

            pageInfoLabel = AddSubObject<UILabel>(pageInfoLabelPath);
            prePageButton = AddSubObject<UIButton>(prePageButtonPath);
            EventDelegate.Add(prePageButton.onClick, OnPrePageButtonClick);
            nextPageButton = AddSubObject<UIButton>(nextPageButtonPath);
            EventDelegate.Add(nextPageButton.onClick, OnNextPageButtonClick);

            iInit = true;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    void OnEnable()
    {
        try
        {
            if (!iInit)
            {
                Init();
            }
            OnPageChaned(0);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    /// <summary>
    /// MaxPage uses integer division, e.g. 17 players give 16/8+1 = 3 pages and 0 players give 1
    /// page because -1/8 truncates to 0. Row i on page p shows entry p*8+i with rank p*8+i+1, and
    /// rows past the end of the list are blanked.
    /// </summary>
    void OnPageChaned(int page)
    {
        try
        {
            IActivityStatusType status = (IActivityStatusType)WukuiPKManage.Instance.CurWuKuiInfo.SportStatus;
            if (status != IActivityStatusType.STATUS_PREPARE_START)
            {
                OnCloseButtonClick(null);
                return;
            }
            MaxPage = (WukuiPKManage.Instance.CompetitionPlayers.Count - 1) / COUNT_PER_PAGE + 1;
            currentPage = page;
            SetPageLabel();

            int index = 0;
            Msg_ChallengerInfo player = null;
            //播放数据
            for (int i = 0; i < COUNT_PER_PAGE; i++)
            {
                index = currentPage * COUNT_PER_PAGE + i;
                if (index < WukuiPKManage.Instance.CompetitionPlayers.Count)
                {
                    player = WukuiPKManage.Instance.CompetitionPlayers[index];
                    playerItemLabels[i * 4].text = (index + 1).ToString();
                    playerItemLabels[i * 4 + 1].text = player.Name;
                    playerItemLabels[i * 4 + 2].text = GameDefines.ProfessionName[player.CarrerId];
                    playerItemLabels[i * 4 + 3].text = player.Combatpower.ToString();
                }
                else
                {
                    playerItemLabels[i * 4].text = string.Empty;
                    playerItemLabels[i * 4 + 1].text = string.Empty;
                    playerItemLabels[i * 4 + 2].text = string.Empty;
                    playerItemLabels[i * 4 + 3].text = string.Empty;
                }
            }

            // The button states keep the page within 0 to MaxPage-1, so the prev and next handlers
            // do not check bounds themselves.
            prePageButton.isEnabled = currentPage > 0;
            nextPageButton.isEnabled = currentPage < MaxPage - 1;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    private void SetPageLabel()
    {
        pageInfoLabel.text = (currentPage + 1) + "/" + MaxPage;
    }

    /// <summary>
    /// Only one handler is kept; a later call replaces the earlier one.
    /// </summary>
    public void SetCloseHandle(CloseDelegate onClose)
    {
        closeHandle = onClose;
    }

    /// <summary>
    /// The button argument is unused, which is why OnPageChaned can pass null.
    /// </summary>
    void OnCloseButtonClick(GameObject button)
    {
        try
        {
            if (closeHandle != null)
            {
                closeHandle();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    void OnPrePageButtonClick()
    {
        OnPageChaned(currentPage - 1);
    }

    void OnNextPageButtonClick()
    {
        OnPageChaned(currentPage + 1);
    }
}
