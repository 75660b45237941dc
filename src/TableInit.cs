/*
 * Launch stage that starts building the shared config pool as a coroutine and advances the
 * launcher once, on the first frame the pool reports built.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using SHJXCORE;
using System;

public class TableInit : MonoBehaviour {

    private bool _inited = false;

	// Use this for initialization
	void Start () {
        LaunchPanel.SetLaunchTips("正在加载数据，请稍候");
        StartCoroutine(ConfigPool.Instance.Build());
    }

    void Update() {
        if (!_inited && ConfigPool.Instance.HasBuilt) {
            _inited = true;

            LaunchMng.NextSection(this);
        }
    }
}
