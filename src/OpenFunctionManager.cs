/*
 * Groups open-function table entries by the event type of their condition. It also shows the
 * new-function panel at most once per function type and player, remembering shown types in
 * per-player storage.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;
using selnero;
/// <summary>
/// 开启系统管理类
/// </summary>
public class OpenFunctionManager : Singleton<OpenFunctionManager>
{
    private const string mSaveOpenNewFunction = "OpenNewFunction_";
    Dictionary<IEventType, List<OpenFunction>> mOpenFunctionDic = new Dictionary<IEventType, List<OpenFunction>>();
    OpenFunctionEventHandler mEventHandler = new OpenFunctionEventHandler();

    public OpenFunctionManager()
    {
    }

    public Dictionary<IEventType, List<OpenFunction>> OpenFunctionDic
    {
        get { return mOpenFunctionDic; }
    }
    public void Init()
    {
        Singleton<EventSystem>.Instance.AddListener(mEventHandler);  //注册开启功能相关事件监听
        mOpenFunctionDic.Clear();

        int cnt = 1;  //condition 保存从1开始，最大1001,对应互斥量coumt中1002个
        foreach (KeyValuePair<int, OpenFunction> func in OpenFunction.m_dicValues)
        {
            cnt++;
            OpenFunction open = func.Value;
            IEventType type = (IEventType)open.condition;
            // Only conditions 1 to 1001 are kept; zero, negative or larger conditions are left out
            // of the lookup.
            if ((int)type <= 0 || (int)type >= 1002)
                continue;
            List<OpenFunction> lst = null;
            // Entries sharing a condition go into one list, in the table's enumeration order.
            if (!mOpenFunctionDic.ContainsKey(type))
            {
                lst = new List<OpenFunction>();
                mOpenFunctionDic.Add(type, lst);
            }
            else
            {
                lst = mOpenFunctionDic[type];
            }
            lst.Add(open);
        }
    }

    public void ShowNewFunctionPanel(FunctionType type)
    {
        // Only types 1 to 19 are handled.
        if ((int)type <= 0 || (int)type >= 20)
            return;

        string key = GetFunctionKey((int)type);
        int value = 0;
        bool bSave = DataStorage.GetInstance.GetPlayerInfo(key, ref value);
        if (bSave) //表示已经打开过功能界面了
            return;

        // The flag is saved before the open-panel check, so a type requested while the panel is
        // already shown is marked as seen and will not appear later.
        DataStorage.GetInstance.SetPlayerInfo(key, (int)type);  //标记玩家打开了系统界面
        PanelBase openPanel = UIControl.GetPanel(Panels.OpenNewFuctionPanel);
        if (null == openPanel)
            OpenNewFunctionPanel.ShowPanel(type);
    }

    public static string GetFunctionKey(int funcType)
    {
        // For example, type 3 for player 1001 gives "OpenNewFunction_3_1001".
        string key = mSaveOpenNewFunction + funcType + "_" + PersonControl.Instance.playerId;
        return key;
    }
}
