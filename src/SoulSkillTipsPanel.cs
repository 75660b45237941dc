/*
 * A tooltip popup. The setters fill it, it resizes its background every frame to fit both labels,
 * and it destroys itself when clicked.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SoulSkillTipsPanel : MonoBehaviour
{
    public UISprite background = null;
    public UISprite icon = null;
    public UILabel label1 = null;
    public UILabel label2 = null;

    private void Awake()
    {
        UIEventListener.Get(gameObject).onClick += _OnClick;
    }
    private void Update()
    {
        // The background is 50 units taller than the two labels together, for example 80 + 120 +
        // 50 = 250.
        background.height = label1.height + label2.height + 50;
    }


    public void SetContent(string content, int fontSize)
    {

    }

    private void _OnClick(GameObject button)
    {
        NGUITools.Destroy(gameObject);
    }

    public void SetBackground(string bg)
    {
        background.spriteName = bg;
    }
    public void SetIcon(string i)
    {
        icon.spriteName = i;
    }
    public void SetLabel1(string l1)
    {
        label1.text = l1;
    }
    public void SetLabel2(string l2)
    {
        label2.text = l2;
    }

    public void SetOffset(int offX, int offY)
    {
        // The offset is added to the current local position of the "SkillTips" child. If that
        // child is missing, nothing moves.
        Transform obj = transform.FindChild("SkillTips");
        if (obj != null)
        {
            obj.localPosition = obj.localPosition + new Vector3(offX, offY, 0);
        }
    }
}
