/*
 * A component on a skill icon. It builds two tooltip strings from the skill config and, on click,
 * instantiates the SoulSkillTipsPanel prefab under the UI stretch object. Init runs from Start and
 * again whenever SetSkillId changes the id. _OnClick passes each string that is not empty,
 * together with the offset, to the new panel.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SoulSkillTipsBtn : MonoBehaviour {

    private const string sSoulSkillTipsPanel = "UI/Main/Soul/SoulSkillTipsPanel";
    /// <summary>
    /// A value of 0 or less disables the tooltip; clicks return at once.
    /// </summary>
    public int skillId = 0;
    public string background = string.Empty;
    private string icon = string.Empty;
    private string label1 = string.Empty;
    private string label2 = string.Empty;
    public int offsetX = 0;
    public int offsetY = 0;
	
	void Start () {
        UIEventListener.Get(gameObject).onClick += _OnClick;
        Init();
	}
    public void SetSkillId(int id)
    {
        if (this.skillId != id)
        {
            this.skillId = id;
            Init();
        }
    }
    void Init()
    {
        if (skillId > 0)
        {
            SkillBase skillBase = Config.GetSkillBase(skillId);
            if(skillBase == null)
            {
                // An id with no config is reset to 0, so later clicks do nothing and the old
                // strings are not rebuilt.
                skillId = 0;
                return;
            }

            int[] lvls = skillBase.skillLevel;
            icon = skillBase.icon;
            string content = string.Empty;
            string desc = string.Empty;

            content += UIUtility.DecorateByColor(skillBase.skillName, 9005);
            content += "\n";
            // Reads skillLevel[0] and skillLevel[1], so the config array needs at least two
            // entries.
            content += "#skill#" + Config.GetDictionary(523023)._CN + lvls[0] + "/" + lvls[1];

            // CD is divided by 1000 as a double, so 2500 is shown as 2.5.
            desc += "#skill#" + Config.GetDictionary(523024)._CN + "#Green#" + System.Convert.ToDouble(skillBase.CD) / 1000 + Config.GetDictionary(3036)._CN + "\n";
            if (lvls[0] > 0)
            {
                desc += "#skill#" + Config.GetDictionary(523025)._CN + "#Green#" + Config.GetDictionary(523026)._CN + "\n";
            }
            else
            {
                desc += "#skill" + Config.GetDictionary(523025)._CN + "#Red#" + Config.GetDictionary(523027)._CN + "\n";
            }

            desc += skillBase.description;

            label1 = content;
            label2 = desc;
        }
    }
	
	public void Update () {
	    
	}

    private void _OnClick(GameObject button)
    {
        if (skillId <= 0)
        {
            return;
        }

        string targetCamera = "/UI Root/Camera/StretchObj";
        GameObject goCam = GameObject.Find(targetCamera);
        Object obj = Resources.Load(sSoulSkillTipsPanel);
        GameObject tipsObj = obj as GameObject;
        // A new panel is created on every click; the panel destroys itself when it is clicked.
        GameObject instObj = NGUITools.AddChild(goCam, tipsObj);
        if (null != instObj)
        {
            SoulSkillTipsPanel close = instObj.GetComponent<SoulSkillTipsPanel>();
            if (null != close)
            {
                // Empty strings are skipped, so the prefab's own background, icon and texts stay
                // in place.
                if (!string.IsNullOrEmpty(background))
                {
                    close.SetBackground(background); 
                }
                if (!string.IsNullOrEmpty(icon))
                {
                    close.SetIcon(icon);
                }
                if (!string.IsNullOrEmpty(label1))
                {
                    close.SetLabel1(label1);
                }
                if (!string.IsNullOrEmpty(label2))
                {
                    close.SetLabel2(label2);
                }
                close.SetOffset(offsetX, offsetY);
            }
        }
    }
}
