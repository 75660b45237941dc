/*
 * Shows one of four red packet offers, chosen by a tab index from 0 to 3, and sends it when
 * clicked. Show stores the tab and looks up the matching config constant, which also sets the icon
 * sprite. InitDetailInfo then fills the name, amounts, reward icons and cost from that constant's
 * constant7 array. The click handler looks the constant up again by the stored tab, checks the
 * remaining send count and the player's bankMoney against the cost, and then asks GangModel to
 * send.
 */
using UnityEngine;
using SHJXCORE;

public class GangSendRedpacketItem : PanelBase
{
  const string icon = "Icon";
  const string name = "Name";
  const string count = "Count";
  const string obtain_1 = "Obtain_1";
  const string obtainIcon_1 = "Obtain_1/ObtainIcon_1";
  const string obtain_2 = "Obtain_2";
  const string obtainIcon_2 = "Obtain_2/ObtainIcon_2";
  const string amount = "Amount";
  const string amountIcon = "Amount/AmountIcon";
  const string cost = "Cost";
  const string sendButton = "SendBtn";
  const string icon_1 = "banghuiUI04_hongbao_jbhbx2_04";
  const string icon_2 = "banghuiUI04_hongbao_jbhbx1_04";
  const string icon_3 = "banghuiUI04_hongbao_ybhbx1_04";
  const string icon_4 = "banghuiUI04_hongbao_ybhbx2_04";

  UISprite Icon;
  UILabel Name;
  UILabel Count;
  UILabel Obtain_1;
  UITexture ObtainIcon_1;
  UILabel Obtain_2;
  UITexture ObtainIcon_2;
  UILabel Amount;
  UITexture AmountIcon;
  UILabel Cost;
  UIButton SendButton;

  /// <summary>
  /// This is the tab from the last Show; the click handler uses it to redo the config lookup.
  /// </summary>
  byte mTab;

  public override void Init()
  {
    try
    {
      base.Init();

      SendButton = AddSubObject<UIButton>(sendButton);
      UIEventListener.Get(SendButton.gameObject).onClick = OnClickSendButton;

      Icon = AddSubObject<UISprite>(icon);
      Name = AddSubObject<UILabel>(name);
      Count = AddSubObject<UILabel>(count);
      Obtain_1 = AddSubObject<UILabel>(obtain_1);
      ObtainIcon_1 = AddSubObject<UITexture>(obtainIcon_1);
      Obtain_2 = AddSubObject<UILabel>(obtain_2);
      ObtainIcon_2 = AddSubObject<UITexture>(obtainIcon_2);
      Amount = AddSubObject<UILabel>(amount);
      AmountIcon = AddSubObject<UITexture>(amountIcon);
      Cost = AddSubObject<UILabel>(cost);
    }
    catch (UnityException ex)
    {
      LogManager.Log(ex.ToString(), LogType.Exception);
    }
  }

  public void Show(byte tab)
  {
    mTab = tab;
    GetRedInfo(tab);
    // GetRedInfo sets the icon sprite on each call, so this lookup both supplies the data and
    // updates the icon.
    InitDetailInfo(GetRedInfo(tab));
  }

  /// <summary>
  /// Maps the tab to a constant key and icon sprite: 0 and 1 to the gang_gold keys, 2 and 3 to the
  /// gang_ingot keys. Any other tab leaves the sprite unchanged. It returns whatever
  /// Config.GetConstant gives, which is null when nothing is found.
  /// </summary>
  Constant GetRedInfo(byte tab)
  {
    string constant_info = string.Empty;
    switch (tab)
    {
      case 0:
        constant_info = "gang_gold_redpacket_01";
        Icon.spriteName = icon_1;
        break;
      case 1:
        constant_info = "gang_gold_redpacket_02";
        Icon.spriteName = icon_2;
        break;
      case 2:
        constant_info = "gang_ingot_redpacket_01";
        Icon.spriteName = icon_3;
        break;
      case 3:
        constant_info = "gang_ingot_redpacket_02";
        Icon.spriteName = icon_4;
        break;
    }
    Constant constant = Config.GetConstant(constant_info);
    if (null != constant)
    {
      return constant;
    }
    return null;
  }

  /// <summary>
  /// constant7 is read by position: 0 is the count; 1 is the item whose icon goes with Amount and 2
  /// is that amount; 3 and 4 are the first reward item and number; 5 and 6 are the second; 8 is the
  /// cost. The array must have at least nine entries.
  /// </summary>
  public void InitDetailInfo(Constant constant_Tbl)
  {
    Name.text = constant_Tbl.constant1;
    Count.text = "x" + constant_Tbl.constant7[0];

    Item item = Config.GetItem(constant_Tbl.constant7[1]);
    AmountIcon.mainTexture = ItemHelper.GetIconTexture(item);
    Amount.text = constant_Tbl.constant7[2].ToString();

    Item item2 = Config.GetItem(constant_Tbl.constant7[3]);
    ObtainIcon_1.mainTexture = ItemHelper.GetIconTexture(item2);
    Obtain_1.text = constant_Tbl.constant7[4].ToString();

    Item item3 = Config.GetItem(constant_Tbl.constant7[5]);
    ObtainIcon_2.mainTexture = ItemHelper.GetIconTexture(item3);
    Obtain_2.text = constant_Tbl.constant7[6].ToString();

    Cost.text = constant_Tbl.constant7[8] + " [sys元宝sys]";

    // Cost turns red when bankMoney is below constant7[8] and white otherwise; for example, 50
    // against a cost of 100 is red.
    if (PersonControl.Instance.bankMoney < constant_Tbl.constant7[8])
    {
      Cost.color = Color.red;
    }
    else
    {
      Cost.color = Color.white;
    }
  }

  void OnClickSendButton(GameObject button)
  {
    // The checks run in order, each with its own tip: no sends left first, then too little
    // bankMoney.
    if (GangManager.Instance.GangRedpacketSendTimes <= 0)
    {
      TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522403)._CN, Color.red);
      return;
    }
    if (PersonControl.Instance.bankMoney < GetRedInfo(mTab).constant7[8])
    {
      TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522405)._CN, Color.red);
      return;
    }
    // Sends 0 followed by constant7 entries 2, 1 and 0, which InitDetailInfo shows as the amount,
    // the amount's item and the count.
    GangModel.instance.ReqCGSendRedpacket(0, GetRedInfo(mTab).constant7[2], GetRedInfo(mTab).constant7[1], GetRedInfo(mTab).constant7[0]);
  }
}
