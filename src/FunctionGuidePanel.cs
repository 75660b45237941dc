/*
 * Shows a short pop-up for a newly opened function. SetInfo picks a dictionary text and a sprite
 * for the given function type and tweens the sprite to a fixed local position. It then shows the
 * panel and, 1.2 seconds later, unloads it through the panel manager. Types 6 to 8 take their icon
 * from the player's career via selectIcon, while the other handled types use fixed sprite names.
 * Both Awake and Start look up the Label and Sprite children.
 */
using type_Boss;
using type_selnero;
using UnityEngine;
using SHJXCORE;

public class FunctionGuidePanel : PanelBase
{
    private UILabel label;
    private UISprite sprite;
    void Start()
    {
        label = transform.FindChild("Label").GetComponent<UILabel>();
        sprite = transform.FindChild("Sprite").GetComponent<UISprite>();
    }

    void Awake()
    {
        label = transform.FindChild("Label").GetComponent<UILabel>();
        sprite = transform.FindChild("Sprite").GetComponent<UISprite>();
    }
    /// <summary>
    /// Moves the sprite linearly over one second, in local coordinates, to one of five fixed
    /// positions; any other id leaves it where it is.
    /// </summary>
    void PlayAnim(int id)
    {
        switch(id)
        {
            case 1:
                iTween.MoveTo(sprite.gameObject, iTween.Hash("time", 1f, "easetype", iTween.EaseType.linear, "x", 508.5f, "y", -277.7f, "islocal", true));
            break;

            case 2:
                iTween.MoveTo(sprite.gameObject, iTween.Hash("time", 1f, "easetype", iTween.EaseType.linear, "x", 377.22f, "y", -138.2f, "islocal", true));
            break;

            case 3:
                iTween.MoveTo(sprite.gameObject, iTween.Hash("time", 1f, "easetype", iTween.EaseType.linear, "x", 504.9f, "y", -105.87f, "islocal", true));
            break;

            case 4:
                iTween.MoveTo(sprite.gameObject, iTween.Hash("time", 1f, "easetype", iTween.EaseType.linear, "x", 499.7f, "y", 3.44f, "islocal", true));
            break;

            case 5:
                iTween.MoveTo(sprite.gameObject, iTween.Hash("time", 1f, "easetype", iTween.EaseType.linear, "x", -72.11f, "y", 281.89f, "islocal", true));
            break;
        }
    }

    /// <summary>
    /// Only types 1 to 3 and 6 to 9 fill the label and sprite. Any other value leaves them as they
    /// were, but the panel is still shown and then unloaded.
    /// </summary>
    public void SetInfo(int functionType)
    {
        // The text formatting and icon choice below read the player's careerId, so without the
        // player instance nothing is shown and only a log line is written.
        if (null != PersonControl.Instance)
        {
            switch (functionType)
            {
                case 1:
                    label.text = Config.GetDictionary(3109)._CN;
                    sprite.spriteName = "jineng";
                    PlayAnim(1);
                    break;
                case 2:
                    label.text = Config.GetDictionary(3110)._CN;
                    sprite.spriteName = "dazao";
                    PlayAnim(1);
                    break;
                case 3:
                    label.text = Config.GetDictionary(3111)._CN;
                    sprite.spriteName = "meiren";
                    PlayAnim(1);
                    break;
                case 6:
                    // Types 6, 7 and 8 share dictionary entry 3112. They differ only in the value
                    // formatted into it (2, 3 or "EX"), the icon slot passed to selectIcon, and
                    // the tween target.
                    label.text = string.Format(Config.GetDictionary(3112)._CN, 2);
                    selectIcon(PersonControl.Instance.careerId, 6);
                    PlayAnim(2);
                    break;
                case 7:
                    label.text = string.Format(Config.GetDictionary(3112)._CN, 3);
                    selectIcon(PersonControl.Instance.careerId, 7);
                    PlayAnim(3);
                    break;
                case 8:
                    label.text = string.Format(Config.GetDictionary(3112)._CN, "EX");
                    selectIcon(PersonControl.Instance.careerId, 8);
                    PlayAnim(4);
                    break;
                case 9:
                    label.text = Config.GetDictionary(3113)._CN;
                    sprite.spriteName = "huodong";
                    PlayAnim(5);
                    break;
            }

            Show(true);
            // DestroyUI calls Hide, which unloads the panel; the 1.2 second delay is just longer
            // than the 1 second tween, so the move finishes before the panel goes.
            Invoke("DestroyUI", 1.2f);
        }
        else
        {
            LogManager.Log("FunctionGuidePanel 获取角色信息失败", LogType.DefaultLog);
        }
    }

    void DestroyUI()
    {
        Hide(true);
    }

    /// <summary>
    /// Maps the career and skill slot (6, 7 or 8) to an icon name. An unlisted career or slot
    /// leaves spriteName unchanged, so the sprite keeps the name it already had.
    /// </summary>
    void selectIcon(int CareerId, int skillId)
    {
        switch (CareerId)
        {
            case (int)(PlayerCareer.EPC_Mage):
                switch (skillId)
                {
                    case 6:
                        sprite.spriteName = "zs_zhongfeng";
                        break;
                    case 7:
                        sprite.spriteName = "zs_daimeng";
                        break;
                    case 8:
                        sprite.spriteName = "zs_mujianwu";
                        break;
                }
                break;
            case (int)(PlayerCareer.EPC_Warrior):
                switch (skillId)
                {
                    case 6:
                        sprite.spriteName = "skill2";
                        break;
                    case 7:
                        sprite.spriteName = "skill3";
                        break;
                    case 8:
                        sprite.spriteName = "skillxp";
                        break;
                }
                break;
            case (int)(PlayerCareer.EPC_Gunner):
                switch (skillId)
                {
                    case 6:
                        sprite.spriteName = "pojun_skill2";
                        break;
                    case 7:
                        sprite.spriteName = "pojun_skill3";
                        break;
                    case 8:
                        sprite.spriteName = "pojun_skill4";
                        break;
                }
                break;
            case (int)(PlayerCareer.EPC_Archer):
                switch (skillId)
                {
                    case 6:
                        sprite.spriteName = "huoqiang_skill2";
                        break;
                    case 7:
                        sprite.spriteName = "huoqiang_skill3";
                        break;
                    case 8:
                        sprite.spriteName = "huoqiang_skill4";
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// The disable argument is ignored: the panel is always unloaded through the panel manager, so
    /// after DestroyUI it is gone rather than merely hidden.
    /// </summary>
    public override void Hide(bool disable)
    {
        UIControl.Instance.PanelManager.UnLoadPanel(Panels.FunctionGuidePanel, true);
    }
}
