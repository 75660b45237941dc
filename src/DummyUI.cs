/*
 * A DummyPlayer subclass that adds an empty constructor and a private helper that plays a sound
 * through AudioManager.
 */
using UnityEngine;
using selnero.message;
using UnityEngine.UI;
using SHJXCORE;
using static GameDefines;
using System.Timers;

public class DummyUI : DummyPlayer
{
    public DummyUI()
        : base()
    {

    }

    void Login_Sound(int resId)
    {
        SingletonObject<AudioManager>.Instance.PlaySound(resId);
    }
}
