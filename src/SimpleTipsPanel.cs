/*
 * Tip popup that resizes its background to its label every frame, takes text and font size through
 * SetContent, shifts its SimpleTips child through SetOffset, and destroys itself when clicked.
 */
using UnityEngine;
using SHJXCORE;
 
[ExecuteInEditMode]
public class SimpleTipsPanel : MonoBehaviour {

    public UISprite   background;   // 背景
    public UILabel    label;        // 文字

	// Use this for initialization
	void Awake () {
        UIEventListener.Get(this.gameObject).onClick += this._OnClick;
    }
	
	// Update is called once per frame
	void Update () {
        // Skipped until both references are assigned; with ExecuteInEditMode the resize also runs
        // in the editor.
        if(background != null && label != null)
        {
            background.height   =label.height;
            background.width    = label.width;
        }
    }

    public void SetContent(string content, int fontSize)
    {
        label.text      = content;
        label.fontSize  = fontSize;
    }

    /** 
    * 显示内容局部偏移量，因为锚点不居中，所以需要此函数
    */
    public void SetOffset(int offX, int offY)
    {
        // 找子节点
        Transform tr = transform.FindChild("SimpleTips");
         if( tr != null)
             tr.localPosition  += new Vector3(offX, offY, 0);
    }

    private void _OnClick(GameObject button)
    {
        NGUITools.Destroy(gameObject);
    }
}
