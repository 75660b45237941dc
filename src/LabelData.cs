using UnityEngine;

/// <summary>
/// innerColor is used for plain labels as well as for the gradient inside. The outline and gradient
/// colours apply only when their flags are set.
/// </summary>
public  class LabelData
{
    /// <summary>
    /// 是否使用渐变色
    /// </summary>
    public bool useGradient;
    /// <summary>
    /// 是否使用外轮廓
    /// </summary>
    public bool useOutLineColor;
    /// <summary>
    /// 渐变内部色or普通label颜色
    /// </summary>
    public Color innerColor;
    /// <summary>
    /// 渐变外轮廓色
    /// </summary>
    public Color outLineColor;
    /// <summary>
    /// 渐变上色
    /// </summary>
    public Color graUpColor;
    /// <summary>
    /// 渐变下色
    /// </summary>
    public Color graDownColor;

    public LabelData(bool _useGradient, bool _useOutLineColor,
                       Color _innerColor, Color _outLineColor, 
                       Color _graUpColor, Color _graDownColor)
    {
        useGradient = _useGradient;
        useOutLineColor = _useOutLineColor;
        innerColor = _innerColor;
        outLineColor = _outLineColor;
        graUpColor = _graUpColor;
        graDownColor = _graDownColor;
    }
}
