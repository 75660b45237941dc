/*
 * Handles the channel step of the launch. It initializes DataSdk, marks the channel as
 * initialized, waits for LoginManager.bChannelInited and then appends the channel file path to
 * LaunchMng.ChannelUrl. Update advances the launch once this is done and the launcher is in the
 * InitingChannelSdk section, calling two further init hooks first.
 */
using System;
using System.Collections;
using Debug = UnityEngine.Debug;
using WWW = UnityEngine.WWW;
using UnityEngine;

public class InitChannel : UnityEngine.MonoBehaviour
{
    private bool _inited;
    /// <summary>
    /// One cached 0.1-second wait, reused for each check of the channel flag.
    /// </summary>
    private WaitForSeconds waitForSeconds = new WaitForSeconds(0.1f);

    void Start()
    {
        LaunchPanel.SetLaunchTips("正在初始化渠道SDK，请稍候");
        StartCoroutine(InitChannelSdk());
    }

    void Update()
    {
        if (_inited)
        {
            if (LaunchMng.CurSection == LaunchMng.LaunchSection.InitingChannelSdk)
            {
                // Cleared before the hooks run so they and NextSection run only once.
                _inited = false;
                InitReYunSDK();
                InitCombData();
                LaunchMng.NextSection(this);
            }
        }
    }

    /// <summary>
    /// 初始化渠道SDK，保存对应的渠道号，存储网关地址，数据存储相关搜集SDK
    /// </summary>
    /// <returns></returns>
    IEnumerator InitChannelSdk()
    {
        DataSdk.instance.UInit();
        InitChannelSDK();

        //等待游戏APP渠道号的初始化完成
        while (!LoginManager.bChannelInited)
        {
            // Checks the flag every 0.1 seconds. InitChannelSDK sets it before the first check, so
            // the loop ends at once.
            yield return waitForSeconds;
        }
        //拼接渠道信息地址
        LaunchMng.ChannelUrl = string.Format("{0}/channel/channel_{1}.txt",
            LaunchMng.ChannelUrl, LoginManager.channelId);
         _inited = true;
    }

    /// <summary>
    /// 渠道初始化——平台获取渠道信息
    /// </summary>
    private void InitChannelSDK()
    {

        LoginManager.bChannelInited = true;
    }

    private void InitCombData()
    {
        try
        {
        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// 初始化热云SDK
    /// </summary>
    private void InitReYunSDK()
    {
        try
        {
        }
        catch (Exception ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }
}
