/*
 * Shows a pop-up effect: a main sprite, an optional number sprite and a particle effect loaded by
 * bundle id. SetInfo sets the sprites, replaces any earlier effect object and loads the new one
 * asynchronously; it calls Play once loading completes. Hide waits until the particles have
 * stopped, polling CheckStop through GameTimer, and only then hides the panel. Reset rewinds the
 * tweens and hides the number sprite so the panel can be reused, while endTweenScale starts the
 * fade once the scale tween has finished.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;

public class UIEffectPanel : PanelBase
{
    private const string mMainSprite = "MainSprite";
    private const string mSubSprite = "MainSprite/SubSprite";

    private UISprite mainSprite;
    private UISprite subSprite;

    private ParticleSystem particle;
    private GameObject effectObj;

    private TweenScale scaleTween;

    /// <summary>
    /// Local x offsets for the number sprite, chosen by the manager's current effect type.
    /// </summary>
    Vector3 n_forward = new Vector3(-120f, 0f, 0f); 
    Vector3 forward_n = new Vector3(42f, 0f, 0f);

    public override void Init()
    {
        base.Init();

        mainSprite = base.transform.FindChild(mMainSprite).GetComponent<UISprite>();
        subSprite = base.transform.FindChild(mSubSprite).GetComponent<UISprite>();
        scaleTween = mainSprite.GetComponent<TweenScale>();
    }

    /// <summary>
    /// spriteNames: 1: 主图片(爆), 2:数字, 3:特效
    /// </summary>
    public void SetInfo(List<string> spriteNames, int bundleId)
    {
        if (spriteNames.Count > 0)
        {
            // The first name is the main image and the second, if present, is the number; a
            // one-entry list hides the number sprite.
            mainSprite.spriteName = spriteNames[0];

            NGUITools.SetActive(subSprite.gameObject, spriteNames.Count > 1);
            if (spriteNames.Count > 1)
            {
                subSprite.spriteName = spriteNames[1];
            }
        }
        else
        {
            mainSprite.spriteName = string.Empty;
        }

        if (UIEffectManager.Instance.curType == UI_effect_Type.Critical_n)
        {
            subSprite.transform.localPosition = forward_n;
        }
        if (UIEffectManager.Instance.curType == UI_effect_Type.n_Critical)
        {
            subSprite.transform.localPosition = n_forward;
        }
        // An earlier effect is destroyed before the new load starts, so only one stays under the
        // panel.
        if (effectObj != null)
        {
            Destroy(effectObj);
        }

        SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(
            bundleId,
            delegate (int tblId, UnityEngine.Object obj, object param)
            {
                if (null != obj)
                {
                    var prefab = obj as GameObject;

                    // The loaded object is placed under this panel with unit scale and moved to
                    // the effect layer, so it renders with the UI.
                    prefab.transform.parent = base.gameObject.transform;
                    prefab.transform.localScale = Vector3.one;

                    effectObj = prefab;
                    particle = effectObj.GetComponentInChildren<ParticleSystem>();

                    NGUITools.SetLayer(prefab, LayerMask.NameToLayer( GameDefines.LayerEffect));

                    Play();
                }
            },
            null,
            base.gameObject.transform);
    }

    public override void Hide(bool disable)
    {
        // With no loaded particle effect there is nothing to wait for, so the panel hides at once.
        if (effectObj == null || particle == null)
        {
            base.Hide(true);
        }
        else
        {
            // Otherwise CheckStop is polled with a 0.1 s timer and hides the panel after the
            // particles stop.
            GameTimer.GetMe().AddTimer(new OnTimeTick(CheckStop), 0.1f);
        }
    }

    public void Play()
    {
        if (scaleTween != null)
        {
            scaleTween.enabled = true;
            scaleTween.PlayForward();
        }
        if (particle != null)
        {
            particle.Play();
        }
    }

    public void Reset()
    {
        if (scaleTween != null)
        {
            scaleTween.ResetToBeginning();
            scaleTween.enabled = false;
        }

        TweenAlpha alphaTween = mainSprite.GetComponent<TweenAlpha>();
        if (alphaTween != null)
        {
            alphaTween.ResetToBeginning();
            alphaTween.enabled = false;
        }

        if (particle != null)
        {
            particle.Stop();
        }

        if (mainSprite != null)
        {
            // Scale is set to zero so that the scale tween grows the main sprite from nothing on
            // the next Play.
            mainSprite.transform.localScale = new Vector3(0, 0, 0);
            mainSprite.alpha = 1f;
        }
        NGUITools.SetActive(subSprite.gameObject, false);
    }

    //缩放动画播完， 播放淡出动画
    public void endTweenScale()
    {
        TweenAlpha alphaTween = mainSprite.GetComponent<TweenAlpha>();
        if (alphaTween != null)
        {
            alphaTween.enabled = true;
        }
    }

    public void CheckStop()
    {
        // If the effect object has been destroyed, polling stops without hiding the panel.
        if (effectObj == null)
        {
            GameTimer.GetMe().DelTimer(new OnTimeTick(CheckStop));
            return;
        }

        if (particle.isStopped)
        {
            GameTimer.GetMe().DelTimer(new OnTimeTick(CheckStop));
            base.Hide(true);
        }
    }

    void OnDestroy()
    {
        // Removes the polling timer so it never fires on a destroyed panel.
        GameTimer.GetMe().DelTimer(new OnTimeTick(CheckStop));
    }
}
