/*
 * Shows one upgradeable gang facility (the gang hall, or the building or shop picked by roomType)
 * with its upgrade requirements, and handles its upgrade button. Init runs from Awake, binds the
 * child widgets and hides the lock and level-full markers. InitPanel then stores the room type and
 * levels and fills the labels from config tables and from the gang's current building points and
 * wealth. The table it picks (baseTbl or buildTbl) and roomType stay in fields, so
 * OnLevelUpBtnClick and SetLittleMarkStatus act on the same facility; InitPanel must therefore run
 * before either of them.
 */
using UnityEngine;
using SHJXCORE;

public class GangRoomCellPanel : PanelBase
{

  const string titleLabelPath = "1_TitleLabel";
  const string lockSpritePath = "2_Icon/Lock";
  const string lockGraySpritePath = "2_Icon/LockGray";

  const string buildLabelPath = "3_Buildabel";
  const string gangGoldLabelPath = "4_GangGoldLabel";

  const string levelUpBtnPath = "5_LevelUpBtn";
  const string levelUpBtnLabelPath = "5_LevelUpBtn/1_Label";

  const string levelFullLabelPath = "6_LevelFullLabel";

  const string levelUpBtnTipsPath = "5_LevelUpBtn/Tips";

  UILabel titleLabel;
  UISprite lockSprite;
  UISprite lockGraySprite;
  UILabel buildLabel;
  UILabel gangGoldLabel;
  UIImageButton levelUpBtn;
  UILabel levelUpBtnLabel;
  UILabel levelFullLabel;

  UISprite levelUpBtnTips;

  /// <summary>
  /// Upgrade table entries set by InitPanel: baseTbl for the gang hall, buildTbl for the building
  /// and shop. Each holds whatever the last lookup returned, null included.
  /// </summary>
  UnionBase baseTbl;
  UnionBuilding buildTbl;

  Enum_GangRoomType roomType;

  int curLevel;
  int gangLevel;


  void Awake()
  {
    Init();
  }

  public override void Init()
  {
    try
    {
      titleLabel = AddSubObject<UILabel>(titleLabelPath);
      lockSprite = AddSubObject<UISprite>(lockSpritePath);
      lockGraySprite = AddSubObject<UISprite>(lockGraySpritePath);
  
      // The lock markers start hidden; InitPanel shows them only for an unbuilt building or shop
      // when the gang's level is too low for it.
      NGUITools.SetActive(lockSprite.gameObject, false);
      NGUITools.SetActive(lockGraySprite.gameObject, false);
  
      buildLabel = AddSubObject<UILabel>(buildLabelPath);
      gangGoldLabel = AddSubObject<UILabel>(gangGoldLabelPath);
      
      levelUpBtn = AddSubObject<UIImageButton>(levelUpBtnPath);
      UIEventListener.Get(levelUpBtn.gameObject).onClick += OnLevelUpBtnClick;
      levelUpBtnLabel = AddSubObject<UILabel>(levelUpBtnLabelPath);
      levelFullLabel = AddSubObject<UILabel>(levelFullLabelPath);
      
      // The level-full label starts hidden and is switched on only by InitPanel, when the facility
      // has no next level.
      NGUITools.SetActive(levelFullLabel.gameObject, false);

      levelUpBtnTips = AddSubObject<UISprite>(levelUpBtnTipsPath);
    }
    catch (UnityException ex)
    {
      LogManager.Log(ex.ToString());
    }

  }

  public void InitPanel(Enum_GangRoomType roomType, int curLevel, int gangLevel)
  {
    try
    {
      // These are stored before the MyGangDetail check, so the click and hint handlers still know
      // the room type when that check returns early and leaves the labels untouched.
      this.roomType = roomType;
      this.curLevel = curLevel;
      this.gangLevel = gangLevel;

      if (null == GangManager.Instance.MyGangDetail)
        return;

      bool bLevelFull = false;
      switch (roomType)
      {
        case Enum_GangRoomType.Enum_GangRoom:
          baseTbl = Config.GetUnionBase(curLevel);
          if (null != baseTbl)
          {
            // The title shows curLevel, which GangRoomPanel supplies as the gang's level for the
            // hall.
            titleLabel.text = string.Format(Config.GetDictionary(522778)._CN, curLevel);
            levelUpBtnLabel.text = Config.GetDictionary(1177)._CN;
            // Each requirement label gets the required number, with #Red# prepended when the
            // gang's own value is below it. For example, 300 building points against an
            // upgradeDegree of 500 passes "#Red#500", while 600 points passes "500".
            buildLabel.text = string.Format(Config.GetDictionary(522779)._CN, (GangManager.Instance.MyGangDetail.GangBuildingPoint >= baseTbl.upgradeDegree ? string.Empty : "#Red#") + baseTbl.upgradeDegree);
            gangGoldLabel.text = string.Format(Config.GetDictionary(522761)._CN, (GangManager.Instance.MyGangDetail.GangWealth >= baseTbl.upgradeCost ? string.Empty : "#Red#") + baseTbl.upgradeCost);

          }
          // Skipped when baseTbl was null above; the hall
          // counts as maxed when no entry exists for the next level.
          if (null != baseTbl && Config.GetUnionBase(baseTbl.unionLevel + 1) == null)
            bLevelFull = true;
          break;
        case Enum_GangRoomType.Enum_GangBuild:
        case Enum_GangRoomType.Enum_GangShop:
          // The room type's enum value is used directly as the building id for the lookup.
          buildTbl = GangManager.Instance.GetGangBuilding((int)roomType);
          if (null != buildTbl)
          {
            string roomName = string.Empty;
            switch(roomType)
            {
              case Enum_GangRoomType.Enum_GangBuild:
                roomName = Config.GetDictionary(522780)._CN;
                break;
              case Enum_GangRoomType.Enum_GangShop:
                roomName = Config.GetDictionary(522781)._CN;
                break;
              default:
                break;


            }
            // A building at level 0 or below is titled Lv1. The button text below uses a different
            // dictionary entry (3133 instead of 1177) for that unbuilt state.
            titleLabel.text = string.Format(Config.GetDictionary(522782)._CN + roomName + "  #Green#Lv{0}", buildTbl.buildingLevel <= 0 ? 1 : buildTbl.buildingLevel);
            levelUpBtnLabel.text = (buildTbl.buildingLevel > 0) ? Config.GetDictionary(1177)._CN : Config.GetDictionary(3133)._CN;
            buildLabel.text = string.Format(Config.GetDictionary(522779)._CN, (GangManager.Instance.MyGangDetail.GangBuildingPoint >= buildTbl.needGangDegree ? string.Empty : "#Red#") + buildTbl.needGangDegree);
            gangGoldLabel.text = string.Format(Config.GetDictionary(522761)._CN, ((GangManager.Instance.MyGangDetail.GangWealth >= buildTbl.upgradeCost) ? string.Empty : "#Red#") + buildTbl.upgradeCost);

            // Both lock sprites use the same condition: the building is unbuilt (level 0 or below)
            // and gangLevel is under needGangLevel. For example, level 0 with gang level 2 and
            // needGangLevel 3 shows them.
            NGUITools.SetActive(lockSprite.gameObject, buildTbl.buildingLevel <= 0 && gangLevel < buildTbl.needGangLevel);
            NGUITools.SetActive(lockGraySprite.gameObject, buildTbl.buildingLevel <= 0 && gangLevel < buildTbl.needGangLevel);
          }
          // A nextBuilding of -1 marks the last level; the check is skipped when the
          // lookup above returned null.
          if (null != buildTbl && buildTbl.nextBuilding == -1)
            bLevelFull = true;
          break;
        default:
          break;
      }
      // At the last level, the requirement labels are blanked, the level-full label is shown and
      // the upgrade button is hidden.
      if (bLevelFull)
      {
        buildLabel.text = string.Empty;
        gangGoldLabel.text = string.Empty;
        NGUITools.SetActive(levelFullLabel.gameObject, true);
        NGUITools.SetActive(levelUpBtn.gameObject, false);
      }
    }
    catch (UnityException ex)
    {
      LogManager.Log(ex.ToString());
    }
    
  }


  void OnLevelUpBtnClick(GameObject button)
  {
    try
    {
      switch (roomType)
      {
        // The checks run in order, and the first one that fails shows its tip and returns without
        // sending anything. ReqGangLvUp is called only when every check passes.
        case Enum_GangRoomType.Enum_GangRoom:
          // Any MemberJob value above 2 is refused before the table checks.
          if (GangManager.Instance.GangMyselfInfo.MemberJob > 2)
          {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500037)._CN, Color.red);
            return;
          }
          // Tip 500028 serves both for an entry with no cost and no degree and, below, for a
          // missing next-level entry.
          if (baseTbl != null && baseTbl.upgradeCost <= 0 && baseTbl.upgradeDegree <= 0)
          {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500028)._CN, Color.red);
            return;
          }
          // This is the same next-level test InitPanel uses to decide the level-full state.
          UnionBase nextUnionBase = null != baseTbl ? Config.GetUnionBase(baseTbl.unionLevel + 1) : null;
          if (nextUnionBase == null)
          {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500028)._CN, Color.red);
            return;
          }
          // Building points are checked before wealth, so a gang short of both sees the
          // building-point tip.
          if (GangManager.Instance.MyGangDetail != null && baseTbl != null && GangManager.Instance.MyGangDetail.GangBuildingPoint < baseTbl.upgradeDegree)
          {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500086)._CN, Color.red);
            return;
          }
          if (GangManager.Instance.MyGangDetail != null && baseTbl != null && GangManager.Instance.MyGangDetail.GangWealth < baseTbl.upgradeCost)
          {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500087)._CN, Color.red);
            return;
          }

          GangModel.instance.ReqGangLvUp();
          break;
        // The building and shop pass buildTbl and their own dictionary text to
        // ReqLevelGangBuilding, with no checks in this method.
        case Enum_GangRoomType.Enum_GangBuild:
          GangModel.instance.ReqLevelGangBuilding((int)roomType, buildTbl, Config.GetDictionary(522783)._CN);
          break;
        case Enum_GangRoomType.Enum_GangShop:
          GangModel.instance.ReqLevelGangBuilding((int)roomType, buildTbl, Config.GetDictionary(522784)._CN);
          break;
        default:
          break;
      }
    }
    catch (UnityException ex)
    {
      LogManager.Log(ex.ToString());
    }
    
  }


  /// <summary>
  /// Shows the level-up hint sprite according to the GangManager flag that matches the roomType
  /// stored by the last InitPanel. Any other room type leaves the sprite as it is.
  /// </summary>
  public void SetLittleMarkStatus(bool bShow)
  {
    switch (roomType)
    {
      case Enum_GangRoomType.Enum_GangRoom:
        NGUITools.SetActive(levelUpBtnTips.gameObject, GangManager.Instance.bCanLevelupGangHome);
        break;
      case Enum_GangRoomType.Enum_GangBuild:
        NGUITools.SetActive(levelUpBtnTips.gameObject, GangManager.Instance.bCanLevelupGangStudy);
        break;
      case Enum_GangRoomType.Enum_GangShop:
        NGUITools.SetActive(levelUpBtnTips.gameObject, GangManager.Instance.bCanLevelupGangShop);
        break;
      default:
        break;
    }
  }
}
