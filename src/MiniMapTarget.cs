/*
 * Drives a minimap marker: Awake caches the sprite on this object and the first label found on it
 * or its children, then blanks that label. Callers then pick the sprite by name, by character type
 * or by flag type, and may set the label text.
 */
using UnityEngine;

public class MiniMapTarget : MonoBehaviour
{
    public UISprite icon;

    UILabel label;

    private static string enemyIcon = "enemy";
    private static string friendIcon = "team";
    private static string npcIcon = "npc";
	
    private string transferPoint = "transferPoint";

    void Awake()
    {
        // The public icon field is overwritten here with the sprite on this same object, so the
        // setters below depend on one being present.
        icon = GetComponent<UISprite>();
        label = GetComponentInChildren<UILabel>();

        // A label is optional; SetLabel checks for null, and GetLabel can return null.
        if (null != label)
        {
            label.text = string.Empty;
        }
    }

    public void SetIcon(string name)
    {
        icon.spriteName = name;
        // Scale is multiplied, not assigned, so repeated calls compound: two calls give 2.25 times
        // the starting scale.
        icon.transform.localScale *= 1.5f;
        icon.MakePixelPerfect();
    }

    public void SetTransferPointIcon()
    {
        icon.spriteName = transferPoint;
    }

    public void SetGangTruckIcon()
    {
        icon.spriteName = "map_biaoche";
        // Only this setter changes depth; the others leave the sprite's existing depth as it is.
        icon.depth = 8;
    }

    public void SetIcon(GameDefines.CharType dummyType)
    {
        // Types not listed here fall to the default case and keep whatever sprite name was set
        // before.
        switch (dummyType)
        {
            case GameDefines.CharType.FriendPlayer:
                icon.spriteName = friendIcon; 
                break;
            case GameDefines.CharType.EnemyPlayer:
            case GameDefines.CharType.PassiveEnemyNpc:
            case GameDefines.CharType.ActiveEnemyNpc:
            case GameDefines.CharType.PassiveEnemyBoss:
            case GameDefines.CharType.ActiveEnemyBoss:
                icon.spriteName = enemyIcon; 
                break;
            case GameDefines.CharType.FriendNpc:
            case GameDefines.CharType.RobotNpc:
                icon.spriteName = npcIcon; 
                break;
            default:
                break;
        }
    }


    public void SetIcon(MapManager.GangFlagType flagType)
    {
        // An unlisted flag type likewise leaves the current sprite name unchanged.
        switch (flagType)
        {
            case MapManager.GangFlagType.Middle:
                icon.spriteName = "dituUI03_huiqi_05";
                break;
            case MapManager.GangFlagType.Blue:
                icon.spriteName = "dituUI03_lanqi_05";
                break;
            case MapManager.GangFlagType.Red:
                icon.spriteName = "dituUI03_hongqi_05";
                break;
            default:
                break;
        }
    }

    public void SetLabel(string name)
    {
        if (null != label)
        {
            label.text = name;
        }
    }

    public UILabel GetLabel()
    {
        return label;
    }
}
