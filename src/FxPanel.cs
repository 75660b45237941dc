/*
 * Shows a profession- and sex-specific character sprite inside the "Panel" subtree for a short
 * timed effect, then unloads itself. Init resolves the sprite at "Panel/obj/role" and hides the
 * panel. SetPlayerIcon then chooses the sprite name. Start launches a coroutine that waits one
 * second, shows the panel for two seconds, hides it, waits one more second and asks the panel
 * manager to unload FxPanel.
 */
using UnityEngine;
using System.Collections;

public class FxPanel : PanelBase
{
    const string mPanel = "Panel";
    const string mTopCurtain = "TopCurtain";
    const string mBottomCurtain = "BottomCurtain";

    //职业图片
    private UISprite iconSprite;


    public FxPanel()
    {

    }

	public override void Init ()
	{
        base.Init();

        Transform root = AddSubObject<Transform>(mPanel);
        Transform copy = root.FindChild("obj");
        Transform child = copy.FindChild("role");
        // Only the "role" child is null-checked; when it is missing, iconSprite stays null.
        if(child != null)
        {
            iconSprite = child.GetComponent<UISprite>();
        }

        root.gameObject.SetActive(false);
	}

    public void SetPlayerIcon(int proId, int sexId)
    {
        // Fallback sprite used when proId matches none of the four professions. Any sexId other
        // than Male takes the female variant, so Mage with a female sexId gives
        // "piaozi02_fashinv_04".
        string mBumSprite = "piaozi02_fa_04";
        switch (proId)
        {
            case (int)GameDefines.ProfessionType.PoJun:
                if (sexId == (int)GameDefines.SexType.Male)
                {
                    mBumSprite = "piaozi02_qiangnan_04";
                }
                else
                {
                    mBumSprite = "piaozi02_qiangnv_04";
                }
                break;
            case (int)GameDefines.ProfessionType.Warrior:
                if (sexId == (int)GameDefines.SexType.Male)
                {
                    mBumSprite = "piaozi02_jiannan_04";
                }
                else
                {
                    mBumSprite = "piaozi02_jiannv_04";
                }
                break;
            case (int)GameDefines.ProfessionType.Mage:
                if (sexId == (int)GameDefines.SexType.Male)
                {
                    mBumSprite = "piaozi02_fashinan_04";
                }
                else
                {
                    mBumSprite = "piaozi02_fashinv_04";
                }
                break;
            case (int)GameDefines.ProfessionType.Archer:
                if (sexId == (int)GameDefines.SexType.Male)
                {
                    mBumSprite = "piaozi02_gongnan_04";
                }
                else
                {
                    mBumSprite = "piaozi02_gongnv_04";
                }
                break;
            default:
                break;
        }

        // Needs Init to have found the role sprite first, because iconSprite is used here without
        // a check.
        iconSprite.spriteName = mBumSprite;
    }

	void Start () 
	{
	    StartCoroutine(PlayXPSkill());
	}

    private IEnumerator PlayXPSkill()
    {
        // The whole effect takes about four seconds: one second hidden, two seconds visible, then
        // one second hidden before the unload.
        yield return new WaitForSeconds(1.0f);
        FindSubObject<Transform>(mPanel).gameObject.SetActive(true);
        yield return new WaitForSeconds(2.0f);
        FindSubObject<Transform>(mPanel).gameObject.SetActive(false);
        yield return new WaitForSeconds(1.0f);
        FindSubObject<Transform>(mPanel).gameObject.SetActive(false);
        // Unloading goes through the panel manager with the FxPanel key, so the panel removes
        // itself when the sequence ends.
        UIControl.Instance.PanelManager.UnLoadPanel(Panels.FxPanel, true);
    }
}
