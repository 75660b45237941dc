/*
 * Handles a help button whose object name is parsed as a number. Two specific values send a server
 * request and set PlayerNetHandle.waitForKillMonsterTip instead of showing anything. Any other
 * value instantiates the help tip prefab under the UI root, initialises it with that number as a
 * dictionary id, and raises it to the higher UI layer.
 */
using SHJXCORE;
using UnityEngine;

public class HelpTipsBtn : MonoBehaviour
{
    void Start()
    {
        UIEventListener.Get(gameObject).onClick += OnSelfClick;
    }

    void OnSelfClick(GameObject button)
    {
        int btnid = 0;
        // A name that is not a number leaves btnid at 0, which still takes the panel path.
        int.TryParse(button.name, out btnid);


        if (btnid == 9919)
        {
            PlayerNetFunction.SendAskKillMonsterNumMsg();
            PlayerNetHandle.waitForKillMonsterTip = (int)HelpTipsPanel.Enum_HelpTips.KillMonsterNum;
            return;
        }

        if (btnid == 9920)
        {
            PlayerNetFunction.SendAskExpLimitMsg();
            PlayerNetHandle.waitForKillMonsterTip = (int)HelpTipsPanel.Enum_HelpTips.KillMonsterNum;
            return;
        }


        string uiRootPath = "/UI Root/Camera/StretchObj";
        GameObject parent = GameObject.Find(uiRootPath);
        var dis = Resources.Load(Panels.HelpTipsPanel) as GameObject;
        GameObject child = NGUITools.AddChild(parent, dis);
        if( null != child )
        {
            HelpTipsPanel panel = child.GetComponent<HelpTipsPanel>();
            if (null != panel)
            {
                panel.Init(btnid);
                UIControl.Instance.SetHigherUILayer(child, child.transform);
            }
        }
    }
}
