/*
 * Runs one clickable bubble on the tree panel, which Show makes visible with a type-dependent
 * sprite and lifetime. A click sends the bubble's index and type to the server through GangModel,
 * hides it and loads an effect that flies to the panel's effect target. bVaild tells the panel
 * whether the slot is in use, and Init must supply that panel before a click.
 */
using System;
using UnityEngine;

public class GangTreeBubble : MonoBehaviour
{
    private Transform effectParent;
    private GameObject effectObj;

    private UISprite bubbleSprite;
    private GangTreePanel gangTreePanel;
    private bool bVaild;
    private int index;
    private int bubbleType;

    /// <summary>
    /// Starts hidden, so every slot counts as free for the panel.
    /// </summary>
    void Awake()
    {
        bubbleSprite = transform.GetComponent<UISprite>();

        Hide();
    }

    private void Start()
    {
        UIEventListener.Get(this.gameObject).onClick += OnSelfClick;
    }

    public void Init(GangTreePanel gangTreePanel)
    {
        this.gangTreePanel = gangTreePanel;
    }

    public void Show(int index, int bubbleType)
    {
        try
        {
            bVaild = true;
            this.index = index;
            this.bubbleType = bubbleType;

            NGUITools.SetActive(gameObject, true);

            float interval = 0f;

            // Type 1 stays 1s, type 2 3s and type 3 5s; any other type keeps the previous sprite
            // and leaves the interval at 0.
            switch (bubbleType)
            {
                case 1:
                    interval = 1f;
                    bubbleSprite.spriteName = "banghuiUI04_lingshu_qipao100_01";
                    break;

                case 2:
                    interval = 3f;
                    bubbleSprite.spriteName = "banghuiUI04_lingshu_qipao30_01";
                    break;

                case 3:
                    interval = 5f;
                    bubbleSprite.spriteName = "banghuiUI04_lingshu_qipao10_01";
                    break;

                default:
                    break;
            }

            GameTimer.GetMe().AddTimer(Hide, interval, 1);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.DebugLog);
        }
    }

    /// <summary>
    /// Removing the timer first means a click before expiry cancels the pending auto-hide; the
    /// panel only re-shows bubbles with bVaild false, which have passed through here, so no stale
    /// timer is left.
    /// </summary>
    public void Hide()
    {
        GameTimer.GetMe().DelTimer(Hide);
        NGUITools.SetActive(gameObject, false);
        bVaild = false;
    }

    public bool GetVaild()
    {
        return bVaild;
    }

    private void OnSelfClick(GameObject button)
    {
        GangModel.instance.ReqCGClickGangTreeBubble(index, bubbleType);

        // Hidden right after the request, so the bubble can no longer be clicked.
        Hide();
        ShowEffect();
    }

    private void ShowEffect()
    {
        FinishEffect();

        // FinishEffect has just destroyed any earlier effect, and a destroyed Unity object
        // compares equal to null, so a new effect is requested on every click.
        if (null == effectObj)
        {
            //加入特效资源
            ResourceManager.Instance.CreateGameObjectAsync(1212, CreateEffectObjectAsync, null, transform);
        }
    }

    private void CreateEffectObjectAsync(int tblId, UnityEngine.Object obj, object param)
    {
        if (null != obj)
        {
            effectObj = obj as GameObject;

            effectObj.transform.parent = transform;
            effectObj.transform.localPosition = Vector3.zero;
            effectObj.transform.localScale = Vector3.one;
            NGUITools.SetLayer(effectObj, LayerMask.NameToLayer(GameDefines.LayerEffect));

            // Parenting first copies the bubble's position and layer; detaching then lets the
            // effect move in world space while the bubble stays hidden.
            effectObj.transform.parent = null;

            iTween.MoveTo(effectObj, iTween.Hash("position", gangTreePanel.GetEffectTargetPos(), "easetype", iTween.EaseType.easeInQuad, "time", 0.5f));

            // Destroys the effect after the same 0.5s the tween takes.
            GameTimer.GetMe().AddTimer(FinishEffect, 0.5f, 1);
        }
    }

    private void FinishEffect()
    {
        if (null != effectObj)
        {
            UnityEngine.Object.DestroyImmediate(effectObj);
        }
    }
}
