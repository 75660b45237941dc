namespace Common
{
    public enum EAnimationState
    {
        eAS_Null = -1,
        eAS_Idle = 0,
        eAS_Movement,
        eAS_Jump,
        eAS_Attack,
        eAS_GetHit,
        eAs_Dead,
        eAs_RideIdle,
        eAs_RideRun,
        /// <summary>
        /// Equals 8, the count of states eAS_Idle (0) through eAs_RideRun (7); eAS_Null (-1) lies
        /// outside it.
        /// </summary>
        eAS_MaxAnimationCount,
    }

    public enum EChangeType
    {
        /// <summary>
        /// Values start at 128, so the five members run from 128 to 132.
        /// </summary>
        AddNewEntity = 128,
        RemoveOldEntity,
        ConnectionReady,
        LagDetected,
        ProbeReceived,
    }

    public enum EChrMoveMode
    {
        eCMM_Walk = 0,
        eCMM_Run,
    }

    //游戏质量等级
    public enum EHardwareLevel
    {
        /// <summary>
        /// NoneLevel is -1. The real levels rise in number as quality drops, from HighLevel 0 to
        /// LowLevel 2.
        /// </summary>
        NoneLevel = -1,
        HighLevel,
        MediumLevel,
        LowLevel,
    }

    public enum ELogGrade
    {
        /// <summary>
        /// Values rise with severity from ALL (0) to Error (3). Undefined is 4, above every real
        /// grade.
        /// </summary>
        ALL,
        Log,
        Warning,
        Error,
        Undefined,
    }

    public enum EQuestFinishState
    {
        NotFinished,
        Finished,
        Failed,
    }

    public enum EQuestListState
    {
        AcceptedQuests,
        TempQuests,
        UnacceptedQuests,
        Campaigns,
        /// <summary>
        /// Invalid is 4, one past the four list kinds.
        /// </summary>
        Invalid,
    }

    public enum EQuestState
    {
        //实现接口成功
        PreReqSuccess,

        //已经完成
        PreReqFailAlreadyDone,
        //没有达到实现该任务的条件
        PreReqFail,
        //正在进行中
        PreReqFailRunning,

        //任务完成，等待提交
        PreReqDoneNotCommit,
    }

    public enum EQuestTalkType
    {
        BeforePick,
        AfterPick,
        BeforeCommit,
        /// <summary>
        /// Equals 3, the number of talk types above it.
        /// </summary>
        TalkTypeNum,
    }

    public enum ERace
    {
        /// <summary>
        /// Values start at 1, so 0, the default of an unset field, is no named race.
        /// </summary>
        Human = 1,
        Immortal = 2,
        Ogre = 3,
        NoRace = 4,
    }

    public enum ERole
    {
        unknown = 0,
        /// <summary>
        /// Shares 0 with unknown, so converting 0 to a name may give either one.
        /// </summary>
        role_unknown = 0,
        WuSheng = 1,
        XianYi = 2,
        WuLing = 3,
        FeiYu = 4,
        //玩家角色最大值
        NB_ROLES = 5,
    }

    public enum ERoleRequireType
    {
        NoneRole = 0,
        WuSheng = 1,
        XianYi = 2,
        WuLing = 3,
        FeiYu = 4,
        /// <summary>
        /// A combined requirement with its own number, not a bit union: XianYi | WuLing would be 3,
        /// which is WuLing.
        /// </summary>
        XianYi_And_WuLing = 5,
        /// <summary>
        /// Equals 6, one past XianYi_And_WuLing.
        /// </summary>
        SkillRoleRequireCount = 6,
    }

    public enum ESex
    {
        Male,
        Female,
        NoSex,
    }

    public enum EShadowType
    {
        eNone,
        eProjectionShadow,
        eRealShadow,
        eSelectProjection,
    }

    public enum EStateSwitchFlag
    {
        eStateSwitch_Allowed,
        eStateSwitch_Blocked,
        eStateSwitch_Already,
        eStateSwitch_Wait,
    }

    public enum EWrapMode
    {
        /// <summary>
        /// Numbers match UnityEngine.WrapMode member for member, including Once and Clamp both
        /// being 1, so a cast between the two keeps the meaning.
        /// </summary>
        Default = 0,
        Once = 1,
        /// <summary>
        /// Alias of Once, so converting 1 to a name may give either.
        /// </summary>
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8,
    }

    public enum EnchantInvSlot
    {
        /// <summary>
        /// 100 and 101 match InventorieConst.OperItmSlot and OperStoneSlot. 200 lies outside every
        /// operation slot.
        /// </summary>
        CurrentEnchantItemSlot = 100,
        CurrentStoneSlot = 101,
        InvalidEnchantSlot = 200,
    }


    //升级物品评价内容
    public enum EvaluateSlot
    {
        /// <summary>
        /// Same 100, 101 and 200 as EnchantInvSlot and VitalzieInvSlot.
        /// </summary>
        CurrentEvaluateItem = 100, // 升级物品
        CurrentEvaluateStone = 101, // 升级石
        InvalidEvaluateSlot = 200, //无效槽
    }

    public struct InventorieConst
    {
        public const uint MaxPackAnimal = 3;
        public const uint MaxMektoubMount = 1;
        /// <summary>
        /// 3 pack animals + 1 mount = 4. This equals MaxNbPackers and the four TInventory pet bags.
        /// </summary>
        public const uint MaxInventoryAnimal = InventorieConst.MaxPackAnimal + InventorieConst.MaxMektoubMount;
        public const uint MaxNbPackers = 4;

        // Slots in the inventory
        public const uint NbBagSlots = 200;
        public const uint NbPackerSlots = 100;
        public const uint NbRoomSlots = 200;
        public const uint NbGuildSlots = 200;
        public const uint NbTempInvSlots = 16;
        public const uint NbBagIndexs = 200;
        public const uint NbHandIndexs = 2;
        public const uint NbEquipIndexs = 23;
        public const uint NbMissionBagIndexs = 36;
        public const uint NbOperBagSlots = 100;
        /// <summary>
        /// 100 bag slots plus the item slot (100) and the stone slot (101) gives 102.
        /// </summary>
        public const uint NbOperInvTotalSlots = 102;

        public const uint OperItmSlot = 100;
        public const uint OperStoneSlot = 101;
        /// <summary>
        /// First index past the 102 operation slots (0 to 101).
        /// </summary>
        public const uint DefaultOperSlot = 102;

    }

    public enum ItemLockState
    {
        UnKnown = 0,
        Enchanting = 1,
        Vitalizing = 2,
        Evaluate = 3,
        /// <summary>
        /// Counts the three lock states Enchanting to Evaluate (1 to 3), so it shares 3 with
        /// Evaluate instead of lying one past it.
        /// </summary>
        Nb_ItemLockState = 3,
    }

    public struct LingXuStruct
    {
        public const short MaxLingXuStoreSlot = 24;
        public const short MaxLingXuSlot = 34;
        /// <summary>
        /// Directly follows MaxLingXuSlot (34). MaxDataBaseSlot (50) sits above both.
        /// </summary>
        public const short MoneySlot = 35;
        public const short MaxDataBaseSlot = 50;
    }

    public enum MenuTypeKey
    {
        /// <summary>
        /// Fixed menu keys are zero or negative, which keeps them apart from the positive
        /// ServiceKeyRange keys 1 to 8.
        /// </summary>
        MenuByeKey = 0,
        MenuShopKey = -1,
        MenuTpKey = -2,
    }

    public enum MoveOffsetTick
    {
        Tick = 2,
    }

    public enum Path
    {
        Straight = 0,
        /// <summary>
        /// Shares 0 with Straight.
        /// </summary>
        Default = 0,
        Parabola = 1,
        TouMing = 2,
    }

    //升级物品
    public enum PolishActive
    {
        ChangeAddProp = 0,
        EnchantAddProp = 1,
        SelectItemSoul = 2,
        Vitalizing = 3,
        RollNextStaticProp = 4,
        EnchantNextStaticProp = 5,
        SetWantVatilizeStoneCount = 6,
        /// <summary>
        /// Equals 7, one past SetWantVatilizeStoneCount.
        /// </summary>
        NB_EnchantActive = 7,
    }

    public enum Quality
    {
        /// <summary>
        /// Starts at 1, unlike TItemClass where White is 0. Orange is 5 here and 4 there, so a
        /// plain cast between the two shifts every color by one.
        /// </summary>
        White = 1,
        Green,
        Blue,
        Purple,
        Orange,
        Unknown,
    }

    public enum ScoresType
    {
        HP = 0,
        MP,
        AP,
        NB_SocresType,
        /// <summary>
        /// Shares 3 with NB_SocresType, one past AP.
        /// </summary>
        None = NB_SocresType
    }

    public enum ServiceKeyRange
    {
        TpKeyStart = 1,
        TpKeyEnd = 8,
    }

    public enum SpecialPropertyStateType
    {
        Giddy = 0,
        Sleep,
        Confusion,
        Slient,
        Tie,
        Fasten,
        Fox,
        Stone,
        NB_ControlType,
        /// <summary>
        /// Each NB_ marker ends one range and is also the first member of the next. Ice takes 8,
        /// the count of Giddy to Stone.
        /// </summary>
        Ice = NB_ControlType,
        NB_FendControlType,
        /// <summary>
        /// Poison takes 9, so the element range runs from Poison 9 to Fancy 14.
        /// </summary>
        Poison = NB_FendControlType,
        Electricity,
        Fire,
        Wind,
        Light,
        Fancy,
        NB_ElementAndControl,
        /// <summary>
        /// Physical takes 15 and Magic 16. NB_SpecialProperty and None are both 17.
        /// </summary>
        Physical = NB_ElementAndControl,
        Magic,
        NB_SpecialProperty,
        None = NB_SpecialProperty,
    }

    public enum SpecialPropertyType
    {
        Force = 0,
        FendForce,
        Ignore,
        FendControl,
        NB_SpecialPropertyType,
        /// <summary>
        /// Shares 4 with NB_SpecialPropertyType, one past FendControl.
        /// </summary>
        None = NB_SpecialPropertyType,
    }

    public enum TActionType
    {
        None = 0,
        Combat, // -> Combat: skill or physical attack
        Spell, // -> creature spell
        Faber, // -> skill bot cooking, forgemaster polishing, etc
        Repair, // -> an npc repairs your items
        Refine, // -> an Npc enhance (refines) your items
        Memorize,
        Forage, // -> harvesting a resource from environment
        Harvest, // -> harvesting a resource on a creature
        Training, // -> harvester or fighter training
        Tame, // -> taming a mektoub
        Teleport, // -> teleport
        Disconnect, // -> disconnect
        Mount, // -> mounting a mektoub
        Unmount, // -> unmount a mektoub
        ConsumeItem, // -> consume an item (apply effect of the item)
        /// <summary>
        /// Equals 16, one past ConsumeItem.
        /// </summary>
        NumClientActionType,
    }

    public enum TAnimStateStateId
    {
        /* Animations for moving */
        Idle,
        /// <summary>
        /// All values are implicit and positional. Inserting a member shifts every later value,
        /// StaticStateCount included.
        /// </summary>
        Run,
        Walk,
        TurnLeft,
        TurnRight,
        /* Other AFK animations */
        Emote,
        /* Animations for casting */
        /// cast good
        CastGoodBegin, // cast good
        CastGoodSuccess, // cast good
        CastGoodFail, // cast good
        CastGoodFumble, // cast good
        /// cast bad
        CastBadBegin, // cast bad
        CastBadSuccess, // cast bad
        CastBadFail, // cast bad
        CastBadFumble, // cast bad
        /// cast neutral
        CastNeutralBegin, // cast neutral
        CastNeutralSuccess, // cast neutral
        CastNeutralFail, // cast neutral
        CastNeutralFumble, // cast neutral
        /// for general offensive spells
        OffensiveCastInit, // cast init
        OffensiveCastBegin, // cast begin
        OffensiveCastLoop, // cast loop
        OffensiveCastFail, // cast fail
        OffensiveCastFumble,// cast fumble
        OffensiveCastSuccess, // cast success
        OffensiveCastLink,// cast link
        /// for general curative spells
        CurativeCastInit,// cast init
        CurativeCastBegin,// cast begin
        CurativeCastLoop,// cast loop
        CurativeCastFail,// cast fail
        CurativeCastFumble,// cast fumble
        CurativeCastSuccess,// cast success
        CurativeCastLink,// cast link
        /// for general mixed spells
        MixedCastInit,// cast init
        MixedCastBegin,// cast begin
        MixedCastLoop,// cast loop
        MixedCastFail,// cast fail
        MixedCastFumble,// cast fumble
        MixedCastSuccess,// cast success
        MixedCastLink,// cast link
        /// for specific dynamic and visual spells
        /// 酸腐蚀魔法
        AcidCastInit,// cast init
        BlindCastInit,// cast init
        ColdCastInit,// cast init
        ElecCastInit,// cast init
        FearCastInit,// cast init
        FireCastInit,// cast init
        HealHPCastInit,// cast init
        MadCastInit,// cast init
        PoisonCastInit,// cast init
        RootCastInit,// cast init
        RotCastInit,// cast init
        ShockCastInit,// cast init
        SleepCastInit,// cast init
        SlowCastInit,// cast init
        StunCastInit,// cast init
        AcidCastLoop,// cast loop
        BlindCastLoop,// cast loop
        ColdCastLoop,// cast loop
        ElecCastLoop,// cast loop
        FearCastLoop,// cast loop
        FireCastLoop,// cast loop
        HealHPCastLoop,// cast loop
        MadCastLoop,// cast loop
        PoisonCastLoop,// cast loop
        RootCastLoop,// cast loop
        RotCastLoop,// cast loop
        ShockCastLoop,// cast loop
        SleepCastLoop,// cast loop
        SlowCastLoop,// cast loop
        StunCastLoop,// cast loop
        AcidCastFail,// cast fail
        BlindCastFail,// cast fail
        ColdCastFail,// cast fail
        ElecCastFail,// cast fail
        FearCastFail,// cast fail
        FireCastFail,// cast fail
        HealHPCastFail,// cast fail
        MadCastFail,// cast fail
        PoisonCastFail,// cast fail
        RootCastFail,// cast fail
        RotCastFail,// cast fail
        ShockCastFail,// cast fail
        SleepCastFail,// cast fail
        SlowCastFail,// cast fail
        StunCastFail,// cast fail
        AcidCastEnd,// cast end
        BlindCastEnd,// cast end
        ColdCastEnd,// cast end
        ElecCastEnd,// cast end
        FearCastEnd,// cast end
        FireCastEnd,// cast end
        HealHPCastEnd,// cast end
        MadCastEnd,// cast end
        PoisonCastEnd,// cast end
        RootCastEnd,// cast end
        RotCastEnd,// cast end
        ShockCastEnd,// cast end
        SleepCastEnd,// cast end
        SlowCastEnd,// cast end
        StunCastEnd,// cast end
        /* Animations for melee fightning */
        DefaultAtkLow,
        DefaultAtkMiddle,
        DefaultAtkHigh,
        PowerfulAtkLow,
        PowerfulAtkMiddle,
        PowerfulAtkHigh,
        AreaAtkLow,
        AreaAtkMiddle,
        AreaAtkHigh,
        Attack1,
        Attack2,
        FirstPersonAttack,
        /* Animations for damaged */
        Impact,
        /* Animations for death */
        Death,
        DeathIdle,
        /// for general mixed spells
        LootInit,
        LootEnd,
        ProspectingInit,
        ProspectingEnd,
        CareInit,
        CareEnd,
        /// for mount
        UseInit,
        UseBegin,
        UseLoop,
        UseEnd,
        StunBegin,
        StunLoop,
        StunEnd,
        SitMode,
        SitEnd,
        StrafeLeft,
        StrafeRight,
        JumpMode,
        JumpEnd,
        /// for client anim state
        Attack3,
        WithWeaponRun,
        Stand,
        Attack5,
        /// for client anim state
        GetHit,
        Attack4,
        Chongfeng,
        Attack6,
        Stand1,
        Attack7,
        StartAnimtion,
        Attack1End,
        Attack8,
        Attack2End,
        Attack9,
        /// <summary>
        /// Counts the members above it. UnknownState (65535, the largest ushort) lies far past it.
        /// </summary>
        StaticStateCount,
        UnknownState = 65535
    }

    public enum TAnimationType
    {
        MOVE,
        MOVE_BLEND_OUT,
        ACTION,
        /// <summary>
        /// Equals 3, one past ACTION.
        /// </summary>
        animTypeCount
    }

    //喊话或者bot聊天flag
    public enum TBotChatFlags
    {
        /// <summary>
        /// Consecutive numbers written in hex, not single-bit masks (0x03 sets two bits).
        /// UnknownFlag takes 0x14 (20).
        /// </summary>
        NewsFlag = 0x00,
        TradeItemFlag = 0x01,
        TradePactFlag = 0x02,
        TradeBuildingOptions = 0x03,
        GuildRoleMaster = 0x04,
        TradePhraseFlag = 0x05,
        CreateGuildFlag = 0x06,
        ChooseMissionFlag = 0x07,
        Attackable = 0x08,
        CancelGuildDutyFlag = 0x09,
        AskGuildDutyFlag = 0x0A,
        TradeFactionFlag = 0x0B,
        TradeCosmeticFlag = 0X0C,
        TradeTeleportFlag = 0x0D,
        GuildInviteFlag = 0x0E,
        DontFollow = 0x0F,
        WebPageFlag = 0x10,
        Totem = 0x11,
        OutpostFlag = 0x12,
        TradeOutpostBuilding = 0x13,

        // Actually unkown state
        UnknownFlag,
    }


    //游戏里角色静态特效类型
    public enum TCharacterStaticFXType
    {
        None = 0,
        PlayerSpawnFx = 1, // 玩家出生特效
        LevelUpFx = 2, //升级
        ReliveFx = 3, // 复活
        MissionCompleteFx = 4, // 完成任务
        RecieveExp = 5, // 获得新经验
        RecieveZhenQi = 6, // 获得真气
        VitalizeSuccess = 7, // 武魂成功
        /// <summary>
        /// Equals 8, one past VitalizeSuccess.
        /// </summary>
        Count = 8,
    }


    public enum TChatChannel
    {
        say = 0,
        team,
        guild,
        universe,
        system,
        synthetical,
        notice,
    }

    internal enum TClientPanelId
    {
        Bag = 0,
        Polish = 1,
        PlayerInfo = 2,
        Nb_ClientPanel = 3,
        /// <summary>
        /// Shares 3 with Nb_ClientPanel, one past PlayerInfo.
        /// </summary>
        None = Nb_ClientPanel
    }

    public enum TEquipSuggest
    {
        None = 0,
        Move = 1,
        Refresh = 2,
        Count = 3
    }

    public enum TInventory
    {
        /***********************
         * 身上的装备背包
         ***********************/
        Handling,             		/* item the client is moving, kind of extra slot */
        /// <summary>
        /// Handling is 0 and Temporary is 1. The pet bags take 4 to 7.
        /// </summary>
        Temporary,            		/* bag for client temporary loot */
        Equipment,            		/* player equipment */
        Bag,                  		/* the player have 4 bags for now */
        PetAnimal,
        /// <summary>
        /// Alias of PetAnimal (4). The four pet bags 4 to 7 match
        /// InventorieConst.MaxInventoryAnimal (4).
        /// </summary>
        PetAnimal1 = PetAnimal,    	/* pack animals bag */
        PetAnimal2,            		/* at the moment, we don't want to manage these animal's flag */
        PetAnimal3,              	/* so, we keep animal's bag separated */
        PetAnimal4,
        MaxPetAnimal,

        /// <summary>
        /// NumInventory and Undefined are both 8, so a loop below NumInventory covers only bags 0
        /// to 7. The exchange bags start at ExChange (9).
        /// </summary>
        NumInventory = MaxPetAnimal,
        Undefined = NumInventory,

        /****************************************
         * 需要进行临时交换的，作为交换环境的临时背包
         ****************************************/
        ExChange,
        ExChangeProposition,
        Trading,              		/* Bag to sell items when talking to an npc */
        RewardSharing,
        Guild,
        PlayerRoom,       			/* player room inventory */
        Mission_Bag,      			/* mission bag */
        Enchant_Bag,      			/* enchant bag */
        Vitalize_Bag,     			/* vitalize bag */
        Evaluate_Bag,     			/* evaluate bag */
        /// <summary>
        /// Equals 19. SkillList (20) and ShortcutList (21) lie past it, and Count (22) includes
        /// them.
        /// </summary>
        NUM_ALL_INVENTORY,      	/* total number of inventories */

        SkillList,
        ShortcutList,
        Count,
    }

    public enum TItemClass
    {
        White = 0,
        Green = 1,
        Blue = 2,
        Purple = 3,
        Orange = 4,   				//橙色表示MVP
        UnKnown = 5,				//未知品质
        /// <summary>
        /// Shares 5 with UnKnown, the count of White to Orange.
        /// </summary>
        NB_ITME_CLASS = 5,
    }


    /// <summary>
    /// item property id
    /// </summary>
    public enum TItemPropId
    {
        Sheet,
        Quality,
        Quantity,
        UserColor,
        Locked,
        Weight,			/* kg */
        NameId,			/* Unique Name id */
        Enchant,		/* level */
        ItemClass,      /* 给物品的类目 */
        ItemBestStat, 	/* ρ最高的属性值 */
        Price,
        ResaleFlag,		/* 可再次出售 */
        PrerequisitValid, /* 可再次装备 */
        Worned,

        /// <summary>
        /// Equals 14, the count of Sheet to Worned (0 to 13).
        /// </summary>
        NbItemPropId,

        StartStaticProperty = NbItemPropId,
        /// <summary>
        /// Static properties take 14 to 17, and EndStaticProperty is 18.
        /// </summary>
        StaticProperty1 = StartStaticProperty,
        StaticProperty2,
        StaticProperty3,
        StaticProperty4,
        EndStaticProperty,

        //装备的附加属性，会根据不同颜色增加或减少附加属性值
        StartAdditionalProperty = EndStaticProperty,
        /// <summary>
        /// Additional properties take 18 to 27, so EndAdditionalProperty and NBTotalItemPropertyId
        /// are both 28.
        /// </summary>
        AdditionalProperty0 = StartAdditionalProperty,
        AdditionalProperty1,
        AdditionalProperty2,
        AdditionalProperty3,
        AdditionalProperty4,
        AdditionalProperty5,
        AdditionalProperty6,
        AdditionalProperty7,
        AdditionalProperty8,
        AdditionalProperty9,
        EndAdditionalProperty,

        NBTotalItemPropertyId = EndAdditionalProperty,
    }

    public enum TItemSoulState
    {
        /************升级石孔洞相关状态*************/
        Normal = 0,
        Empty = 101,   //附加属性 空孔状态
        NoCanVitalize = 102,
        /// <summary>
        /// Shares 102 with NoCanVitalize, so converting 102 to a name may give either.
        /// </summary>
        Valid = NoCanVitalize,//附加属性
        Invalid = 103,  //附加属性
        Full = 104,      //附加属性
        UnKnown = 200,
    }

    public enum TItemType
    {
        /// <summary>
        /// 物品类型
        /// </summary>
        MONEY,
        BIND_MONEY,
        Sword,
        Bow,
        Staff,
        Pestle,
        LtHel,
        LtArm,
        MiHel,
        MiArm,
        HeHel,
        HeArm,
        Shield,
        Cuff,
        Glove,
        Belt,
        Boots,
        Necklace,
        Bracelet,
        Ring,
        Medicine,
        Food,
        SkillBk,
        MissItm,
        EnchantStone,
        LuckyStone,
        EvaluateStone,
        PetItem,
        Fashion_Headgear,
        Fashion_Raiment,
        Fashion_Arm,
        Fashion_Wing,
        UNDEFINED,
        /// <summary>
        /// UNDEFINED and NB_ITEM_TYPE are both 32, the count of MONEY to Fashion_Wing.
        /// </summary>
        NB_ITEM_TYPE = UNDEFINED,
        LIMIT_64 = 64
    }

    public enum TLingxuType
    {
        CharacterPropertyLingXu = 0,
        OtherLingXu = 1,
        UnKnown = 2,
        /// <summary>
        /// Shares 2 with UnKnown, the count of the two real types.
        /// </summary>
        NB_LINGXU_TYPE = 2,
    }

    public enum TLingXuOpration
    {
        None = 0,
        Obtain,						//// 获得
        Move,                       /// 灵犀位置交换
        Swallow,                    /// 灵犀吞噬
        Add,                        /// 获得灵犀
        Delete,                     /// 删除灵犀
        /// <summary>
        /// Equals 6, one past Delete.
        /// </summary>
        Count,
    }

    public enum TMonsterType
    {
        /// <summary>
        /// 怪的类型（食草，肉食，未知）
        /// </summary>
        Herbivore = 0,		        //食草动物
        Predator,			        //肉食动物
        Unkonwn,			        //未知类型动物
    }
    
    public enum TMoveToWorkType
    {
        /// <summary>
        /// 移动到目标，再做的事情
        /// </summary>
        Attack = 0,
        PickMaterial = 1,
        Talk,
        PickItem,
        Teleport,
        PickMaterialTemp,
        AutoAttack,
        AutoPickMaterial,
        /// <summary>
        /// The explicit 8 is also the next implicit value after AutoPickMaterial (7), so a member
        /// added just before it would share 8 with Undefine.
        /// </summary>
        Undefine = 8,
    }

    public enum TOfficeLvl
    {
        Normal = 0,
        Elite,
        Capital,
        Boss,
    };

    public enum TShortcutOpration
    {
        None = 0,
        Add,
        Delete,
        Move,
        NbShortcut,
    }

    // 技能伤害效果计算结果状态
    public enum TSkillResultType
    {
        /// <summary>
        /// Groups differ in size: HP has four heal results, while MP and AP have three. HP runs 1
        /// to 11, MP 12 to 21, AP 22 to 31, attack failures 32 to 36 and coordinates 37 to 40.
        /// </summary>
        Unknown = 0,
        HPDmgFirstNormal,          // 第一次动量正常(HP)
        HPDmgFirstBound,           // 第一次动量铰接(HP)
        HPDmgFirstBoundAndBreak,   // 第一次动量铰接和致裂(HP)
        HPDmgFirstBreak,           // 第一次动量致裂(HP)	
        HPDmgSecondNormal,         // 第二次动量正常(HP)	
        HPDmgThirdNormal,          // 第三次动量正常(HP)	
        HPDmgFourthNormal,         // 第四次动量正常(HP)	
        HPHealFirstNormal,         // 第一次治疗正常(HP)	
        HPHealSecondNormal,        // 第二次治疗正常(HP)	
        HPHealThirdNormal,         // 第三次治疗正常(HP)	
        HPHealFourthNormal,        // 第四次治疗正常(HP)	

        MPDmgFirstNormal,          // 第一次动量正常(MP)	
        MPDmgFirstBound,           // 第一次动量铰接(MP)	
        MPDmgFirstBoundAndBreak,   // 第一次动量铰接和致裂(MP)	
        MPDmgFirstBreak,           // 第一次动量致裂(MP)	
        MPDmgSecondNormal,         // 第二次动量正常(MP)	
        MPDmgThirdNormal,          // 第三次动量正常(MP)	
        MPDmgFourthNormal,         // 第四次动量正常(MP)	
        MPHealFirstNormal,         // 第一次治疗正常(MP)	
        MPHealSecondNormal,        // 第二次治疗正常(MP)	
        MPHealThirdNormal,         // 第三次治疗正常(MP)	

        APDmgFirstNormal,          // 第一次动量正常(AP)	
        APDmgFirstBound,           // 第一次动量铰接(AP)	
        APDmgFirstBoundAndBreak,   // 第一次动量铰接和致裂(AP)	
        APDmgFirstBreak,           // 第一次动量致裂(AP)	
        APDmgSecondNormal,         // 第二次动量正常(AP)	
        APDmgThirdNormal,          // 第三次动量正常(AP)	
        APDmgFourthNormal,         // 第四次动量正常(AP)	
        APHealFirstNormal,         // 第一次治疗正常(AP)	
        APHealSecondNormal,        // 第二次治疗正常(AP)	
        APHealThirdNormal,         // 第三次治疗正常(AP)	

        AttackFaildMiss,           // 攻击失效 - 闪避	
        AttackFaildParry,          // 攻击失效 - 格档	
        AttackFaildInv,            // 攻击失效 - 无敌		
        AttackFaildPhy,            // 攻击失效 - 物理(包括物理，火系，水系，风系，地系)	
        AttackFaildMagic,          // 攻击失效 - 魔法(包括魔法，毒系，暗系)	

        PosCoordinateX,            // 普通攻击对应的坐标点X
        PosCoordinateY,            // 普通攻击对应的坐标点Y
        PosCoordinateX2,            // 普通攻击对应的坐标点X2
        PosCoordinateY2,            // 普通攻击对应的坐标点Y2
    }


    public enum TSkillType
    {
        /// <summary>
        /// 技能类型
        /// </summary>
        Offensive = 0,    // 攻击
        Curative,         // 疗伤
        Respawn,          // 复活
        FlushMagic,       // 冲洗魔法
        Neutral,          // 状态魔法
        Npc,              // 怪物技能
        MountPhrase,      // 坐骑交互口令
		MountWeapon,      // 座驾武器
        /// <summary>
        /// MountWeapon is 7, so Undefine (8) is the next free value. A member added before it would
        /// share 8.
        /// </summary>
        Undefine = 8, 
    }
    public enum TTargetType
    {
        /// <summary>
        /// 技能目标
        /// </summary>
        Self = 1, 
        Target,
        MousePos,
        MouseDir,
        TargetDead,
        Undefine = 6, 
    }

    public enum VitalzieInvSlot
    {
        CurrentVitalizeItemSlot = 100, // 升级物品
        CurrentLuckyStoneSlot = 101, // 升级石
        InvaildVitalizeSlot = 200, //无效槽
    }

    public delegate void VoidDelegate(UnityEngine.GameObject obj);
}
