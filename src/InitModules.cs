/*
 * Builds and initializes the game's managers in a fixed order during launch, with a 0.1-second
 * pause between groups, and sets _inited when all are done. The network, game and scene managers
 * come first. Next come constants, VIP, quests, open functions and gang info, then sequences and
 * the guide system, and finally the high-quality runtime settings. Update advances the launch once
 * the flag is set and the launcher is in the InitingModule section.
 */
using System.Collections;
using System.Diagnostics;
using SHJXCORE;
using ValvaLor;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class InitModules : UnityEngine.MonoBehaviour
{
    private bool _inited;

	private WaitForSeconds waitForSeconds = new WaitForSeconds(0.1f);

    void Start()
    {
        LaunchPanel.SetLaunchTips("正在初始化模块，请稍候");
        StartCoroutine(InitGameModules());
    }

    void Update()
    {
        if (_inited)
        {
            if (LaunchMng.CurSection == LaunchMng.LaunchSection.InitingModule)
            {
                _inited = false;
                LaunchMng.NextSection(this);
            }
        }
    }

    /// <summary>
    /// 初始化游戏模块：网络管理器，游戏管理器，场景管理器，常量配置，序列管理器
    /// </summary>
    /// <returns></returns>
    IEnumerator InitGameModules()
    {
		SingletonObject<NetManager>.Instance.Build();
		yield return waitForSeconds;

        SingletonObject<GameManager>.Instance.Init();
		yield return waitForSeconds;

        // The result of Build is yielded, so Unity waits on it when it is an enumerator or a yield
        // instruction before the constants group starts.
        yield return SingletonObject<SceneManager>.Instance.Build();
		yield return waitForSeconds;

        SHJXCORE.Singleton<ConstValue>.Instance.Init();
        VipManager.Instance.Init();
        SHJXCORE.Singleton<QuestManager>.Instance.Init();
        SHJXCORE.Singleton<OpenFunctionManager>.Instance.Init();
        GangManager.Instance.InitBaseInfo();
		yield return waitForSeconds;

        SequenceManager.Instance.Init();
        SingletonObject<GuideSystem>.Instance.Init();

        RuntimeSettings.HighQuality();
        yield return waitForSeconds;
        // Set only after the final pause, so Update sees every module initialized before it calls
        // NextSection.
        _inited = true;
    }
    private void InitYunvaSDK()
    {
    }
}
