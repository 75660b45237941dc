/*
 * A draggable soul button that sends CGAskChangeSoulPos when dropped, either swapping with another
 * soul button or placing its soul on a position.
 */
using System;
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class SoulDragableBtn : UIDragDropItem
{
    public GameObject parentObj;
    public int soulIndex = -1;

    protected override void OnDragDropStart()
    {
        base.OnDragDropStart();
        
        // Child sprites are raised by 50 depth so the dragged button draws above the others;
        // nothing here lowers them again.
        UISprite[] sprites = transform.GetComponentsInChildren<UISprite>();
        foreach (UISprite sp in sprites)
        {
            sp.depth += 50;
        }
    }

    protected override void OnDragDropRelease(GameObject surface)
    {
        base.OnDragDropRelease(surface);

        try
        {
            if (surface != null)
            {
                SoulDragableBtn sdb = surface.GetComponent<SoulDragableBtn>();
                if (null != sdb){
                    // Dropping onto another soul's button sends both indices as a swap; dropping
                    // onto itself sends nothing.
                    if (sdb.soulIndex != soulIndex)
                    {
                        CGAskChangeSoulPos req = new CGAskChangeSoulPos();
                        req.SrcSoulIndex = soulIndex;
                        req.DesSoulIndex = sdb.soulIndex;
                        SingletonObject<NetManager>.Instance.SendToGameServer(req);
                    }
                }
                else if (surface.name.Length == 1)
                {
                    int defensePos = Convert.ToInt32(surface.name);
                    // The position must be in 1 to 32 and have a DefencePosLevel above 0, read at
                    // index pos - 1; for example, position 3 reads entry 2.
                    if (defensePos > 0 && defensePos <= 32 && Singleton<SoulManager>.Instance.DefencePosLevel[defensePos - 1] > 0)
                    {
                        CGAskChangeSoulPos req = new CGAskChangeSoulPos();
                        req.SrcSoulIndex = soulIndex;
                        req.DesSoulIndex = -1;
                        req.DesPos = defensePos;
                        SingletonObject<NetManager>.Instance.SendToGameServer(req);
                    }
                    else 
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301533)._CN, Color.red, 0);
                    }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
}
