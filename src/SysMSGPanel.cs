/*
 * Shows queued short messages one after another, each for two seconds. Update counts CDTime down,
 * and when it runs out ShowNewOne restarts the two-second window and either shows the next message
 * or hides the panel if the queue is empty. PushMSG shows a message at once when the panel is
 * hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SysMSGPanel : PanelBase
{
    private struct MSGInfo
    {
        public string Text;
        public Color Colour;
        public MSGInfo(string _text, Color _color)
        {
            Text = _text;
            Colour = _color;
        }
    }
    private const float _MSGshowTime = 2.0f;//一条显示多久时间
    private const string _LabelPath = "Anchor/SystemMSG/Label";
    private const string _ObjPath = "Anchor/SystemMSG";

    private GameObject _MSGPanel = null;
    private UILabel _TextLabel = null;

    private Queue<MSGInfo> _MSGQueue = new Queue<MSGInfo>();
    
    private float CDTime = 0.0f;

    void Start()
    {
        _MSGPanel = transform.FindChild(_ObjPath).gameObject;
        _TextLabel = transform.FindChild(_LabelPath).GetComponent<UILabel>();
    }

    void Update()
    {
        if (CDTime > 0)
        {
            CDTime -= Time.deltaTime;
        }
        else
        {
            ShowNewOne();
        }
    }

    private void ShowNewOne()
    {
        CDTime = _MSGshowTime;
        if (_MSGQueue.Count <= 0)
        {
            _MSGPanel.SetActive(false);
            return;
        }
        MSGInfo _one = _MSGQueue.Dequeue();
        _MSGPanel.SetActive(true);
        _TextLabel.text = _one.Text;
        _TextLabel.color = _one.Colour;
    }

    public void PushMSG(string MSG, Color Colour)
    {
        _MSGQueue.Enqueue(new MSGInfo(MSG, Colour));
        // Without this, a hidden panel would wait out the rest of its countdown. Example: three
        // pushes at once appear at about 0, 2 and 4 seconds, and the panel hides at about 6.
        if (_MSGPanel.activeSelf == false)
        {
            ShowNewOne();
        }
    }
}
