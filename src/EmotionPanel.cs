/*
 * Implements a chat emoticon picker with two scrollable pages of 32 buttons, each showing a
 * numbered sprite. Init builds the buttons and wires the close button, scroll view and page
 * clicks. Each LateUpdate polls the scroll bar to keep the page indicator current. When a drag
 * ends, the bar snaps to one page or the other. A click on a page is resolved by touch position to
 * a single cell, whose text is read from Config and passed to the ChatPanel set through
 * Init(ChatPanel).
 */
using UnityEngine;
using SHJXCORE;
using System;

public class EmotionPanel : PanelBase {
    private const string mCloseBtn = "2_CloseBtn";
    private const string mEmotionGrid = "4_EmotionPanel/UIGrid";
    private const string emotionPrefabPath = "UI/Main/Chat/emotionBtn";
    private const string emotionSpriteName = "emo";
    private const string mMainObj = "4_EmotionPanel/ScrollView/Grid";
    private const string mScrollView = "4_EmotionPanel/ScrollView";
    private const string mScrollBar = "4_EmotionPanel/ScrollBar";
    /// <summary>
    /// Highlight objects for the page indicator, one per page; RefeshTabIndex shows only the one
    /// matching the current scroll position.
    /// </summary>
    private string[] mTabIndexForeArray = { "4_EmotionPanel/TabIndexs/TabIndex1/Fore", "4_EmotionPanel/TabIndexs/TabIndex2/Fore" };
    private const float deviationValue = 0.08f;
    /// <summary>
    /// Config dictionary key of the first emotion; an emotion's key is this plus its overall index,
    /// so page 1, cell 3 gives 8940 + 35 = 8975.
    /// </summary>
    private const int emotionStartIndex = 8940;
    private const int maxEmotionInOnePage = 32;
    /// <summary>
    /// Only the first 36 of the 64 built buttons produce text; OnEmotionBtnClick ignores clicks on
    /// higher indexes.
    /// </summary>
    private const int totalEmotionNum = 36;
    private const int pageCount = 2;
    private UIButton closeBtn;
    private UIGrid emotionGrid;
    private UIScrollBar scrollBar;
    private UnityEngine.Transform[] mTabIndexTransArray = new UnityEngine.Transform[2];
    private GameObject emotionBtnPrefab;
    private ChatPanel chatPanel;
    /// <summary>
    /// Sixty-four sprites, two pages of 32; Init fills it in order, so its length decides how many
    /// buttons are created.
    /// </summary>
    private UISprite[] emotionButtonList = new UISprite[64];
    /// <summary>
    /// Snap targets for the scroll bar: 0 shows the first page and 1 the second.
    /// </summary>
    private float[] valueArr = new float[] { 0, 1.0f };
    /// <summary>
    /// Scroll bar value after the last snap; OnDragFinished measures each drag against it.
    /// </summary>
    private float lastScrollBarValue = 0;
    /// <summary>
    /// Copy of the bar value, refreshed in SelfLateUpdate and read by OnDragFinished and
    /// RefeshTabIndex.
    /// </summary>
    private float scrollBarValue = 0;
    private int defenceTabIdx = 0;

    public EmotionPanel() 
        : base()
    {
    }
    #region PanelBase
    public override void Init() {
        try {
            closeBtn = AddSubObject<UIButton>(mCloseBtn);
            UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
            UIScrollView scrollView = AddSubObject<UIScrollView>(mScrollView);
            scrollView.onDragFinishedEx = OnDragFinished;
            scrollBar = AddSubObject<UIScrollBar>(mScrollBar);
            for (int i = 0; i < pageCount; i++) {
                mTabIndexTransArray[i] = this.AddSubObject<UnityEngine.Transform>(mTabIndexForeArray[i]);
            }
            UnityEngine.Transform mainObj = AddSubObject<UnityEngine.Transform>(mMainObj);
            emotionGrid = AddSubObject<UIGrid>(mEmotionGrid);
            emotionBtnPrefab = UnityEngine.Resources.Load(emotionPrefabPath) as GameObject;
            for(int i = 0; i < emotionButtonList.Length; i++) {
                //父Grid
                int pageOrder = i / maxEmotionInOnePage;    //页水平排序
                UnityEngine.Transform pageTrans = mainObj.GetChild(pageOrder);
                // The click handler sits on the page, not on each button. The cell is found later
                // from the touch position, and the page's name must parse as its page number.
                UIEventListener.Get(pageTrans.gameObject).onClick = OnEmotionBtnClick;

                //子Grid
                UnityEngine.Transform itemGridTrans = pageTrans.FindChild("Grid");
                // Children are appended in creation order, so child k of a page grid is emotion k
                // of that page, which GetCellIndex relies on.
                GameObject fileEmotionObj = NGUITools.AddChild(itemGridTrans.gameObject, emotionBtnPrefab);
                // Object names: i from 0 to 9 gives 00..09, and the rest give 10..63.
                if(i + 1 <= 10) {
                    fileEmotionObj.name = "0" + i;
                } else {
                    fileEmotionObj.name = "" + i;
                }
                UISprite emotionSprite = fileEmotionObj.GetComponent<UISprite>();
                // Sprite numbers start at 1: i = 0 gives emo01, i = 9 gives emo10 and i = 63 gives
                // emo64.
                if(i + 1 < 10) {
                    emotionSprite.spriteName = emotionSpriteName + string.Format("{0}", "0" + (i + 1));
                } else {
                    emotionSprite.spriteName = emotionSpriteName + string.Format("{0}", "" + (i + 1));
                }
                emotionButtonList[i] = emotionSprite;
            }
            emotionGrid.sorted = true;
            emotionGrid.Reposition();
            // scrollBarValue is still 0 here, so tab 0 is shown.
            RefeshTabIndex();
        } catch(UnityEngine.UnityException expObj) {
            LogManager.Log("EmotionPanel,Init Error: " + expObj.StackTrace, LogType.error);
        }
    }

    protected override void SelfLateUpdate() {
        try {
            base.SelfLateUpdate();
            //判断ScrollBar是否变化
            if(null != scrollBar && scrollBarValue != scrollBar.value) {
                scrollBarValue = scrollBar.value;
                RefeshTabIndex();
            }
        } catch(UnityEngine.UnityException expObj) {
            LogManager.Log("EmotionPanel,LateUpdate Error: " + expObj.StackTrace, LogType.error);
        }
    }

    /// <summary>
    /// Use this overload to open the panel, because OnEmotionBtnClick passes the chosen text to
    /// chatPanel, which the parameterless Init leaves unset.
    /// </summary>
    public void Init(ChatPanel chatPanel) {
        this.chatPanel = chatPanel;
        Init();
    }
    #endregion

    #region ButtonClick
    private void OnCloseBtnClick(GameObject button) {
        // Hides rather than destroys, so the built buttons stay for the next opening.
        NGUITools.SetActive(base.gameObject, false);
    }

    private void OnEmotionBtnClick(GameObject button) {
        try {
            int pageOrder = Convert.ToInt32(button.name);
            UnityEngine.Transform selectTrans = this.FindSubObject<UnityEngine.Transform>(mMainObj).GetChild(pageOrder).FindChild("Grid");
            int itemOrder = GetCellIndex(selectTrans);
            if(itemOrder < 0) {
                return;
            }
            // Turns the in-page cell into an overall index, so page 1, cell 3 gives 35.
            itemOrder += pageOrder * maxEmotionInOnePage;
            if(itemOrder >= totalEmotionNum) {
                return;
            }
            // Reads the _CN text of this emotion's dictionary entry, gives it to the chat panel,
            // then hides the picker.
            string emotionValue = Config.GetDictionary(emotionStartIndex + itemOrder)._CN;
            chatPanel.SetEmotionData(emotionValue);
            NGUITools.SetActive(base.gameObject, false);
        } catch(UnityEngine.UnityException expObj) {
            LogManager.Log("EmotionPanel,OnEmotionBtnClick Error: " + expObj.StackTrace, LogType.error);
        }
    }
    #endregion

    #region PrivateMethod
    /// <summary>
    /// 获取点击位置对应的格子索引，未点中返回-1
    /// </summary>
    private int GetCellIndex(UnityEngine.Transform gridTrans) {
        try {
            // Converts the current touch from screen to world space with the UI camera so it can
            // be compared with the cell positions.
            UnityEngine.Vector3 clickWorldPos = UICamera.currentCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
            int childCount = gridTrans.childCount;
            for(int i = 0; i < childCount; i++) {
                UnityEngine.Vector3 childWorldPos = gridTrans.GetChild(i).position;
                // Returns the first cell closer than 0.08 by MathUtility's 2D UI distance. The
                // method gives -1 if no cell matches or a UnityException occurs.
                if(MathUtility.CalcUIScreenDistance2D(childWorldPos, clickWorldPos) < deviationValue) {
                    return i;
                }
            }
        } catch(UnityEngine.UnityException expObj) {
            LogManager.Log("EmotionPanel,GetCellIndex Error: " + expObj.StackTrace, LogType.error);
        }
        return -1;
    }

    /// <summary>
    /// 刷新页数显示标签
    /// </summary>
    private void RefeshTabIndex() {
        try {        
            // Maps the value to a page: values from 0 to 0.5 give tab 0, and values above 0.5 up
            // to 1 give tab 1. For example, 0.7 gives ceil(1.4) = 2, then 1.
            int tabIdx = UnityEngine.Mathf.CeilToInt(scrollBarValue * pageCount);
            if(tabIdx != 0) {
                tabIdx--;
            }
            defenceTabIdx = tabIdx;
            for(int i = 0; i < pageCount; i++) {
                NGUITools.SetActive(mTabIndexTransArray[i].gameObject, i == tabIdx);
            }
        } catch(UnityEngine.UnityException expObj) {
            LogManager.Log("EmotionPanel,RefeshTabIndex Error: " + expObj.StackTrace, LogType.error);
        }
    }

    /// <summary>
    /// 拖拽结束
    /// </summary>
    private void OnDragFinished() {
        try {
            //如果拖拽距离不大也把它设置成原来的位置
            if(UnityEngine.Mathf.Abs(lastScrollBarValue - scrollBarValue) < 0.03f) {
                this.FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue;
                return;
            }
            // At 0 the bar snaps to 0 when the last snapped value was above zero, and to 1
            // otherwise.
            if(scrollBarValue == 0) {
                this.FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[0] : valueArr[1];
            } else {
                // For a value in (0, 1], moving down from the last snap goes to 0 and moving up
                // goes to 1. From 0 to 0.2 it snaps to 1; from 1 to 0.9 it snaps to 0.
                for(int i = 0; i < valueArr.Length - 1; i++) {
                    if(scrollBarValue > valueArr[i] && scrollBarValue <= valueArr[i + 1]) {
                        this.FindSubObject<UIScrollBar>(mScrollBar).value = lastScrollBarValue > scrollBarValue ? valueArr[i] : valueArr[i + 1];
                        break;
                    }
                }
            }
            // Stores the snapped value as the base for the next drag; if no branch set the bar,
            // its current value is stored.
            lastScrollBarValue = this.FindSubObject<UIScrollBar>(mScrollBar).value;
        } catch(UnityEngine.UnityException expObj) {
            LogManager.Log("EmotionPanel:OnScrollViewDragFinshed, " + expObj.ToString(), LogType.info);
        }
    }
    #endregion
}
