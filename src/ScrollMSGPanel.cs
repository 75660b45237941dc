/*
 * Plays queued scrolling notices one at a time on a single label. PushMSG queues a message only
 * while the notice setting is on. Whenever the view is hidden, Update dequeues the next message,
 * lets Set2Widget place and colour the label, and keeps the message in currentMsgInfo until it
 * finishes. Types 1 and 2 scroll from the right anchor toward the left, type 6 stays centred for a
 * fixed time, and any other type is hidden on the next frame.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 跑马灯、系统公告
/// </summary>
public class ScrollMSGPanel : PanelBase
{
    private const string _PathPanelObj = "Anchor/View";
    private const string _PathLabel = "Anchor/View/TextLabel";
    private const string _PathAnchorL = "Anchor/View/AnchorL";
    private const string _PathAnchorR = "Anchor/View/AnchorR";
    private const string _PathAnchorM = "Anchor/View/AnchorM";//从屏幕中央开始的公告

    /// <summary>
    /// Scroll speed is in local units per second; the stay time, in seconds, applies only to type
    /// 6.
    /// </summary>
    private const float _TextMoveSpeed = 60f;
    private const float _TextStayTime = 4f;

    private struct MSGInfo
    {
        public string Text;
        public int TextType;
        public Color Colour;
        /// <summary>
        /// Seconds a type 6 message has been shown; it starts at zero and only Update advances it.
        /// </summary>
        public float LifeTime;

        public MSGInfo(string _text, int _textType, Color _color)
        {
            Text = _text;
            TextType = _textType;
            Colour = _color;
            LifeTime = 0.0f;
        }
    }

    private GameObject _PanelObj = null;
    private UIPanel _Panel = null;
    private UILabel _TextLabel = null;
    private UIAnchor _AnchorL = null;
    private UIAnchor _AnchorR = null;
    private UIAnchor _AnchorM = null;

    private MSGInfo currentMsgInfo;

    private Queue<MSGInfo> _StringQueue = new Queue<MSGInfo>();

    void Start()
    {
        _PanelObj = transform.FindChild(_PathPanelObj).gameObject;
        _Panel = _PanelObj.GetComponent<UIPanel>();
        _TextLabel = transform.FindChild(_PathLabel).GetComponent<UILabel>();
        _AnchorL = transform.FindChild(_PathAnchorL).GetComponent<UIAnchor>();
        _AnchorR = transform.FindChild(_PathAnchorR).GetComponent<UIAnchor>();
        _AnchorM = transform.FindChild(_PathAnchorM).GetComponent<UIAnchor>();

        UIControl.Instance.SetHigherUILayer(gameObject, transform);

        // Starting hidden sends the first Update straight to the queue.
        _PanelObj.SetActive(false);
    }

    void Update()
    {
        if (_PanelObj.activeInHierarchy)
        {
            if(currentMsgInfo.TextType > 0)
            {
                if (currentMsgInfo.TextType == 1 || currentMsgInfo.TextType == 2)
                {
                    //跑马灯 或者 系统公告
                    _TextLabel.transform.localPosition -= new Vector3(_TextMoveSpeed * Time.deltaTime, 0, 0);
                    // Scrolling is done once the label's x has passed the left anchor by the
                    // label's full width. Example: right anchor 400, left anchor -400, width 300;
                    // the label travels from 400 to -700, which is 1100 units or about 18.3
                    // seconds at 60 per second.
                    if (_TextLabel.transform.localPosition.x > _AnchorL.transform.localPosition.x - _TextLabel.width)
                    {
                        //公告还在中并未到达左侧边缘
                        return;
                    }
                }
                else if(currentMsgInfo.TextType == 6)
                {
                    currentMsgInfo.LifeTime += Time.deltaTime;
                    if(currentMsgInfo.LifeTime < _TextStayTime)
                    {
                        //公告还在中
                        return;
                    }
                }
            }
            // A finished message, or one of type 0 or 3 to 5, reaches this line and the view is
            // hidden; the queue check below can show the next message in the same frame.
            _PanelObj.SetActive(false);
        }

        if (_StringQueue.Count > 0)
        {
            _PanelObj.SetActive(true);
            MSGInfo info = _StringQueue.Dequeue();
            Set2Widget(info.Text, info.TextType, info.Colour);
            currentMsgInfo = info;
        }
    }

    //传递公告到Text控件
    private void Set2Widget(string strMSG, int type, Color colour)
    {
        _TextLabel.text = "[eff2b7]" + strMSG + "[-]";
        _TextLabel.color = colour;

        // Every message starts at the right anchor; type 6 then overrides only x.
        _TextLabel.transform.localPosition = _AnchorR.transform.localPosition;

        //跑马灯同步到聊天界面(#策划需求)
        if (type == 1)
        {//记录到聊天的系统栏
            SHJXCORE.Singleton<IChatManager>.Instance.CreateSystemMsg(strMSG);
        }else if(type == 6)
        {//始终在中央的公告
            // x is set half the label width left of the middle anchor; with that anchor at 0 and a
            // width of 200, x becomes -100.
            _TextLabel.transform.localPosition = new Vector3(_AnchorM.transform.localPosition.x - 0.5f * _TextLabel.width
                , _TextLabel.transform.localPosition.y, _TextLabel.transform.localPosition.z);
        }
    }

    /// <summary>
    /// 推送一条跑马灯分类型
    /// </summary>
    /// <param name="strMSG">内容</param>
    /// <param name="type">
    /// 提示：
    /// 1跑马灯,2公告喇叭,3消息框、4错误枚举说明、5 GM命令输入框提示、6屏幕中间横向公告(始终停留在中间)
    /// </param>
    public void PushMSG(string strMSG, int type, Color colour)
    {
        // While the setting is off, messages are dropped, not kept for later.
        if (RuntimeSettings.PlayNotice == true)
        {//只有设置开关打开时才进行推送
            _StringQueue.Enqueue(new MSGInfo(strMSG, type, colour));
        }
    }
}
