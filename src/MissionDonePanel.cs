/*
 * Plays a short pop-up. Show resets the texture to half scale and full alpha, plays its scale
 * tween, and one second later sets a flag. Update then lowers alpha by Time.deltaTime until it
 * reaches zero, about one more second, and HideEx deactivates the panel and rewinds the tween.
 */
using UnityEngine;
using SHJXCORE;

using selnero.ui;
using selnero;
using selnero.message;
using Mono.Data.SqliteClient;

public class MissionDonePanel : PanelBase
{
    private const string mTexture = "Texture";

    private bool bBeginHide = false;
    private UITexture texture;
    private GameObject effect;

    public override void Init()
    {
        base.Init();

        texture = AddSubObject<UITexture>(mTexture);

        HideEx();
    }

    public override void Show(bool active)
    {
        base.Show(active);
        bBeginHide = false;
        texture.transform.localScale = Vector3.one * 0.5f;
        texture.alpha = 1;
        texture.GetComponent<TweenScale>().PlayForward();
        Invoke("HidePanel", 1f);
    }

    /// <summary>
    /// Hiding goes through HideEx; this override does nothing.
    /// </summary>
    public override void Hide(bool disable)
    {

    }

    void Update()
    {
        if (bBeginHide)
        {
            texture.alpha -= Time.deltaTime;
            if (texture.alpha <= 0)
            {
                HideEx();
            }
        }
    }

    void HidePanel()
    {
        bBeginHide = true;
    }

    public void HideEx()
    {
        isShown = false;
        gameObject.SetActive(false);
        texture.GetComponent<TweenScale>().ResetToBeginning();
    }
}
