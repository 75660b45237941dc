/*
 * Applies server replies about player titles to the local TitleManager singleton and to the title
 * UI. Init binds three reply IDs to handlers. The list reply rebuilds the whole title list, the
 * change reply adds or removes single titles, and the equip reply only switches the worn title.
 * The list and change handlers end the same way: sort the list, set the equipped ID, then refresh
 * the title page if it is showing. Any nonzero RetCode skips every state change and shows that
 * code's dictionary text as a red floating tip.
 */
using UnityEngine;
using System.Collections;
using selnero.message;
using System.Collections.Generic;
using ShjxCore;

public class TitleModelHandle : BaseNetHandlel
{
    /// <summary>
    /// Shared handler object; Init registers its three handlers on it.
    /// </summary>
    public static TitleModelHandle instance = new TitleModelHandle();

    public override void Init()
    {
        RegisterHandle(MessageID.GCAskTitleListRet, BackTitleListHandle);
        RegisterHandle(MessageID.GCChangeTitleRet, BackChangeTitleHandle);
        RegisterHandle(MessageID.GCEquipTitleRet, BackEquipTitleHandle);
    }

    public void BackTitleListHandle(Packet packet)
    {
        GCAskTitleListRet msg = (packet.mObject as GCAskTitleListRet);
        if (msg.RetCode == 0)
        {
            IList<Msg_TitleData> datalist = msg.titlesList;
            // Clearing first makes the reply the full list, so a title missing from the reply is
            // gone locally afterwards.
            SHJXCORE.Singleton<TitleManager>.Instance.RemoveAll();
            for (int i = 0; i < datalist.Count; i++)
            {
                // Entries whose TblId has no TitleDefine in config are dropped without notice, so
                // the local list can be shorter than titlesList; for example, 5 entries with one
                // unknown id leave 4 titles.
                TitleDefine def = Config.GetTitleDefine(datalist[i].TblId);
                if (def != null)
                {
                    SHJXCORE.Singleton<TitleManager>.Instance.AddTitle(datalist[i]);
                }
            }

            // Sorting and setting the equipped ID run after every add, so the panel refresh below
            // sees the finished list.
            SHJXCORE.Singleton<TitleManager>.Instance.SortTitleList();
            SHJXCORE.Singleton<TitleManager>.Instance.SetEquipedTitleID(msg.EquipedTitleId);

            UpdateTitlePanel();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red, 0.0f);
        }
    }
    /// <summary>
    /// 后端处理结果，这里做下执行操作
    /// </summary>
    /// <param name="packet"></param>
    public void BackChangeTitleHandle(Packet packet)
    {
        GCChangeTitleRet msg = (packet.mObject as GCChangeTitleRet);
        if (msg.RetCode == 0)
        {
            // With no local player the success path returns at once, so no add, removal, sort or
            // panel refresh happens.
            if (null == PersonControl.Instance)
                return;

            if (msg.HasAddTitle)
            {
                TitleDefine def = Config.GetTitleDefine(msg.AddTitle.TblId);
                if (def != null)
                {
                    SHJXCORE.Singleton<TitleManager>.Instance.AddTitle(msg.AddTitle);
                    // The display name depends on the player's careerId, which is one reason
                    // PersonControl must exist.
                    string tittleName = TitleManager.GetTitleNameByCareer(PersonControl.Instance.careerId, def);
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(302306)._CN + tittleName, Color.green, 0.0f);
                    // The new-title panel is filled only when GetPanel returns one; otherwise the
                    // green tip is all the player sees.
                    NewTitlePanel p = UIControl.GetPanel(Panels.NewTitlePanel) as NewTitlePanel;
                    if (null != p)
                        p.InitPanel(def.id);
                }
            }

            if (msg.HasDelTitleId)
            {
                // The deleted ID is checked against config first; an ID with no TitleDefine
                // removes nothing.
                TitleDefine newDef = Config.GetTitleDefine(msg.DelTitleId);
                if (newDef != null)
                {
                    // Count is read once, and the loop breaks right after RemoveTitle, so the
                    // shrunken list is never indexed again; only the first matching entry is
                    // removed.
                    int num = SHJXCORE.Singleton<TitleManager>.Instance.TitleList.Count;
                    for (int i = 0; i < num; i++)
                    {
                        if (SHJXCORE.Singleton<TitleManager>.Instance.TitleList[i].id == newDef.id)
                        {
                            SHJXCORE.Singleton<TitleManager>.Instance.RemoveTitle(SHJXCORE.Singleton<TitleManager>.Instance.TitleList[i]);
                            break;
                        }
                    }
                }
            }

            SHJXCORE.Singleton<TitleManager>.Instance.SortTitleList();
            SHJXCORE.Singleton<TitleManager>.Instance.SetEquipedTitleID(msg.EquipedTitleId);

            UpdateTitlePanel();

            SHJXCORE.Singleton<QuestManager>.Instance.PutOnCollectBetterIconOnNameBoard();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red, 0.0f);
        }
    }
    /// <summary>
    /// 同上注释
    /// </summary>
    /// <param name="packet"></param>
    public void BackEquipTitleHandle(Packet packet)
    {
        GCEquipTitleRet msg = (packet.mObject as GCEquipTitleRet);
        if (msg.RetCode == 0)
        {
            // Unlike the other two handlers, no sort or panel refresh runs here; only
            // EquipTitleHandle and the name board update.
            SHJXCORE.Singleton<TitleManager>.Instance.EquipTitleHandle(msg.TitleId);

            SHJXCORE.Singleton<QuestManager>.Instance.PutOnCollectBetterIconOnNameBoard();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(msg.RetCode)._CN, Color.red, 0.0f);
        }
    }

    private void UpdateTitlePanel()
    {
        SocialPanel panel = (SocialPanel)UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel);
        // Refreshes only when the social panel exists and its static socailType is the title page;
        // otherwise nothing on screen is touched.
        if (panel != null && SocialPanel.socailType == SocialPanel.PanelType.TitlePanel)
        {
            TitlePanel tp = panel.GetTitlePanel();
            tp.UpdateOverallInfo();
            tp.UpdateCategoryInfo();
        }
    }
}
