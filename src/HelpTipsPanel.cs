/*
 * Shows a text tip that closes when tapped. The public Init overloads fetch a dictionary entry by
 * id, format it with zero to two arguments, and pass the result to the private Init, which turns
 * escaped line breaks into real ones and sizes the background to the label. The static InitEx
 * creates the panel only when the role panel exists and is on its attribute page. While the panel
 * is enabled, UIControl switches to its higher UI camera, and it returns to the normal camera on
 * disable.
 */
using UnityEngine;
using SHJXCORE;

public class HelpTipsPanel : MonoBehaviour
{
    public enum Enum_HelpTips
    {
        Invaild = 0,
        KillMonsterNum,
        ExpLimit,
        Count
    }

    const string mBg = "0_Bg";
    const string mLabel = "1_Label";

    const int spacingX = 1;
    const int fontSize = 26;
    const int defaultFontSize = 30;
    const int maxPixelPerLine = 380;
    const int defaultBgSize = 32;

    UISprite bg;
    UILabel label;
    UIFont font;

    void Awake()
    {
        bg = transform.FindChild(mBg).GetComponent<UISprite>();
        label = transform.FindChild(mLabel).GetComponent<UILabel>();
        font = label.bitmapFont;

        UIEventListener.Get(gameObject).onClick += OnSelfClick;
    }

    public void Init(int id, object arg1, object arg2)
    {
        string str = string.Format(Config.GetDictionary(id)._CN, arg1, arg2);
        // An empty result leaves the label's text unchanged.
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        Init(str);
    }

    public void Init(int id, object arg1)
    {
        string str = string.Format(Config.GetDictionary(id)._CN, arg1);
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        Init(str);
    }

    public void Init(int id)
    {
        string str = Config.GetDictionary(id)._CN;
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        Init(str);
    }

    private void Init(string content)
    {
        // Dictionary text stores line breaks as the two characters backslash and n, which are
        // replaced here with a real newline.
        if (content.Contains("\\n"))
        {
            content = content.Replace("\\n", "\n");
        }
        label.text = content;
        // The background is sized after the text is set, 20 units taller than the label: a 60-high
        // label gets an 80-high background.
        bg.height = label.height + 20;
    }

    void OnSelfClick(GameObject button)
    {
        // Tapping anywhere on the panel destroys it, and destroying an enabled panel also runs
        // OnDisable, which restores the normal camera.
        NGUITools.Destroy(gameObject);
    }

    public static void InitEx(object arg1, object arg2, object arg3, int tipsType)
    {
        try
        {
            RolePanel panel = UIControl.GetPanel(Panels.RolePanel) as RolePanel;
            if (null == panel)
            {
                return;
            }

            if (panel.CurrentRolePanelType != RolePanel.RolePanelType.ATTR)
            {
                return;
            }

            string uiRootPath = "/UI Root/Camera/StretchObj";
            GameObject parent = GameObject.Find(uiRootPath);
            var dis = Resources.Load(Panels.HelpTipsPanel) as GameObject;
            GameObject child = NGUITools.AddChild(parent, dis);

            if (null != child)
            {
                HelpTipsPanel helpTips = child.GetComponent<HelpTipsPanel>();

                if (null != helpTips)
                {
                    // Only type 1 sets any text. For other types the panel is still created and
                    // raised, but without setting any text.
                    if(tipsType == 1)
                    {
                        helpTips.showKillNum(9919, arg1, arg2, arg3);
                    }
                    else if( tipsType == 2)
                    {
                    }

                    UIControl.Instance.SetHigherUILayer(child, child.transform);
                }
            }
        }
        catch (UnityException err)
        {
            LogManager.Log("HelpTipsPanel Error: " + err.StackTrace, LogType.Error);
        }
    }

    private void showKillNum(int id, object arg1, object arg2, object arg3)
    {
        // The template receives six arguments, with arg2 and arg3 repeated, so the dictionary text
        // can use placeholders 0 to 5.
        string str = string.Format(Config.GetDictionary(id)._CN, new object[]{arg1,arg2,arg3,arg3,arg2,arg2});
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        Init(str);
    }

    private void showExpLimit(int id, object arg1, object arg2)
    {
        string exptip = Config.GetDictionary(3114)._CN;
        if( (int)arg2 > 0 )
        {
            exptip = arg1 + "/" + arg2;
        }

        string str = string.Format(Config.GetDictionary(id)._CN, PersonControl.Instance.expOffline, exptip);
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        Init(str);
    }

    void OnEnable()
    {
        UIControl.Instance.ShowHigherUICamera();
    }

    void OnDisable()
    {
        UIControl.Instance.ShowNormalUICamera();
    }
}
