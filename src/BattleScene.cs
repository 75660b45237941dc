/*
 * On start, marks the current scene as a copy scene and initialises the main UI layout.
 */
using UnityEngine;
using LanvafenCore;
using SHJXCORE;

public class BattleScene : MonoBehaviour 
{
    void Start()
    {
        SingletonObject<SceneManager>.Instance.mSceneType = GameDefines.SceneType.ST_COPY;
        UIControl.Instance.Init(UIControl.UIType.Main);
    }
}
