/*
 * Drives a frame-by-frame sprite animation that runs in one of three modes (Strength, Refine,
 * gem). Awake caches the sprite, audio source and animation components and sets the animation to
 * play once. setType picks the mode and win flag, and ReSet rewinds the shared frame counter. Each
 * strengthClip call shows the next frame's sprite and advances the counter. In the Strength and
 * gem modes, some frames also trigger a sound.
 */
using UnityEngine;
using SHJXCORE;

public class AnimaPlayManager : MonoBehaviour
{
    /// <summary>
    /// Position of the next frame in the current mode's name table; strengthClip advances it and
    /// ReSet sets it back to 0.
    /// </summary>
    int index;
    animType type;
    bool isWin;
    UISprite sprite;
    AudioSource source;
    Animation animation;

    /// <summary>
    /// Frame suffixes shared by the Strength and gem modes; some entries repeat, so those frames
    /// show the same image twice.
    /// </summary>
    string[] equipStrength = { "00", "01", "02", "02-1", "03", "04", "05", "06", "06-1", "06-2", "07", "07" };
    string[] equipRefine = { "01", "02", "03", "04", "05", "06", "07", "08" };

    void Awake()
    {
        sprite = GetComponent<UISprite>();
        source = GetComponent<AudioSource>();
        animation = GetComponent<Animation>();
        if (animation != null)
        {
            animation.wrapMode = WrapMode.Once;
        }
    }

    /// <summary>
    /// Only stores the mode and flag; the frame counter is not reset here, so callers use ReSet to
    /// start a sequence from its first frame.
    /// </summary>
    public void setType(animType type, bool isWin = false)
    {
        if (this.type != type || this.isWin != isWin)
        {
            this.type = type;
            this.isWin = isWin;
        }
    }

    public void ReSet()
    {
        index = 0;
    }

    /// <summary>
    /// Each call sets one frame: the sprite name is a mode prefix plus the entry at index, and
    /// index is post-incremented.
    /// </summary>
    void strengthClip()
    {
        if (type == animType.Strength)
        {
            string spriteName = "qianghua_" + equipStrength[index++];
            if (sprite != null)
            {
                sprite.spriteName = spriteName;
            }
            // Index has already been incremented, so the sound plays after the frames at positions
            // 3, 5 and 9 ("02-1", "04", "06-2").
            if (index == 4 || index == 6 || index == 10)
            {
                if (!RuntimeSettings.ShowSkillSound)
                {
                    return;
                }
                SingletonObject<AudioManager>.Instance.PlaySound(30004);
            }
        }
        else if (type == animType.Refine)
        {
            // Refine loops: once all 8 suffixes are used, the next call starts again at "01".
            if (index >= equipRefine.Length)
            {
                index = 0;
            }
            string spriteName = string.Empty;
            // The win flag set through setType picks which prefix family is shown.
            if (isWin)
            {
                spriteName = "jinglianchenggong_" + equipRefine[index++];
            }
            else
            {
                spriteName = "jinglianshibai_" + equipRefine[index++];
            }
            if (sprite != null)
            {
                sprite.spriteName = spriteName;
            }
        }
        else if (type == animType.gem)
        {
            // The gem mode shows the same frames as Strength, but it wraps back to the start after
            // the 12th entry.
            if (index >= equipStrength.Length)
            {
                index = 0;
            }
            string spriteName = "qianghua_" + equipStrength[index++];
            if (sprite != null)
            {
                sprite.spriteName = spriteName;
            }
            if (index == 4 || index == 6 || index == 10)
            {
                if (!RuntimeSettings.ShowSkillSound)
                {
                    return;
                }
                SingletonObject<AudioManager>.Instance.PlaySound(30004);
            }
        }
    }
}
