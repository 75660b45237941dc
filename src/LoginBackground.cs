/*
 * Provides the login background panel. Show acts only while the panel is hidden. Hide is a no-op,
 * so generic hide-all calls leave it visible, and only HideTruely actually hides it.
 */
using UnityEngine;

public class LoginBackground : PanelBase
{
    private const string mTexture1 = "scene_bg/Texture1";
    private const string mTexture2 = "scene_bg/Texture2";

    private UITexture texture1;
    private UITexture texture2;
    private float uvOffset = 0;

    public override void Init()
    {
        texture1 = AddSubObject<UITexture>(mTexture1);
        texture2 = AddSubObject<UITexture>(mTexture2);
    }

    public override void Show(bool active)
    {
        // Skips base.Show when the panel is already visible, so repeated calls do nothing.
        if (!IsShown)
        {
            base.Show(active);
        }
    }

   public override void Hide(bool active)
    {
        //此函数复用创建角色界面的此按钮，禁止做任何操作
    }

    public void HideTruely()
    {
        base.Hide(true);
    }

    void Update()
    {
        if (isShown)
        {
        }
    }
    
}
