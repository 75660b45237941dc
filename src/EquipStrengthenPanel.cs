/*
 * Drives the equipment strengthening panel. It shows the selected item's attributes at its current
 * and next strengthen level, the experience bar, and the gold and material cost, and it sends
 * one-attempt or ten-attempt strengthen requests. SetCurrentStrengthItemData puts the item into
 * EquipDataModle.Instance.curEquipStrength, and UpdateEquipStrengthInfor reads that item to fill
 * the view and set strengthLevel_Tbl. RefreshMyinfo and CheckStrengthOne then read
 * strengthLevel_Tbl for the costs. A click passes item, level-cap and cost checks, then
 * CheckBounds, which may ask for confirmation before sending. DealWithStengthResult applies the
 * reply, refreshes the view and clears StrengthNow.
 */
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;
using ExtendClassDefine;
using System;
using selnero.message;
using selnero.message.data;
using xnetwork;

public class EquipStrengthenPanel : PanelBase
{
	
	#region//Path of Object
	const string mTips = "Tips";//tips区域
	const string mOther="Other";//除tips以外的 显示提升的界面
	const string mEquipSpriteBefore = "Other/BeforeStrengthen/EquipCell/Icon";//左侧道具的图标
	const string mEquipSpriteQuality = "Other/BeforeStrengthen/EquipCell/Quality";//左侧道具的border
	const string mEquipSpriteFg = "Other/BeforeStrengthen/EquipCell/Fg";//左侧道具的遮罩
	const string mBtnEquipStrengthenTen="Other/Btns/StrengthenTen";//强化按钮 强化十次
	const string mBtnEquipStrengthenOne="Other/Btns/StrengthenOne";//强化按钮 强化一次
	const int attrCount=5;//道具属性的数量
	const string mStrengthExpBar = "Other/Bottom/ExpBar";//强化所用的slider
	const string mStrengthProgress = "Other/Bottom/ExpBar/Progress";//强化经验值  当前/升级所需
	const string mLevel = "Other/Level"; //满强化等级时 隐藏
	const string mBeforeLevel = "Other/Level/BeforeLvl";//当前强化等级
	const string mAfterLevel = "Other/Level/AfterLevel";//满强化等级时 隐藏
	const string mFullLevel = "Other/FullLevel";//满强化等级时 显示
	const string mBottom="Other/Bottom";//显示道具需求（金钱和道具）的区域
	const string mNeedIcon="Other/Bottom/Needed/EquipCell/Icon";//第一条道具的需求Icon
	const string mNeedFg = "Other/Bottom/Needed/EquipCell/Fg";//第一条道具需求Icon的遮罩
	const string mNeedQuality= "Other/Bottom/Needed/EquipCell/Quality";//第一条道具需求Icon的border
	const string mNeedName="Other/Bottom/Needed/Name";//第一条道具的需求名称
	const string mNeedAmount="Other/Bottom/Needed/Amount";//第一条道具需求金钱
	const string mMaterialAmount = "Other/Bottom/Needed/MaterialAmount";//消耗道具数量
	const string mPoints="Other/Points";//显示道具的强化等级
	/// <summary>
	/// The attribute name is dictionary entry 9200 plus the attribute type in the first element of
	/// the property array, so type 5 reads entry 9205.
	/// </summary>
	const int dicStartIndex=9200;//提升属性的词典索引
	string[] mStrengthAttrBefore=
	{
		"Other/BeforeStrengthen/Titles/1_Attr",
		"Other/BeforeStrengthen/Titles/2_Attr",
		"Other/BeforeStrengthen/Titles/3_Attr",
		"Other/BeforeStrengthen/Titles/4_Attr",
		"Other/BeforeStrengthen/Titles/5_Attr",
	};
	string[] mStrengthAttrLabelBefore=
	{
		"Other/BeforeStrengthen/Infor/1_AttrLabel",
		"Other/BeforeStrengthen/Infor/2_AttrLabel",
		"Other/BeforeStrengthen/Infor/3_AttrLabel",
		"Other/BeforeStrengthen/Infor/4_AttrLabel",
		"Other/BeforeStrengthen/Infor/5_AttrLabel",
	};
	string[] mStrengthAttrLabelAfter=
	{
		"Other/AfterStrengthen/Infor/1_AttrLabel",
		"Other/AfterStrengthen/Infor/2_AttrLabel",
		"Other/AfterStrengthen/Infor/3_AttrLabel",
		"Other/AfterStrengthen/Infor/4_AttrLabel",
		"Other/AfterStrengthen/Infor/5_AttrLabel",
	};
	string mTipLabel = "Tips/Tip";//强化界面上方的提示
	string mNoEquip = "Tips/NoEquip";//没有道具的情况下显示
	#endregion

	#region//强化界面的object
	Transform tips;
	Transform other;
	UITexture equipSpriteBefore;//左侧道具的图标
	UISprite equipQuality;//左侧道具的border
	UISprite equipFg;//左侧道具的遮罩
	UIImageButton equipStrengthTen;//强化 10次
	UIImageButton equipStrengthOne;//强化 1次
	UILabel beforeLevel;//当前等级
	UILabel afterLevel;//升一级后的强化等级
	Transform bottom;//涉及到需求物品的部分
	UITexture needIcon;//支撑强化的道具
	UILabel needName;//强化道具的名字
	UILabel needAmount;//支撑道具需要的金币
	UISprite needIconQuality;
	UISprite needIconFg;
	UISlider strengthExpBar;//强化所用的slider
	UILabel strengthProgress;//强化条经验值
	Transform fullLevel;//满强化 显示
	Transform level;//满强化 隐藏
	Transform points;
	UILabel materialAmount;//消耗道具数量
	#endregion
	UILabel allTip;//相同的上方的文字提示
	Transform noEquip;//没有道具上方的文字提示
	/// <summary>
	/// Row for the item's strengthen level plus one, set in UpdateEquipStrengthInfor. Costs, the
	/// before-strengthen values and the experience target all come from it. It stays null until an
	/// item has been shown, and RefreshMyinfo and CheckStrengthOne bail out in that case.
	/// </summary>
	StrengthenLevel strengthLevel_Tbl;

	/// <summary>
	/// Static. A button handler sets it to 1 or 10 before the request is sent, because
	/// sendToServerInfo sends it and DealWithStengthResult switches on it to pick the result tip.
	/// </summary>
	public static int StrengthCount;//强化的次数
	/// <summary>
	/// Toggled by OnAutoMoneyBtnClick and sent with each request. When it is 1, CheckStrengthOne
	/// accepts a material shortfall as long as gold covers the purchase.
	/// </summary>
	int AutoMoney = 0;//是否自动购买道具  1--是

	/// <summary>
	/// Set true right after a request is sent. It is cleared by the server result or by cancelling
	/// the bind confirmation, and while it is true OnEquipStrength refuses another attempt.
	/// </summary>
	public bool StrengthNow=false;//正在强化中

	/// <summary>
	/// Counted in RefreshMyinfo. CheckStrengthOne compares it without recounting, so it is only as
	/// fresh as the last refresh.
	/// </summary>
	int needMaterialCount;//需求数量
	int CurrentExp;//当前经验值
	int NeedExp;//需求经验值
	int attrAmount;//增加属性数量
	/// <summary>
	/// Replaced by the table's array in RefreshMyinfo: [0] is the material id, [1] is the gold per
	/// unit used for auto-buy, and [2] is the count needed.
	/// </summary>
	int[] needItem=new int[3];//需求道具id，金钱，需求道具数量
	EquipPanel FatherPanel;
	/// <summary>
	/// Material id shown in the cost slot, passed to the item source panel when its icon is
	/// clicked.
	/// </summary>
	int urlItemId;
	bool bWaitingColseGuidePanel;
	public EquipStrengthenPanel()
	{

	}

	public override void Init()
	{
		base.Init();//必须先调用父类的Init，父类的Init会获取这个UIPanel组件

		#region//通过路径找到对应的UI的Obj
        tips = AddSubObject<Transform>(mTips);
        other = AddSubObject<Transform>(mOther);
        equipSpriteBefore = AddSubObject<UITexture>(mEquipSpriteBefore);
		equipQuality = AddSubObject<UISprite>(mEquipSpriteQuality);
		equipFg = AddSubObject<UISprite>(mEquipSpriteFg);
		needIcon = AddSubObject<UITexture>(mNeedIcon);
		// Cleared so no stale texture shows before RefreshMyinfo loads the material icon.
		needIcon.mainTexture = null;
        // Uses += and so adds to any existing handler, whereas the strengthen buttons below
        // replace theirs with =.
        UIEventListener.Get(needIcon.gameObject).onClick += OnCostIconClick;
        needName = AddSubObject<UILabel>(mNeedName);
		needAmount = AddSubObject<UILabel>(mNeedAmount);
		needIconQuality = AddSubObject<UISprite>(mNeedQuality);
		needIconFg = AddSubObject<UISprite>(mNeedFg);
		// The attribute labels are registered by path without keeping fields. Later code looks
		// them up with FindSubObject using the same path strings.
		for(int i=0;i<attrCount;i++)
		{
			AddSubObject<UILabel>(mStrengthAttrBefore[i]);
			AddSubObject<UILabel>(mStrengthAttrLabelBefore[i]);
			AddSubObject<UILabel>(mStrengthAttrLabelAfter[i]);
		}
		beforeLevel = AddSubObject<UILabel>(mBeforeLevel);
		afterLevel = AddSubObject<UILabel>(mAfterLevel);
		bottom = AddSubObject<Transform>(mBottom);
		level = AddSubObject<Transform>(mLevel);
		fullLevel = AddSubObject<Transform>(mFullLevel);
		equipStrengthOne = AddSubObject<UIImageButton>(mBtnEquipStrengthenOne);
		equipStrengthTen = AddSubObject<UIImageButton>(mBtnEquipStrengthenTen);
		strengthExpBar = AddSubObject<UISlider>(mStrengthExpBar);
		strengthProgress = AddSubObject<UILabel>(mStrengthProgress);
		materialAmount = AddSubObject<UILabel>(mMaterialAmount);
		points = AddSubObject<Transform>(mPoints);
		allTip=AddSubObject<UILabel>(mTipLabel);
		noEquip=AddSubObject<Transform>(mNoEquip);
		#endregion

		#region//设置强化界面的默认属性值
		NGUITools.SetActive(noEquip.gameObject,false);
		#endregion

		// If EquipPanel is not registered yet, FatherPanel is null and SetCurrentStrengthItemData
		// does nothing.
		FatherPanel=UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel)as EquipPanel;

		#region//强化按钮的监听事件
        UIEventListener.Get(equipStrengthOne.gameObject).onClick = OnEquipStrengthOneBtnClick;
		UIEventListener.Get(equipStrengthTen.gameObject).onClick = OnEquipStrengthTenBtnClick;
		#endregion
	}

	#region//点击自动购买之后执行的事件
	/// <summary>
	/// Flips AutoMoney between 0 and 1 and swaps both strengthen buttons' sprite to show the
	/// current mode.
	/// </summary>
	void OnAutoMoneyBtnClick(GameObject button)
	{
		AutoMoney=AutoMoney==0?1:0;
		if(AutoMoney==1)
		{
			UISprite sp1 = equipStrengthOne.gameObject.GetComponent<UISprite>();
			sp1.spriteName = "button_adv";
			UISprite sp2 = equipStrengthTen.gameObject.GetComponent<UISprite>();
			sp2.spriteName = "button_adv";
		}
		else
		{
			UISprite sp1 = equipStrengthOne.gameObject.GetComponent<UISprite>();
			sp1.spriteName = "huanzhuang_anniu02_05";
			UISprite sp2 = equipStrengthTen.gameObject.GetComponent<UISprite>();
			sp2.spriteName = "huanzhuang_anniu02_05";
		}
	}
	#endregion

	#region//发生强化
	/// <summary>
	/// Blocks a second request while one is awaiting its reply. Otherwise it runs the cost check,
	/// and CheckBounds does the actual send.
	/// </summary>
	public void OnEquipStrength()
	{
		if(StrengthNow)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9558)._CN, Color.red, 0f);//正在强化中
			return;
		}
		//检查强化
		if(CheckStrengthOne())
		{
			CheckBounds();
		}
	}
	#endregion

	#region//检查当前道具是否已经达到最大强度
	/// <summary>
	/// Level 30 is the cap, the same value UpdateEquipStrengthInfor uses. With no item selected
	/// this returns false.
	/// </summary>
	bool CheckEquipFullLevel()
	{
		if(EquipDataModle.Instance.curEquipStrength!=null)
		{
			if(EquipDataModle.Instance.curEquipStrength.strengthLevel==30)
			{
				TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300627)._CN, Color.red, 0f);//已达满级
				return true;
			}
		}
		return false;
	}
	#endregion

	#region//点击强化十次按钮
	/// <summary>
	/// Only the ten-attempt button has a VIP gate. StrengthCount is set after all checks pass and
	/// before OnEquipStrength, which leads to the send that reads it.
	/// </summary>
	void OnEquipStrengthTenBtnClick(GameObject button)
	{
		if(PersonControl.Instance.VipLevel<VipManager.Instance.STRENGTH_10_VIP_LIMIT)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(300648)._CN, Color.red, 0f);//Vip等级不足
			return;
		}
		if(CheckCurrentItemdata())
		{
			if(!CheckEquipFullLevel())
			{
				StrengthCount=10;
				OnEquipStrength();
			}
		}
	}
	#endregion

	#region//点击强化一次按钮
	void OnEquipStrengthOneBtnClick(GameObject button)
	{
		if(CheckCurrentItemdata())
		{
			if(!CheckEquipFullLevel())
			{
				StrengthCount=1;
				OnEquipStrength();
			}
		}
	}
	#endregion

	#region//检查当前是否有道具
	/// <summary>
	/// With no item selected it shows a tip and returns false.
	/// </summary>
	bool CheckCurrentItemdata()
	{
		if(EquipDataModle.Instance.curEquipStrength==null)
		{
			TipsManager.SetTips (TipsSystemType.FloatWordTips, Config.GetDictionary(6800)._CN, Color.green, 0f);
		}
		else
		{
			return true;
		}
		return false;
	}
	#endregion

	#region//发送请求强化装备信息
	public void AskEquipStrength()
	{
		SHJXCORE.Singleton<EquipManager>.Instance.SendAskEquipStrengthMsg();
	}
	#endregion

	#region//更新强化界面信息
	/// <summary>
	/// Looks up rows at level+1 (stored and used for the "before" column) and level+2 (the "after"
	/// column). For example, an item at level 4 shows its before values from row 5 and its after
	/// values from row 6.
	/// </summary>
	void UpdateEquipStrengthInfor()
	{
		attrAmount = 0;
		if(EquipDataModle.Instance.curEquipStrength!=null)
		{
			haveValue();
			Equip equip_Tb1=ItemHelper.GetConfigEquip(EquipDataModle.Instance.curEquipStrength.templateId);
			strengthLevel_Tbl=Config.GetStrengthenLevel(EquipDataModle.Instance.curEquipStrength.strengthLevel+1);
			StrengthenLevel strengthLevel_Tbl_current = Config.GetStrengthenLevel(EquipDataModle.Instance.curEquipStrength.strengthLevel);
			StrengthenLevel strengthLevel_Tbl_next = null;
			// At level 30 the next row stays null. The branches below only read it when
			// strengthLevel_Tbl.strengthLevel is below 30.
			if(EquipDataModle.Instance.curEquipStrength.strengthLevel < 30)//未满强化
			{
				strengthLevel_Tbl_next = Config.GetStrengthenLevel(EquipDataModle.Instance.curEquipStrength.strengthLevel + 2);
			}
			Item item=Config.GetItem(EquipDataModle.Instance.curEquipStrength.templateId);
			if(item!=null)
			{
				#region//设置道具的border颜色
				equipQuality.color=UIUtility.GetQualityColor(item.quality);
				equipFg.color = UIUtility.GetQualityColor(item.quality);
				#endregion
				#region//设置道具的图标
				equipSpriteBefore.mainTexture=ItemHelper.GetIconTexture(item);
				#endregion
			}
			beforeLevel.text = string.Format(Config.GetDictionary(3082)._CN, EquipDataModle.Instance.curEquipStrength.strengthLevel);
			// At level 30 the after-level label shows dictionary entry 6801 in green instead of a
			// level number.
			afterLevel.text = EquipDataModle.Instance.curEquipStrength.strengthLevel == 30 ? "#Green#" + Config.GetDictionary(6801)._CN ://达最大
			                                                            string.Format(Config.GetDictionary(3082)._CN, EquipDataModle.Instance.curEquipStrength.strengthLevel + 1);

			EquipPlay equipPlay_tbl = Config.GetEquipPlay(EquipDataModle.Instance.curEquipStrength.templateId);

			if(equip_Tb1!=null&&strengthLevel_Tbl!=null)
			{
				for(int i=0;i<attrCount;i++)
				{
					// A property array holds [0] the attribute type, [1] the format flag and [2]
					// the base value. With flag 1, attrIncRate 200, base 50 and level 4, the
					// before label is floor(1.2*50+4)=64, shown as "+64"; a next-row rate of 250
					// gives floor(1.25*50+5)=67. With flag 0 the level is not added and a % is
					// appended, for example "+60%". For any other flag the point is shown and
					// counted, but the labels keep their earlier text.
					int[] equipAttr = GetEquipAttrConfig(i+1,equip_Tb1);
					if(equipAttr==null)//equipAttr为null时 说明property为空 属性为0
					{
						// Each child of points is indexed by attribute slot, so points needs at
						// least attrCount children.
						NGUITools.SetActive(points.GetChild(i).gameObject,false);
						SetDefaultLabel(i);
						continue;
					}
					else
					{
						if(equipAttr[0]==0)//大于等于2件的套装效果第一格留空.0为占位符
						{
							NGUITools.SetActive(points.GetChild(i).gameObject,false);
							SetDefaultLabel(i);
							continue;
						}
						Dictionary dic=Config.GetDictionary(dicStartIndex+equipAttr[0]);
						if(dic==null)
						{
							NGUITools.SetActive(points.GetChild(i).gameObject,false);
							SetDefaultLabel(i);
							continue;
						}
						NGUITools.SetActive(points.GetChild(i).gameObject,true);
						// Counts the attributes actually shown; it is reset to 0 at the top of
						// this method.
						attrAmount++;
						//0值后边加%  1值不用
						if(equipAttr[1]==1)
						{
							if(strengthLevel_Tbl.strengthLevel<30)//未满强化
							{
								this.FindSubObject<UILabel>(mStrengthAttrBefore[i]).text=dic._CN;
								this.FindSubObject<UILabel>(mStrengthAttrLabelBefore[i]).text="+"+Mathf.FloorToInt((1f+strengthLevel_Tbl.attrIncRate/1000f)*equipAttr[2]+EquipDataModle.Instance.curEquipStrength.strengthLevel);
								this.FindSubObject<UILabel>(mStrengthAttrLabelAfter[i]).text="+"+Mathf.FloorToInt((1f+strengthLevel_Tbl_next.attrIncRate/1000f)*equipAttr[2]+EquipDataModle.Instance.curEquipStrength.strengthLevel+1f);
							}
							else
							{
								this.FindSubObject<UILabel>(mStrengthAttrBefore[i]).text=dic._CN;
								this.FindSubObject<UILabel>(mStrengthAttrLabelBefore[i]).text="+"+Mathf.FloorToInt((1f+strengthLevel_Tbl.attrIncRate/1000f)*equipAttr[2]+EquipDataModle.Instance.curEquipStrength.strengthLevel);
								this.FindSubObject<UILabel>(mStrengthAttrLabelAfter[i]).text=Config.GetDictionary(6801)._CN;
							}
						}
						else if(equipAttr[1]==0)
						{
							if(strengthLevel_Tbl.strengthLevel<30)//未满强化
							{
								this.FindSubObject<UILabel>(mStrengthAttrBefore[i]).text=dic._CN;
								this.FindSubObject<UILabel>(mStrengthAttrLabelBefore[i]).text="+"+Mathf.FloorToInt((1f+strengthLevel_Tbl.attrIncRate/1000f)*equipAttr[2])+"%";
								this.FindSubObject<UILabel>(mStrengthAttrLabelAfter[i]).text="+"+Mathf.FloorToInt((1f+strengthLevel_Tbl_next.attrIncRate/1000f)*equipAttr[2])+"%";
							}
							else
							{
								this.FindSubObject<UILabel>(mStrengthAttrBefore[i]).text=dic._CN;
								this.FindSubObject<UILabel>(mStrengthAttrLabelBefore[i]).text="+"+Mathf.FloorToInt((1f+strengthLevel_Tbl.attrIncRate/1000f)*equipAttr[2])+"%";
								this.FindSubObject<UILabel>(mStrengthAttrLabelAfter[i]).text=Config.GetDictionary(6801)._CN;
							}
						}
					}
				}
				#region//强化经验条
				// At full level the level row and cost area are hidden. Otherwise they are shown
				// again and the costs are refreshed before the bar is set.
				if(EquipDataModle.Instance.curEquipStrength.strengthLevel==30)
				{
					CloseThemWhenFullLevel();
				}
				else
				{
					OpenThemWhenNoneFullLevel();
					RefreshMyinfo();
					CurrentExp=EquipDataModle.Instance.curEquipStrength.strengthCurExp;
					if(equipPlay_tbl!=null)
					{
						// NeedExp is ceil(baseExp * strengthExpRate / 1000); baseExp 120 with rate
						// 1500 gives 180. Without an EquipPlay row, the label and bar keep their
						// previous values.
						NeedExp=Mathf.CeilToInt(strengthLevel_Tbl.baseExp*equipPlay_tbl.strengthExpRate/1000f);
						strengthProgress.text=CurrentExp+"/"+NeedExp;
						strengthExpBar.value=(float)CurrentExp/NeedExp;
					}
				}
				#endregion
			}
			else
			{
				Debug.LogError("strengthLevel_Tbl or equip_tb1 is null");
			}
		}
		else
		{
			SetAllDefaultValue();
		}
	}
	#endregion

	/// <summary>
	/// Subscribes only while enabled, so changes to the player's gold or items refresh the cost
	/// display. OnDisable removes the handler.
	/// </summary>
	void OnEnable()
	{
		AttrUtility.OnMainPlayerDataChanged += RefreshMyinfo;
	}
	void OnDisable()
	{
		AttrUtility.OnMainPlayerDataChanged -= RefreshMyinfo;
	}
	/// <summary>
	/// Builds the gold text with a red tag when gold is short and yellow otherwise. Owning 3
	/// materials of 5 shows "[FF0000]3/5[-]", and 999 or more shows "∞". The gold and icon labels
	/// are only updated when the material item exists.
	/// </summary>
	void RefreshMyinfo()
	{
		if(strengthLevel_Tbl==null)//strengthLevel_Tbl在显示没有道具的时候为null
		{
			return;
		}
		string temp = string.Empty;
		needItem=strengthLevel_Tbl.needItem;
		int needMoney=strengthLevel_Tbl.needMoney;// 获取需求的金币
        //获取包里面拥有的数量
		needMaterialCount=ItemHelper.GetItemCount(needItem[0], true);
		int haveMoney=ItemHelper.GetItemCount(GameDefines.GoldID, true);//获取拥有的金币数量
        if (needMoney > haveMoney)
			temp += "[FF0000]";
        else
			temp += "[FFFF66]";
		Item item=Config.GetItem(needItem[0]);
		if(item!=null)
		{
            int haveNum = ItemHelper.GetItemCount(item.id, true); // 拥有物数量
            if (needItem[2] <= haveNum)
                materialAmount.text = (haveNum < 999 ? haveNum + "" : "∞") + "/" + needItem[2]; // 拥有物
            else
                materialAmount.text = "[FF0000]" + (haveNum < 999 ? haveNum + "" : "∞") + "/" + needItem[2] + "[-]";
            temp += needMoney;
			needIconQuality.color=UIUtility.GetQualityColor(item.quality);
			needIconFg.color = UIUtility.GetQualityColor(item.quality);
			needIcon.mainTexture=ItemHelper.GetIconTexture(item);
			needName.color=UIUtility.GetQualityColor(item.quality);
			needName.text=item.name;
			needAmount.text = temp;
			urlItemId=needItem[0];
		}

	}

    #region//得到对应索引的属性
    /// <summary>
    /// Maps slots 1 to 5 onto property1 to property5. An out-of-range index or a null equip gives
    /// null, which the caller treats as an empty slot.
    /// </summary>
    int[] GetEquipAttrConfig(int index,Equip equip)
	{
		if(index<=0||index>attrCount||equip==null)return null;
		switch(index)
		{
		case 1:
			return DConfig.GetIntArray(equip.property1);
		case 2:
			return DConfig.GetIntArray(equip.property2);
		case 3:
			return DConfig.GetIntArray(equip.property3);
		case 4:
			return DConfig.GetIntArray(equip.property4);
		case 5:
			return DConfig.GetIntArray(equip.property5);
		}
		return null;
	}
	#endregion

	#region//设置默认的界面属性值
	void SetDefaultLabel(int num)
	{
		this.FindSubObject<UILabel>(mStrengthAttrBefore[num]).text = string.Empty;
		this.FindSubObject<UILabel>(mStrengthAttrLabelBefore[num]).text = string.Empty;
		this.FindSubObject<UILabel>(mStrengthAttrLabelAfter[num]).text = string.Empty;
	}
	#endregion

	#region//动态得到当前应该强化界面展示的道具
	/// <summary>
	/// With firstTime set, it picks the first body equipment entry, or null if there is none.
	/// Otherwise a null itemdata is ignored and the current selection is kept. The parent toggles
	/// refresh only when an item ends up selected.
	/// </summary>
	public void SetCurrentStrengthItemData(ItemData itemdata,bool firstTime)
	{
		if(FatherPanel==null)
		{
			return ;
		}
		if(firstTime)
		{
			if(EquipDataModle.Instance.bodyEquipCellItemsList.Count>0)
			{
				EquipDataModle.Instance.curEquipStrength=EquipDataModle.Instance.bodyEquipCellItemsList[0];
			}
			else
			{
				EquipDataModle.Instance.curEquipStrength=null;
			}
		}
		else
		{
			if(itemdata==null)
			{
				return ;
			}
			EquipDataModle.Instance.curEquipStrength=itemdata;
		}
		if(EquipDataModle.Instance.curEquipStrength==null)
		{
			UpdateEquipStrengthInfor();
		}
		else
		{
			FatherPanel.RefreshToggles();
			UpdateEquipStrengthInfor();
		}
	}
	#endregion

	#region//检查所选道具是否绑定
	/// <summary>
	/// Only worn equipment matching the current itemId can be sent. If no match is found, nothing
	/// is sent and no tip is shown. When bindState is 0 the send waits for confirmation, and
	/// cancelling clears StrengthNow.
	/// </summary>
	void CheckBounds()
	{
		ItemData itemdata=null;
		if(EquipDataModle.Instance.curEquipStrength!=null)
		{
			foreach(KeyValuePair<int,ItemData> entry in Singleton<BagManager>.Instance.Wear_EquipList)
			{
				if(entry.Value.itemId==EquipDataModle.Instance.curEquipStrength.itemId)
				{
					itemdata=entry.Value;
					break;
				}
			}
			if(itemdata==null)
			{
				return ;
			}
			if(itemdata.bindState==0)
			{
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示",
                    Config.GetDictionary(9588)._CN,
					ConfirmTipsType.Cancel_Ok_Button,
					() =>
					{
						// Stopping by name only stops coroutines started by name, which matches
						// the StartCoroutine("playAnima") call. Stopping first makes repeated
						// requests restart the one-second animation instead of overlapping it.
						StopCoroutine("playAnima");
						FatherPanel.StopCoroutine("AlphaChange");
						FatherPanel.EndAlphaChange();
						sendToServerInfo();
						StartCoroutine("playAnima");
					},
					() =>
					{
						StrengthNow=false;
					});
			}
			else
			{
				StopCoroutine("playAnima");
				FatherPanel.StopCoroutine("AlphaChange");
				FatherPanel.EndAlphaChange();
				sendToServerInfo();
				StartCoroutine("playAnima");
			}
		}
	}
	#endregion

	/// <summary>
	/// Sends the current StrengthCount and AutoMoney values, then sets StrengthNow so further
	/// clicks are refused until DealWithStengthResult runs.
	/// </summary>
	void sendToServerInfo()
	{
		#region//发送强化请求
		SHJXCORE.Singleton<EquipManager>.Instance.SendEquipStrengthMsg(EquipDataModle.Instance.curEquipStrength.itemId,StrengthCount,AutoMoney);
		#endregion
		#region//等待服务端返回
		StrengthNow=true;
		#endregion
	}

	#region//检查是否可以强化
	/// <summary>
	/// Checks the cost of one level's row even for ten attempts. A null row fails silently, and
	/// short gold fails with a tip. With a material shortfall and auto-buy on, gold must cover
	/// needItem[1]*needItem[2] on its own; a price of 20 and a need of 5 require 100 gold.
	/// </summary>
	bool CheckStrengthOne()
	{
		if(EquipDataModle.Instance.curEquipStrength!=null)
		{
			if(strengthLevel_Tbl==null)
			{
				return false;
			}
			int needMoney=strengthLevel_Tbl.needMoney;// 获取需求的金币
			int haveMoney=ItemHelper.GetItemCount(GameDefines.GoldID, true);//获取拥有的金币数量
            if (needMoney > haveMoney)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300112)._CN, Color.red, 0f);
                return false;
            }
			if(needMaterialCount>=needItem[2])
			{
				return true;
			}
			else if(needMaterialCount<needItem[2]&&AutoMoney==1)
			{
				if(PersonControl.Instance.GetPlayerGold(true)<(needItem[1]*needItem[2]))
				{
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300608)._CN, Color.red, 0f);
					return false;
				}
				return true;
			}
			else if(needMaterialCount<needItem[2]&&AutoMoney==0)
			{
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300644)._CN, Color.red, 0f);
				return false;
			}
		}
		return false;
	}
	#endregion

	#region//等待1秒展示强化动画中间界面
	/// <summary>
	/// Shows the parent's strengthen animation for one second, then hides it.
	/// </summary>
	IEnumerator playAnima()
	{
		FatherPanel.playerAnima(true);
		yield return new WaitForSeconds(1);
		FatherPanel.playerAnima(false);
	}
	#endregion

	#region//强化完成后 处理后端送回的信息
	/// <summary>
	/// Must run before curEquipStrength is overwritten, because the ten-attempt branch compares the
	/// old level and experience. At the same level, the gain is the difference in experience. After
	/// a level change, the gain is the old row's remaining experience plus the new current
	/// experience. For example, rate 1000, baseExp 100, old experience 70 and new experience 30
	/// give 30+30=60.
	/// </summary>
	public void DealWithStengthResult(GCEquipStrengthRet ret)
	{
		string temp=string.Empty;
		switch(StrengthCount)
		{
		case 1:
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6802)._CN, Color.green, 0f);//强化成功提示
			if(ret.CritRate>1)
			{
				Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.n_Critical,ret.CritRate);
			}
		}
			break;
		case 10:
		{
			Msg_StrengthData tempStrData=ret.StrengthData;
			int crit=ret.CritCout;
			int strengthExp=0;
			EquipPlay equipPlay_tbl = Config.GetEquipPlay(EquipDataModle.Instance.curEquipStrength.templateId);
			if(ret.StrengthData.StrengthLevel==EquipDataModle.Instance.curEquipStrength.strengthLevel)
			{
				strengthExp=ret.StrengthData.StrengthCurExp-EquipDataModle.Instance.curEquipStrength.strengthCurExp;
			}
			else if(ret.StrengthData.StrengthLevel!=EquipDataModle.Instance.curEquipStrength.strengthLevel)
			{
				if(equipPlay_tbl!=null)
				{
					strengthExp+=Mathf.CeilToInt((float)equipPlay_tbl.strengthExpRate/1000f*strengthLevel_Tbl.baseExp)-EquipDataModle.Instance.curEquipStrength.strengthCurExp;
				}
				strengthExp+=ret.StrengthData.StrengthCurExp;
			}
			if(crit>0)
			{
				temp=string.Format(Config.GetDictionary(6805)._CN,strengthExp);
				Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.Critical_n,crit);
			}
			else
			{
				// Without crits, a RetCode of 0 picks message 6805 and any other code picks 6806.
				// Both are formatted with the experience gained.
				temp= ret.RetCode==0? string.Format(Config.GetDictionary(6805)._CN,strengthExp): string.Format(Config.GetDictionary(6806)._CN,strengthExp);//强化成功 获得经验提示
			}
			TipsManager.SetTips(TipsSystemType.FloatWordTips, temp, Color.green, 0f);//强化成功 获得经验提示

		}
			break;
		}

		// The shared model and the selected item are both updated before the parent and this panel
		// redraw. StrengthNow is cleared last, so clicks stay blocked until the view reflects the
		// new level.
		EquipDataModle.Instance.UpdateStrength(ret.StrengthData);

		EquipDataModle.Instance.curEquipStrength.strengthCurExp=ret.StrengthData.StrengthCurExp;
		EquipDataModle.Instance.curEquipStrength.strengthLevel=ret.StrengthData.StrengthLevel;

		FatherPanel.ShowStrengthTip();
		FatherPanel.RefreshTogglesUI();
		UpdateEquipStrengthInfor();
		StrengthNow=false;
	}
	#endregion

	#region//没有道具时  设置强化界面的默认
	/// <summary>
	/// Hides the whole strengthen area and shows the no-equipment tip.
	/// </summary>
	void SetAllDefaultValue()
	{
		NGUITools.SetActive(other.gameObject,false);
		NGUITools.SetActive(noEquip.gameObject,true);

		allTip.text=string.Empty;
	}
	#endregion

	#region//当有强化道具的时候 还原
	/// <summary>
	/// Shows the strengthen area again when an item is selected.
	/// </summary>
	void haveValue()
	{
		NGUITools.SetActive(other.gameObject,true);
		NGUITools.SetActive(noEquip.gameObject,false);
		allTip.text=string.Empty;
	}
	#endregion

	/// <summary>
	/// At max level the cost area and the before/after level row are hidden, and the full-level
	/// marker is shown with tip 6808.
	/// </summary>
	void CloseThemWhenFullLevel()
	{
		NGUITools.SetActive(level.gameObject,false);
		NGUITools.SetActive(fullLevel.gameObject,true);
		NGUITools.SetActive(bottom.gameObject,false);
		allTip.text=Config.GetDictionary(6808)._CN;//已满级
	}
	void OpenThemWhenNoneFullLevel()
	{
		NGUITools.SetActive(level.gameObject,true);
		NGUITools.SetActive(fullLevel.gameObject,false);
		NGUITools.SetActive(bottom.gameObject,true);
		allTip.text=string.Empty;
	}
	
	/// <summary>
	/// 打开道具来源界面
	/// </summary>
	/// <param name="button"></param>
	private void OnCostIconClick(GameObject button)
	{
		// Builds a separate ItemData from the selected item and opens the source panel for
		// urlItemId at the clicked icon's position.
		ItemData item = new ItemData();
		item.Init(EquipDataModle.Instance.curEquipStrength);
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenItemGetPanel(urlItemId, button.transform.position, item, null);
	}
}
