/*
 * Shows a single magic-treasure attribute row with a name label, a value label and a label for the
 * amount gained. Init must run first: it finds the labels and attaches a fade tween to the gain
 * label. RefreshAttrInfo then hides or fills the row and replays the fade whenever a positive gain
 * is passed.
 */
using UnityEngine;
using SHJX_CORE;
/// <summary>
/// 法宝属性条目
/// </summary>
public class FabaoAttrItem : PanelBase
{
    /// <summary>
    /// Child object names looked up under this item in Init. They must match the prefab's child
    /// names.
    /// </summary>
    private const string mAttrName = "AttrName";
    private const string mAttrValue = "AttrValue"; // 属性值
    private const string mRaiseAttrValue = "RaiseValue"; // 属性增加值

    UILabel attrNameLabel; // 属性名称
    UILabel attrValueLabel; // 属性值
    UILabel addAttrValueLabel; // 增加属性值
    TweenAlpha ta; //属性加值渐隐

    public override void Init()
    {
        try
        {
            base.Init();
            // The labels are found once here. RefreshAttrInfo uses the name and value labels
            // without null checks.
            attrNameLabel = AddSubObject<UILabel>(mAttrName);
            attrValueLabel = AddSubObject<UILabel>(mAttrValue);
            addAttrValueLabel = AddSubObject<UILabel>(mRaiseAttrValue);

            if (null != addAttrValueLabel)
            {
                // Starts hidden, so the gain text only appears once RefreshAttrInfo plays the
                // tween.
                addAttrValueLabel.alpha = 0;
                // Fade setup: after a 1-second delay, alpha goes from 1 to 0 over 0.5 seconds. The
                // gain stays visible for about 1.5 seconds in total.
                ta = addAttrValueLabel.gameObject.AddComponent<TweenAlpha>();
                ta.from = 1f;//改为1，会在一定的时间让label属性alpha为1
                ta.to = 0;
                ta.delay = 1f;
                ta.duration = 0.5f;
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.normal);
        }
    }

    /// <summary>
    /// 刷新法宝属性
    /// </summary>
    /// <param name="attrId">属性ID</param>
    /// <param name="value">属性值</param>
    /// <param name="addValue">升级或炼化后获得的属性的值</param>
    public void RefreshAttrInfo(int attrId, int value, int addValue = -1)
    {
        // The row is shown only for a positive attrId, so passing 0 hides it and skips all text
        // updates.
        NGUITools.SetActive(gameObject, attrId > 0);

        try
        {
            if (attrId > 0)
            {
                // 属性名
                int attrNameKeyIndex = 9200 + attrId;
                // The attribute name key is 9200 plus the id; for example, attrId 3 reads
                // dictionary entry 9203.
                attrNameLabel.text = Config.GetDictionary(attrNameKeyIndex)._CN;
                // 属性值
                attrValueLabel.text = "+" + value;
                // The default addValue of -1, or any value of 0 or less, updates only the value
                // text and leaves the gain label as it was.
                if (addValue > 0 && addAttrValueLabel != null)
                {
                    addAttrValueLabel.alpha = 1;
                    // Stopping and rewinding before PlayForward restarts the fade from alpha 1
                    // even if a previous fade is still running.
                    ta.StopAllCoroutines();
                    ta.ResetToBeginning();
                    ta.PlayForward();
                    addAttrValueLabel.text = addValue.ToString();
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.normal);
        }
    }
}
