namespace  ItemDef
{
	public enum ItemBindType
	{
		 UnBind_Type = 0, 
		 PickupBind_Type, 
		 UseBind_Type, 
	}
	public enum IsStore
	{
		 NOTALLOW = 0, 
		 ALLOW, 
	}
	public enum QuickUse
	{
		 EnableQuickUse = 0, 
		 AbleQuickUse, 
	}
	public enum ItemState
	{
		 ITEM_STATE_BODY = 0, 
		 ITEM_STATE_BIND, 
		 ITEM_STATE_TIME, 
	}
	public enum ItemPosType
	{
		 InBag_Type = 0, 
		 Wear_Type, 
	}
	public enum GemCellType
	{
		 Inlay = 0, 
		 Bag, 
		 /// <summary>
		 /// No value implied by the code; numbered after the last.
		 /// </summary>
		 None, 
	}
	public enum ItemCountSelectPanelType
	{
		 Use = 0, 
		 Buy, 
	}
	public enum EquipRandAttrGenType
	{
		 Default = 0, 
		 Config, 
		 Random, 
		 Authen, 
	}
	public enum CostItemState
	{
		 /// <summary>
		 /// Starts at 1, so 0, the default value, is no named state.
		 /// </summary>
		 Lack = 1, 
		 CD, 
		 OK, 
	}
	public enum ItemTimeMode
	{
		 INVAILD = 0, 
		 OBTION, 
		 USE, 
	}
	public enum BatchUse
	{
		 UseOne = 0, 
		 UseBatch, 
		 UseAll, 
	}
	public enum EquipCellClickShowType
	{
		 Deafult = 0, 
		 Gem, 
		 Strength, 
		 Refine, 
		 Inherit, 
		 Resolve, 
		 EquipShow, 
		 QianDao, 
		 /// <summary>The sign-in cell's mode as BagCell names it (QianDaoPanel inits its cells with QianDao).</summary>
		 MOpenUp = QianDao, 
		 OnLineReward, 
		 Store, 
		 Compose, 
		 /// <summary>
		 /// The members below have no value implied by the code; numbered after Compose in the
		 /// order of first use.
		 /// </summary>
		 TipsWear, 
		 TipsWear4Cultivation, 
		 TipsUnload, 
		 TipsUnload4Cultivation, 
		 PickUp, 
		 GetReword, 
		 Tips, 
		 MailAttachMent, 
		 Boon, 
		 Wash, 
		 OtherType, 
		 InheritHasNo, 
	}
	public enum XunXianCellClickShowType
	{
		 Deafult = 0, 
		 LevelUp, 
		 Chat, 
		 Shop, 
	}
	public enum ItemTipsShowType
	{
		 Default = 0, 
		 Chat, 
		 Shop, 
	}
	public enum ChangeClothType
	{
		 Material = 0, 
		 Model, 
	}
	public enum ChangeWeaponType
	{
		 RightHand = 0, 
		 LeftHand, 
		 RightAndLeftHand, 
	}
	public enum ItemType
	{
		 INVALID = 0, 
		 VIRTUAL, 
		 EQUIP, 
		 GEM, 
		 COMPOSE, 
		 DRUGS, 
		 USEABLE, 
		 NOMAL, 
		 CARD, 
		 MISSION, 
		 USEABLE_COMPOSE, 
	}
	public enum NomalType
	{
		 INVALID = 0, 
		 GENERAL_COMPOSE = 1, 
		 EQUIP_CONSUM = 2, 
		 RIDE_CONSUM, 
		 SOUL_CONSUM, 
		 SWORD_CONSUM, 
		 FAERIE_CONSUM, 
		 PET_CONSUM, 
		 BUILD_MATERIAL, 
		 /// <summary>
		 /// Jumps from BUILD_MATERIAL (8) to 50, leaving the values between unnamed.
		 /// </summary>
		 SHOW = 50, 
	}
	public enum MissionType
	{
		 INVALID = 0, 
		 UnUseAble, 
		 UseAble, 
		 /// <summary>
		 /// Skips 3. ChaoDu to Reusable then take 5 to 7.
		 /// </summary>
		 MultiMusic = 4, 
		 ChaoDu, 
		 Exam, 
		 Reusable, 
	}
	public enum DrugsType
	{
		 INVALID = 0, 
		 RED, 
		 BLUE, 
		 STATE, 
	}
	public enum UseableType
	{
		 INVALID = 0, 
		 PACKET, 
		 RIDE, 
		 FAERIE, 
		 PET, 
		 SKILLBOOK, 
		 SOUL, 
		 SPEAKER, 
		 WING, 
		 CLEARCRIME, 
		 TITLE, 
		 SOULEXP, 
		 TREASURE, 
		 MUSIC, 
		 MISSION, 
		 FASHION, 
		 ROLENAME, 
		 LEVELUP, 
		 /// <summary>
		 /// The function item ItemHelper checks after the change-name token, horn and musical
		 /// instrument. No value implied by the code; numbered after LEVELUP.
		 /// </summary>
		 ZHANKEJIAO, 
	}
	public enum VirtualType
	{
		 INVALID = 0, 
		 COIN, 
		 INGOT, 
		 BINDINGOT, 
		 GMINGOT, 
		 EXP, 
		 SKILLPOINT, 
		 STORYPOINT, 
		 EQUIPESSENCE, 
		 VIPEXP, 
		 GANGCONTRI, 
		 XIANYUAN, 
		 GANGMONEY, 
		 ARENAMONEY, 
		 CAMPMONEY, 
		 BETINTEGRAL, 
		 SOULESSENCE, 
		 CARDESSENCE, 
	}
	public enum GemType
	{
		 INVALID = 0, 
		 PATK_GEM = 1, 
		 MATK_GEM, 
		 PDEF_GEM, 
		 MDEF_GEM, 
		 HP_GEM, 
		 HIT_GEM, 
		 MISS_GEM, 
		 CRIT_GEM, 
		 CRITRESIST_GEM, 
		 PATTY_GEM, 
		 THROUGH_GEM, 
		 /// <summary>
		 /// Equals 12, one past THROUGH_GEM. An array of Length indexed by value leaves 0 for
		 /// INVALID.
		 /// </summary>
		 Length, 
	}
	public enum EquipPos
	{
		 Weapon = 0, 
		 Casque, 
		 Bracelet, 
		 Armour, 
		 Cestus, 
		 Shoes, 
		 Necklace, 
		 Pendant, 
		 Ring, 
		 Decorative_Back, 
		 /// <summary>
		 /// Equals 10, the count of Weapon to Decorative_Back.
		 /// </summary>
		 Length, 
	}
	public enum EquipType
	{
		 INVALID = 0, 
		 WEAPON = 1, 
		 HAT, 
		 SHOULDER, 
		 CLOTHES, 
		 BELT, 
		 SHOES, 
		 NECKLACE, 
		 PENDANT, 
		 RING, 
		 WING, 
		 /// <summary>
		 /// Aliases WING (10), the highest value, rather than lying one past it. INVALID holds 0.
		 /// </summary>
		 Length = WING, 
	}
	public enum QualityType
	{
		 White = 1, 
		 Blue, 
		 Purple, 
		 Golden, 
		 Orange, 
		 /// <summary>
		 /// Unlike Common.Quality, Blue is 2 and Purple 3 here, and Golden takes 4. Only White (1)
		 /// and Orange (5) share numbers. Total aliases Orange.
		 /// </summary>
		 Total = Orange, 
	}
	public enum Quest
	{
		 /// <summary>
		 /// Sub types of quest items. No value implied by the code; numbered after MissionType's
		 /// last in the order of first use.
		 /// </summary>
		 FINALPOINT_QUEST = (int)MissionType.Reusable + 1, 
		 SWORDCOMPOSE_QUEST, 
		 TURNPOINT_QUEST, 
		 BETTERMISSIONPOINT_QUEST, 
	}
	public enum SelfQianDaoItemStateMark
	{
		 /// <summary>
		 /// The sign-in cell states QianDaoPanel passes: 0 the day to sign, 1 signed and claimed,
		 /// 2 signed and not claimed, 3 a day not yet reached.
		 /// </summary>
		 Sign = 0, 
		 Collected = 1, 
		 Could_collct = 2, 
		 NoSigned = 3, 
	}
}
