/*
 * Shows the gang's building points and wealth, plus three GangRoomCellPanel children for the gang
 * hall, the building and the shop. Init binds the labels, the close button and the three cells.
 * Every Show call refills everything through InitDetailInfo, which passes the gang level to each
 * cell's InitPanel. SetLittleMarkStatus simply forwards to all three cells.
 */
using SHJXCORE;
using UnityEngine;

public class GangRoomPanel : PanelBase
{
  const string closeBtnPath = "2_CloseBtn";
  const string buildLabelPath = "3_MoneyTipsBg/0_BuildLabel";
  const string gangGoldLabelPath = "3_MoneyTipsBg/1_GangGoldLabel";
  const string infoLabelPath = "4_InfoTipsBg/Label";
  const string gangPartRoomPanelPath = "5_RoomPart/0_GangRoom";
  const string gangPartBuildPanelPath = "5_RoomPart/1_GangBuild";
  const string gangPartShopPanelPath = "5_RoomPart/2_GangShop";


  UIButton closeBtn;

  UILabel buildLabel;
  UILabel gangGoldLabel;
  UILabel infoLabel;
  GangRoomCellPanel gangPartRoomPanel;
  GangRoomCellPanel gangPartBuildPanel;
  GangRoomCellPanel gangPartShopPanel;


  public override void Init()
  {
    try
    {
      base.Init();
      closeBtn = AddSubObject<UIButton>(closeBtnPath);
      UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseBtnClick;

      buildLabel = AddSubObject<UILabel>(buildLabelPath);
      gangGoldLabel = AddSubObject<UILabel>(gangGoldLabelPath);
      infoLabel = AddSubObject<UILabel>(infoLabelPath);

      // The cells are looked up as GangRoomCellPanel components at fixed child paths, so each of
      // those children must carry that component.
      gangPartRoomPanel = AddSubObject<GangRoomCellPanel>(gangPartRoomPanelPath);
      gangPartBuildPanel = AddSubObject<GangRoomCellPanel>(gangPartBuildPanelPath);
      gangPartShopPanel = AddSubObject<GangRoomCellPanel>(gangPartShopPanelPath);
    }
    catch (UnityException ex)
    {
      LogManager.Log(ex.ToString());
    }
  }


  public override void Show(bool active)
  {
    base.Show(active);

    // This runs on every Show call, whatever the value of active, so the labels and cells match
    // the gang data at that moment.
    InitDetailInfo();
  }


  public void InitDetailInfo()
  {
    try
    {
      buildLabel.text = string.Format("建设度：{0}", GangManager.Instance.MyGangDetail.GangBuildingPoint);
      gangGoldLabel.text = string.Format("帮会资金：{0}", GangManager.Instance.MyGangDetail.GangWealth);
      infoLabel.text = Config.GetDictionary(7081)._CN;

      // The hall cell gets the gang level both as its own level and as gangLevel. The build and
      // shop cells pick their table by room type inside InitPanel, not by the level passed here.
      gangPartRoomPanel.InitPanel(Enum_GangRoomType.Enum_GangRoom, GangManager.Instance.MyGangDetail.GangLevel, GangManager.Instance.MyGangDetail.GangLevel);
      gangPartBuildPanel.InitPanel(Enum_GangRoomType.Enum_GangBuild, 0, GangManager.Instance.MyGangDetail.GangLevel);
      gangPartShopPanel.InitPanel(Enum_GangRoomType.Enum_GangShop, 1, GangManager.Instance.MyGangDetail.GangLevel);
    }
    catch (UnityException ex)
    {
      LogManager.Log(ex.ToString());
    }
  }


  void OnCloseBtnClick(GameObject button)
  {
    Hide(true);
  }


  /// <summary>
  /// Each cell picks its hint state from its own room type and GangManager's flags.
  /// </summary>
  public void SetLittleMarkStatus(bool bShow)
  {
    gangPartRoomPanel.SetLittleMarkStatus(bShow);
    gangPartBuildPanel.SetLittleMarkStatus(bShow);
    gangPartShopPanel.SetLittleMarkStatus(bShow);
  }
}
