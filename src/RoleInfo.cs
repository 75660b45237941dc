/*
 * Shows a profession's icon, two attribute shading layers and special-feature text, chosen by
 * career id from parallel arrays whose entries 1 to 4 hold data and whose entry 0 is a
 * placeholder.
 */
using UnityEngine;

public class RoleInfo : PanelBase
{
    private const string mCareerIcon = "CareerIcon";
    private const string mAttrFore = "AttrFore";
    private const string mAttrFore2 = "AttrFore2";
    private const string mDiscribeLabel = "DiscribeLabel";
    private const string mSpecialLabel = "SpecialLabel";
    /// <summary>
    /// 职业类型Icon
    /// </summary>
    private UISprite careerIconSprite;
    /// <summary>
    /// 属性阴影
    /// </summary>
    private UISprite attrForeSprite;
    /// <summary>
    /// 职业描述
    /// </summary>
    private UILabel discribeLabel;
    /// <summary>
    /// 职业特色描述
    /// </summary>
    private UILabel specialLabel;

    #region 职业列表数据
    /// <summary>
    /// 职业类型Icon Sprite名称
    /// </summary>
    string[] careerIconStr = { string.Empty, "jk3", "gj1", "dd1", "fs1" };

    /// <summary>
    /// 属性阴影背景
    /// </summary>
    string[] attrForeStr = { string.Empty, "jk1", "gj2", "dd2", "fshy_2" };

    /// <summary>
    /// Second shading layer, indexed the same way as attrForeStr.
    /// </summary>
    string[] attrForeStr2 = { string.Empty, "jk2", "gj3", "dd3", "fshy_3" };

    /// <summary>
    /// 职业描述字典列表
    /// </summary>
    int[] discribeLabelArr = { 0, 98001
                                             , 98002
                                             , 98003
                                             , 98004 };

    /// <summary>
    /// 职业特色字典列表
    /// </summary>
    int[] specialLabelArr = { 0, 98011
                                            , 98012
                                            , 98013
                                            , 98014 };
    #endregion

    public RoleInfo()
    {
    }

    public override void Init()
    {
        this.AddSubObject<UISprite>(mCareerIcon);
        this.AddSubObject<UISprite>(mAttrFore);
        this.AddSubObject<UISprite>(mAttrFore2);
        // The special-feature label is registered hidden; InitRoleInfo still sets its text.
        this.AddSubObject<UILabel>(mSpecialLabel).gameObject.SetActive(false);
    }

    private void Awake()
    {
        // Init runs in Awake so the sub-objects are registered before InitRoleInfo looks them up.
        Init();
    }
    private void Start()
    {

    }

    public void InitRoleInfo(int careerId)
    {
        // Any exception is swallowed, so an out-of-range careerId such as 5 fails at the first
        // array read and leaves every displayed value unchanged.
        try
        {
            // Each lookup indexes by careerId, so careerId 2 takes the third entry of every array;
            // MakePixelPerfect resizes the icon to its sprite's native size.
            UISprite temp = this.FindSubObject<UISprite>(mCareerIcon);
            temp.spriteName = careerIconStr[careerId];
            temp.MakePixelPerfect();
            this.FindSubObject<UISprite>(mAttrFore).spriteName = attrForeStr[careerId];
            this.FindSubObject<UISprite>(mAttrFore2).spriteName = attrForeStr2[careerId];
            this.FindSubObject<UILabel>(mSpecialLabel).text = Config.GetDictionary(specialLabelArr[careerId])._CN;

        }
        catch (System.Exception)
        {
        }
    }
}
