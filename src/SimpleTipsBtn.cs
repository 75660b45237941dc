/*
 * Makes its object a click target that spawns a SimpleTipsPanel under /UI Root/Camera/StretchObj
 * and fills it with text from either a dictionary entry or the inline text field. The text is run
 * through Decorate for line breaks and side padding, and the panel is shifted by offsetX and
 * offsetY. Each click adds a new panel, and that panel removes itself when clicked.
 */
using System;
using SHJXCORE;
using UnityEngine;

[ExecuteInEditMode]
public class SimpleTipsBtn : MonoBehaviour {
    private const string sHelpTipsPanel = "UI/Main/Soul/SimpleTipsPanel";

    public enum ContentType
    {
        UseDictionaryId     = 0,
        UseString           = 1
    }
    public ContentType contentType = ContentType.UseDictionaryId;

    public enum WhereToUse
    {
        Default = 0,
    }
    public WhereToUse whereToUse = WhereToUse.Default;

    public int         dictionaryId;

    public int         offsetX      = 0;
    public int         offsetY      = 0;

    public bool        enable       = true;

    public string      text         = "";

    public int         fontSize     = 26;
    public bool        onTheNextLine= true;
    public int         aboutSpace     = 4;

    // Use this for initialization
    void Start () {
        // 挂载点击回调
        UIEventListener.Get(this.gameObject).onClick +=   this._OnClick ;
    }
	
	// Update is called once per frame
	public void Update()
    {
    }

    /// <summary>
    /// Example with text ab, onTheNextLine true and aboutSpace 2: the string becomes newline, ab,
    /// newline, and then every newline is replaced by two spaces, newline, two spaces. With
    /// onTheNextLine false the same input only gets two spaces appended.
    /// </summary>
    string Decorate(string str)
    {
        if (onTheNextLine)
        {
            str = "\n" + str + "\n";
        }

        // Turns the two-character sequence backslash-n, as typed into inspector or table text,
        // into a real line break before padding is applied.
        str = str.Replace(@"\n", "\n");

        // about space
        if (aboutSpace > 0)
        {
            string space = "";
            for (int i = 0; i < aboutSpace; i++)
                space += " ";

            if (!onTheNextLine)
                str += space;

            str = str.Replace("\n", space + "\n" + space);
        }

        switch (whereToUse)
        {
            case WhereToUse.Default:
                // skip default
                break;
        }

        return str;
    }


    void _OnClick(GameObject button)
    {
        if (enable == false) return;

        string parentPath = "/UI Root/Camera/StretchObj";
        GameObject goParent = GameObject.Find(parentPath);
        GameObject goSimpleTips = Resources.Load(sHelpTipsPanel) as GameObject;
        GameObject goInstantiate = NGUITools.AddChild(goParent, goSimpleTips);
        if(null != goInstantiate)
        {
            SimpleTipsPanel sTipsPanel = goInstantiate.GetComponent<SimpleTipsPanel>();
            if(null != sTipsPanel)
            {
                string text = "";
                switch (contentType)
                {
                    case ContentType.UseDictionaryId:
                        text = Config.GetDictionary(dictionaryId)._CN;
                        break;
                    case ContentType.UseString:
                        text = this.text;
                        break;
                }


                // 预处理content内容
                if (!string.IsNullOrEmpty(text))
                {
                    // Empty text keeps the prefab's own label content; the panel is still created
                    // and offset.
                    text = Decorate(text);
                    sTipsPanel.SetContent(text, fontSize);
                }

                // 设置显示偏移量
                sTipsPanel.SetOffset(offsetX, offsetY);
            }
        }
    }
}
