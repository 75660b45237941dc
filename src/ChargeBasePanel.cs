/*
 * Base for charge activity pages: setInfo stores the activity and its Type for subclasses, and
 * ReSetUI and Refresh are empty hooks.
 */
using selnero.message;

public class ChargeBasePanel : PanelBase
{
    [System.NonSerialized]
    public int type;
    public Msg_ActivityInfo curInfo;

    public virtual void setInfo(Msg_ActivityInfo info)
    {
        // A null info keeps the previous curInfo and type.
        if (info == null)
            return;
        curInfo = info;
        type = info.Type;
    }

    public virtual void ReSetUI()
    {
    }

    public virtual void Refresh()
    {
    }
}
