/*
 * Plays and stops clips on this object's legacy Animation component according to the player's
 * state. Each frame it keeps the "soul" clip in step with SoulManager's IsInSouling flag and
 * starts or stops "blood" around the 20% health line; the public methods play clips on request.
 */
using UnityEngine;
using ShjxCore;

public class LightControl : MonoBehaviour {
    /// <summary>
    /// Set in Start; the getter returns null until then.
    /// </summary>
    LightControl instance;
    public LightControl Instance
    {
        get { return instance; }
    }
    void Start()
    {
        instance = this;
    }

    void Update()
    {
        if (PersonControl.Instance == null)
            return;
        if(animation.IsPlaying("soul")&&!SHJXCORE.Singleton<SoulManager>.Instance.IsInSouling)
        {
            animation.Stop();
        }
        else if (SHJXCORE.Singleton<SoulManager>.Instance.IsInSouling && !animation.IsPlaying("soul"))
        {
            animation.Play("soul");
        }
        // Only when no clip is playing: curHp 19 of maxhp 100 gives 0.19, which is at most 0.2 and
        // starts "blood". Multiplying by 1f avoids integer division.
        if(!animation.isPlaying&&PersonControl.Instance.curHp*1f/PersonControl.Instance.maxhp<=0.2f)
        {
            LowHp();
        }
        if(animation.IsPlaying("blood")&&PersonControl.Instance.curHp*1f/PersonControl.Instance.maxhp>0.2f)
        {
            Reset();
        }
    }

    public void Reset()
    {
        animation.Stop();
    }
    public void UseSkill()
    {
        // A skill clip can replace the low-health clip but no other playing clip; careerId picks
        // the clip, and other ids play nothing.
        if(!animation.isPlaying||animation.IsPlaying("blood"))
        {
            switch(PersonControl.Instance.careerId)
            {
                case 3:
                    animation.Play("nanqiang");
                    break;
                case 1:
                    animation.Play("nanjian");
                    break;
                case 4:
                    animation.Play("nvfa");
                    break;
                case 2:
                    animation.Play("nvgong");
                    break;
                default:
                    break;
            }
        }
    }
    public void StartPoison()
    {
        animation.Play("poison");
    }
    public void EndPoison()
    {
        animation.Stop("poison");
    }
    public void Freeze()
    {
        animation.Play("freeze");

    }
    public void LowHp()
    {
        animation.Play("blood");

    }
    public void Soul()
    {
    }

}
