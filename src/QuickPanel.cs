/*
 * Shows eight preset chat phrases from the "chat_cfg" constant, split on '&', with one labelled
 * button per phrase. Callers use Init(ChatPanel) so the owning chat panel is stored before the
 * base Init wires the buttons. Clicking a phrase passes it to that chat panel, then hides this
 * panel and clears the chat panel's quick toggle, the same close steps the close button runs.
 */
using UnityEngine;

public class QuickPanel : PanelBase {

    private const string mCloseBtn                      = "2_CloseBtn";
    private const string mGeneralWordBtn                = "3_GeneralWord/UIGrid/Btn";

    private const int GeneralWordCount                  = 8;
    private const int maxPage                           = 2;
    
    private UIButton closeBtn;

    private ChatPanel chatPanel;

    /// <summary>
    /// Fixed at eight slots; Init fills indices 0 to 7.
    /// </summary>
    private UIButton[] generalWordBtnArr                = new UIButton[GeneralWordCount];
    private string[] normalWords;

    private int currentPage = 1;

    public override void Init()
    {
        try
        {
            closeBtn                                    = AddSubObject<UIButton>(mCloseBtn);
            UIEventListener.Get(closeBtn.gameObject).onClick += new UIEventListener.VoidDelegate(OnCloseBtnClick);

            Constant cons                               = Config.GetConstant("chat_cfg");
            if (null != cons)
            {
                // The config string needs at least eight '&'-separated phrases, because each
                // button reads normalWords[i].
                normalWords                             = cons.constant1.Split('&');

                for (int i = 0; i < GeneralWordCount; ++i)
                {
                    // Each button's name ends in its index, such as "Btn3", which the click
                    // handler reads back.
                    generalWordBtnArr[i]                = AddSubObject<UIButton>(mGeneralWordBtn + i);
                    UILabel tempLabel                   = AddSubObject<UILabel>(mGeneralWordBtn + i + "/label");
                    if (null != tempLabel)
                    {
                        tempLabel.text                  = normalWords[i];
                    }
                    UIEventListener.Get(generalWordBtnArr[i].gameObject).onClick += new UIEventListener.VoidDelegate(OnGeneralWordBtnClick);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("QuickPanel,Init Error: " + ex.StackTrace, LogType.Error);
        }
    }

    public void Init(ChatPanel chatPanel)
    {
        this.chatPanel = chatPanel;

        // The chat panel is stored first, since both click handlers call into it.
        Init();
    }
    
    private void OnCloseBtnClick(GameObject button)
    {
        NGUITools.SetActive(gameObject, false);
        chatPanel.SetQuickToggle(false);
    }

    private void OnGeneralWordBtnClick(GameObject button)
    {
        try
        {
            // Only the last character is taken, so "Btn5" gives "5"; this covers indices 0 to 9.
            string str                                  = button.name.Substring(button.name.Length - 1);
            int index                                   = System.Convert.ToInt32(str);
            string temp                                 = normalWords[index];
            chatPanel.SetEmotionData(temp);

            NGUITools.SetActive(gameObject, false);
            chatPanel.SetQuickToggle(false);
        }
        catch (UnityException ex)
        {
            LogManager.Log("QuickPanel,Init Error: " + ex.StackTrace, LogType.Error);
        }
    }
    
}
