/*
 * Tests the UI layer by driving it through engine frames. UIControl's launch stage loads, hides
 * and unloads its panels by name, and a panel looks up its children by path. PanelBase makes a
 * once-a-second call that counts only while the panel is shown.
 */
using UnityEngine;
using Xunit;

public class UiTests
{
    // Counts the once-a-second calls PanelBase makes while the engine steps frames.
    class SecondCounter : PanelBase
    {
        public int seconds;

        protected override void SelfUpdatePreSecond()
        {
            seconds++;
        }
    }

    [Fact]
    public void LaunchStageLoadsShowsHidesAndUnloadsItsPanel()
    {
        UIControl.Instance.Init(UIControl.UIType.Launch);

        Assert.NotNull(GameObject.Find("/UI Root/Camera"));
        Assert.NotNull(UIControl.CameraUI);
        Assert.NotNull(UIControl.CameraHigherUI);

        // LaunchPanelMng loads the launch panel and the tips panel, hides both, then shows the
        // launch panel.
        LaunchPanel panel = UIControl.GetPanel<LaunchPanel>(Panels.LaunchPanel);
        Assert.NotNull(panel);
        Assert.True(panel.IsShown);
        Assert.True(panel.gameObject.activeSelf);
        Assert.False(UIControl.GetPanel(Panels.TipPanel).IsShown);
        // Exactly one LaunchPanel under the camera, so showing it did not create a second copy.
        Assert.Single(GameObject.Find("/UI Root/Camera").GetComponentsInChildren<LaunchPanel>());

        // Init bound the label that the progress goes to.
        panel.SetLoadingProgress(40);
        Assert.Equal("40%", panel.FindSubObject<UILabel>("loadProgress/label").text);

        panel.Hide(true);
        Assert.False(panel.IsShown);
        Assert.False(panel.gameObject.activeSelf);
        // Hiding keeps the panel registered: the same instance comes back by name.
        Assert.Same(panel, UIControl.GetPanel(Panels.LaunchPanel));

        panel.UnLoad(Panels.LaunchPanel);
        Assert.Null(UIControl.GetPanel(Panels.LaunchPanel));
        EngineHost.Step(0.02f);
        // The test expects the object to be gone only after a step. Unity's == reports a destroyed
        // object as null while the reference still exists, so Assert.Null would not pass here.
        Assert.True(panel == null);

        // an unknown name is no panel, and unloading it does nothing
        Assert.Null(UIControl.GetPanel("NoSuchPanel"));
        // There is no assert: the test passes only if this call does not throw.
        UIControl.Instance.PanelManager.UnLoadPanel("NoSuchPanel", true);
    }

    [Fact]
    public void AddSubObjectFindsChildrenMadeByCodeAndNullForMissingOnes()
    {
        GameObject root = new GameObject("WaitLoginPanel");
        GameObject label = new GameObject("Label");
        label.AddComponent<UILabel>();
        label.transform.parent = root.transform;
        WaitLoginPanel panel = root.AddComponent<WaitLoginPanel>();

        Assert.Same(label.GetComponent<UILabel>(), panel.AddSubObject<UILabel>("Label"));
        Assert.Same(label.transform, panel.AddSubObject<Transform>("Label"));
        Assert.Same(label.GetComponent<UILabel>(), panel.FindSubObject<UILabel>("Label"));

        Assert.Null(panel.AddSubObject<UILabel>("LoginQueue/Label"));
        // The child exists but has no UIButton, so the lookup gives null rather than another
        // component.
        Assert.Null(panel.AddSubObject<UIButton>("Label"));
        Assert.Null(panel.FindSubObject<UILabel>("LoginQueue/Label"));

        Object.DestroyImmediate(root);
    }

    [Fact]
    public void SelfUpdatePreSecondRunsOncePerSecondOfGameTime()
    {
        GameObject obj = new GameObject("SecondCounter");
        SecondCounter panel = obj.AddComponent<SecondCounter>();

        for (int i = 0; i < 35; i++)
        {
            EngineHost.Step(0.1f);
        }
        // 35 steps of 0.1 s make 3.5 s of game time, which gives three whole seconds.
        Assert.Equal(3, panel.seconds);

        // a hidden panel does not count
        panel.Hide();
        for (int i = 0; i < 20; i++)
        {
            EngineHost.Step(0.1f);
        }
        // Two more seconds pass while hidden, so the count stays at 3.
        Assert.Equal(3, panel.seconds);

        Object.DestroyImmediate(obj);
    }
}
