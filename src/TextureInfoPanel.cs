/*
 * Copy info panel that adds a rule label, an extra-text label and a picture to CopyInfoBase. Init
 * looks up the three widgets. SetInfo runs the base setup first, fills the labels from the
 * activity record, calls OnSingleCopyClick and then loads the picture. The picture comes from
 * textureInfoPath read as a numeric resource id.
 */
using Log;
using Module.Log;
using SHJXCORE;
using UnityEngine;

public class TextureInfoPanel : CopyInfoBase
{
    private const string ruleDescribeLabelPath = "ExtroInfo/Labels/DetailInfo";
    private const string infoTexturePath = "ExtroInfo/TextureBg";
    private const string infoTextureLabelPath = "ExtroInfo/TextureBg/Label";

    private UILabel ruleDescribeLabel = null;
    private UITexture infoTexture = null;
    private UILabel infoTextureLabel = null;

    public override void Init()
    {
        try
        {
            base.Init();
            ruleDescribeLabel = AddSubObject<UILabel>(ruleDescribeLabelPath);
            infoTexture = AddSubObject<UITexture>(infoTexturePath);
            infoTextureLabel = AddSubObject<UILabel>(infoTextureLabelPath);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public override void SetInfo(CommonActivityReference paraData, int playerLayer)
    {
        try
        {
            base.SetInfo(paraData, playerLayer);
            // Each widget is null-checked because a UnityException in Init leaves the fields after
            // the failure unset.
            if (ruleDescribeLabel != null)
            {
                ruleDescribeLabel.text = paraData.rightIntroduce;
            }
            if (null != infoTextureLabel)
            {
                infoTextureLabel.text = paraData.rightIntroduceEx;
            }

            OnSingleCopyClick();
            if (infoTexture != null)
            {
                // Cleared first, so an empty, non-numeric or non-positive textureInfoPath leaves
                // no picture instead of the previous one.
                infoTexture.mainTexture = null;
                if (!string.IsNullOrEmpty(paraData.textureInfoPath))
                {
                    int num = -1;
                    int.TryParse(paraData.textureInfoPath, out num);
                    if (num > 0)
                    {
                        Texture2D tex = ResourceManager.Instance.LoadResourceSync<Texture2D>(num);
                        infoTexture.mainTexture = tex;
                    }
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }
}
