/*
 * Collects a gang mail text and sends it through GangModel, then closes. OK sends the text only
 * when it is non-empty and at most 60 characters; otherwise the panel stays open with the input
 * focused again. Cancel and the back button share one handler that just hides the panel.
 */
using System;
using SHJXCORE;
using UnityEngine;

public class GangSendMailPanel : PanelBase
{
  /// <summary>
  /// The limit is compared with string.Length, so it counts UTF-16 code units, not bytes.
  /// </summary>
  const int inputMaxChar = 60;

  const string notifyInputPath = "1_Input";
  const string okButtonPath = "2_Buttons/0_OKButton";
  const string cancelButtonPath = "2_Buttons/1_CancelButton";
  const string closeButtonPath = "BackgroundPart/1_BackBtn";

  UIInput mailInput;
  UIImageButton okButton;
  UIImageButton cancelButton;
  UIButton closeButton;

  public override void Init()
  {
    try
    {
      base.Init();

      mailInput = AddSubObject<UIInput>(notifyInputPath);

      okButton = AddSubObject<UIImageButton>(okButtonPath);
      UIEventListener.Get(okButton.gameObject).onClick = OnSureClickHandle;

      cancelButton = AddSubObject<UIImageButton>(cancelButtonPath);
      UIEventListener.Get(cancelButton.gameObject).onClick = OnCancleClickHandle;

      closeButton = AddSubObject<UIButton>(closeButtonPath);
      UIEventListener.Get(closeButton.gameObject).onClick = OnCancleClickHandle;
    }
    catch (UnityException ex)
    {
      LogManager.Log(ex.ToString(), LogType.Exception);
    }
  }

  void OnSureClickHandle(GameObject button)
  {
    try
    {
      string mailContent = mailInput.value;
      // An empty or null text shows no tip; the input just gets focus again.
      if (string.IsNullOrEmpty(mailContent))
      {
        mailInput.isSelected = true;
        return;
      }

      // At exactly 60 characters the text is still accepted; 61 or more shows the tip.
      if (mailContent.Length > inputMaxChar)
      {
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6624)._CN, UnityEngine.Color.red);
        mailInput.isSelected = true;
        return;
      }

      // The panel hides only after the request call, and only on this path.
      GangModel.instance.ReqSendGangMail(mailContent);

      this.Hide(true);
    }
    catch (UnityException ex)
    {
      LogManager.Log(ex.ToString(), LogType.Exception);
    }
  }

  void OnCancleClickHandle(GameObject button)
  {
    this.Hide(true);
  }
}
