/*
 * Shows a texture at full opacity, then after two seconds fades it out over about one second and
 * hides the panel.
 */
using UnityEngine;

public class LevelUpPanel : PanelBase
{
    const string mTexture = "Texture";
    
    bool bBeginHide = false;

    public LevelUpPanel()
    {
    }

    public override void Init()
    {
        base.Init();

        this.AddSubObject<UITexture>(mTexture);
    }

    public override void Show(bool active)
    {
        base.Show(active);

        bBeginHide = false;
        // Reset to opaque because an earlier fade leaves alpha at or below zero.
        this.FindSubObject<UITexture>(mTexture).alpha = 1;
        // HidePanel only sets the flag that Update checks.
        Invoke("HidePanel", 2.0f);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    void Update()
    { 
        if (bBeginHide)
        {
            this.FindSubObject<UITexture>(mTexture).alpha -= Time.deltaTime;
            // Alpha falls by the frame's seconds, so the fade from 1 to 0 takes about one second.
            if (this.FindSubObject<UITexture>(mTexture).alpha <= 0)
            {
                this.Hide(true);
            }
        }
    }

    void HidePanel()
    {
        bBeginHide = true;
    }
}
