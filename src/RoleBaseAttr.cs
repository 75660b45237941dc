using UnityEngine;

/// <summary>
/// 属性条
/// One attribute row of the role and player attribute pages: RefeshLabel writes the value into the
/// row's value label (valueLabel, or else the row's first label).
/// </summary>
public class RoleBaseAttr : MonoBehaviour
{
    public UILabel valueLabel;

    public void RefeshLabel(long value)
    {
        RefeshLabel(value.ToString());
    }

    public void RefeshLabel(string value)
    {
        if (null == valueLabel)
        {
            valueLabel = GetComponentInChildren<UILabel>();
        }
        valueLabel.text = value;
    }
}
