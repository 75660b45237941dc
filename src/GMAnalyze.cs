/*
 * Lazily created singleton that picks one GameMaster permission object and routes GM command
 * strings to it. InitGameMaster sets it only once, and its selector is fixed at 1, so
 * GMOrdinaryPermission is the one chosen.
 */
using UnityEngine;

/// <summary>
/// gm指令分析.
/// </summary>
public class GMAnalyze
{
    /// <summary>
    /// static singleton property
    /// </summary>
    private static GMAnalyze _Instance = null;
    public static GMAnalyze GetInstance
    {
        get
        {
            if (_Instance == null)
                _Instance = new GMAnalyze();
            return _Instance;
        }
    }


    private GameMaster _gameMaster = null;   //当前gm使用者

    /// <summary>
    /// 初始化gm实体
    /// </summary>
    public void InitGameMaster()
    {
        if (_gameMaster != null)
            return;

        int i = 1;

        switch(i)
        {
            case 0:
                _gameMaster = new GMPlayerPermission();
                break;
            case 1:
                _gameMaster = new GMOrdinaryPermission();
                break;
            case 2:
                _gameMaster = new GMTestPermission();
                break;
            case 3:
                _gameMaster = new GMDataPermission();
                break;
            case 4:
                _gameMaster = new GMGodPermission();
                break;
            default:
                _gameMaster = new GMPlayerPermission();
                break;
        }
    }

    /// <summary>
    /// 外部调用gm指令分析接口
    /// </summary>
    /// <param name="command">gm指令</param>
    public void GMCommandAnalyse(string command)
    {
        // Matches by prefix, checking BackToBirth before MoveTo; other commands are ignored.
        // _gameMaster is null until InitGameMaster has run.
        if (command.StartsWith(GameDefines.GMBackToBirth))
            _gameMaster.BackToBirth();
        else if (command.StartsWith(GameDefines.GMMoveTo))
            _gameMaster.MoveTo(command);
    }
}
