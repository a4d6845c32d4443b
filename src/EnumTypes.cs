using Google.Protobuf.Reflection;

/// <summary>
/// 오브젝트의 상태
/// </summary>
public enum LIFESTATUS
{
    /// <summary>
    /// Numbering starts at 1, so a zero-initialized LIFESTATUS field holds 0, which matches none of
    /// these states.
    /// </summary>
    ALIVE = 1,    // 생존
    DEATH = 2,    // 사망
    IMMORTAL = 3  // 불멸(투명)
}

/// <summary>
/// EVENT 팝업 타입..
/// </summary>
public enum EVENTPOPUP
{
    /// <summary>
    /// Values are implicit from 0, so DAILYREWARD is 0, ANNOUNCES is 22 and CHECKSEASONREWARD is
    /// 23. Inserting a member shifts every later value, so new popups belong at the end.
    /// </summary>
    DAILYREWARD,    // 데일리 리워드
    ACCOUNTLEVELUP, // 플레이어 레벨 업
    COUPON,         // coupon 입력 팝업
    REWARDINFO,     // 출석 보상 정보
    RULLET,         // 주간 룰렛 팝업
    NOTICE,         // notice 팝업
    ITEMDETAIL,
    ARENASELECT,    // 아레나 타입 선택 팝업
    RUNEMIX,        // 룬조합
    RUNEUPGRADE,    // 룬강화
    SELECTSUMMON,
    BUYITEM,
    ACCOUNTUPDATE,
    SPEICALWEEKLYREWARD,
    TOWERSELECT,    // 탑 타입 선택 팝업
    SUCCESSINFO,
	ENHANCEARMOR,//장비 강화 읽어주는 용
    NEWSPCWEAPON,   //성장형무기 상세정보 받아오는 용
	ARENARANKINGREWARD,
	ARENAREWARDBOXINFO,
	ARENATIERINFO,
	ARENASEASONREWARD,
	ANNOUNCES,
	CHECKSEASONREWARD,
}


/// <summary>
/// EVENT 팝업을 띄울때 갈라지는 타입..
/// </summary>
public enum EVENTTYPE
{
    ITEM,
    ILLUST,
}

public enum KEEPEVENT
{
    EVENTPOPUP,
    UPDATEACCOUNTINFO,
}

/// <summary>
/// 매치 시스템으로 진행 될 게임 종류.
/// </summary>
public enum ENetworkGameType
{
    /// <summary>
    /// Google.Protobuf encodes these values by number and uses OriginalName as the text name. Both
    /// must stay as the other side expects them. The numbers are explicit and not in order, so
    /// reordering members changes nothing, but editing a number does.
    /// </summary>
    [OriginalName("UnknownGame")]
    UnknownGame = 0,
    [OriginalName("Arena")]
    Arena = 291, // 아레나 (pvp 맵 종류마다 게임 타입이 따로 있음)
    [OriginalName("WorldArena")]
    WorldArena = 564, // 월드 아레나.
    [OriginalName("Coloseum")]
    Coloseum = 837, // 콜로세움 레이드.
    [OriginalName("GuildWar")]
    GuildWar = 1110, // 길드전 (랭킹 게임)
    [OriginalName("Raid")]
    Raid = 4077, // 레이드.
    [OriginalName("GuildRaid")]
    GuildRaid = 3567, // 길드 레이드.
}

/// <summary>
/// 게임 참가 인원 역할.
/// </summary>
public enum ENetworkGamePlayerRole
	{
	/// <summary>
	/// Keep each number and OriginalName unchanged, as for ENetworkGameType.
	/// </summary>
	[OriginalName("UnknownRole")]
	UnknownRole = 0,
	[OriginalName("BattlePlayer")]
	BattlePlayer = 31, // 매치 시스템 플레이어.
	[OriginalName("ArenaChallenger")]
	ArenaChallenger = 47, // 월드 아레나 플레이어.
	[OriginalName("Observer")]
	Observer = 6469, // 게임에 참가하지만 실제 플레이는 하지 않는 참가자.
	}

public enum EPacketSender
    {
    /// <summary>
    /// Keep each number and OriginalName unchanged, as for ENetworkGameType.
    /// </summary>
    [OriginalName("Unknown")]
    Unknown = 0,
    [OriginalName("ChannelUser")]
    ChannelUser = 59168,
    [OriginalName("GameUser")]
    GameUser = 32560,
    [OriginalName("CacheServer")]
    CacheServer = 22848, // 캐시 서버로부터 온 패킷.
    [OriginalName("ChannelServer")]
    ChannelServer = 61776, // 채널 서버로부터 온 패킷.
    [OriginalName("GameServer")]
    GameServer = 38752, // 게임 서버로부터 온 패킷.
    [OriginalName("AdminServer")]
    AdminServer = 44417, // 어드민 서버로 부터 온 패킷.
}

/// <summary>
/// 게임 진행 타입..
/// </summary>
public enum IngamePlayType
{
    /// <summary>
    /// Implicit values run from PVE 0 to RECORD 8, and inserting a type shifts the later ones.
    /// </summary>
    PVE, PVE_CT, PVP, PVP_WORLD, PVP_PLUS, PVP_EXH, DAILYDUNGEON, INFINITYTOWER, RECORD
}

/// <summary>
/// 아이템 분류
/// </summary>
public enum ItemType
{
    /// <summary>
    /// Numbering starts at 1, so default(ItemType) is 0 and matches no category.
    /// </summary>
    EQUIPMENT = 1,
    CONSUMABLE = 2,
    SYSTEM = 3,
    JEWELRY = 4,
    RUNE = 5,
}

/// <summary>
/// 아이템 등급
/// </summary>
public enum ItemTierType
{
    COMMON = 1,     // common level
    UNCOMMON = 2,   // uncommon level
    RARE = 3,       // rare level
    UNIQUE = 4,     // unique level
    EPIC = 5,    // epic level
}

/// <summary>
/// 장비 아이템 분류
/// </summary>
public enum EquipmentItemType
{
    NONE = 0,   // 없음
    /// <summary>
    /// Values continue implicitly from NONE, so WEAPON is 1 and BRACELET is 7.
    /// </summary>
    WEAPON,     //  무기
    BOOTS,      //  신발
    HELM,       //  투구
    RING,       //  반지
    NECKLESS,   //  목걸이
    EARRING,    //  귀걸이
    BRACELET,   //  팔찌
}

public enum JewelryItemType
{
    NONE = 0,       //  없음
    DUST,                  
    POWDER,
    GEMSTONE,
    CRISTAL,
}

/// <summary>
/// 장비류의 로직을 위한 타입 분류
/// </summary>
public enum EquipmentValueType
{
    NONE = 0,
    GE,
    SP          //  별 타입
}

public enum PROPERTYTYPE
{
    NONE = 0,
    FORCE,
    STAMINA,
    INTELLIGENCE,
    DEXTERITY,
    VITALITY,
    /// <summary>
    /// MAX takes 6, one past VITALITY. A new property must go before MAX so that MAX stays last.
    /// </summary>
    MAX
}

/// <summary>
/// 기능 발동 조건
/// </summary>
public enum FunctionInvokeCondition
{
    NONE = 0,
    CALLOFTHUNDER,
    CALLOFMETEOR,
    SHIELD,
    ICEBLAST,
    FIRESTORM,
    POISONCLOUD,
    EARTHQUAKE,
    CALLOFROCK,
    CALLOFVAMPIRE,
    CALLOFBAT,
    CALLOFJUDGMENT,
    SUMMONFLAK,
    LEASH,
    BLEEDING,
}

public enum FunctionTrigger
{
    NONE = 0,
}

/// <summary>
/// 가이드 챕터
/// </summary>
public enum GUIDECHAPTER
{
    /// <summary>
    /// NONE is last here at 11, so default(GUIDECHAPTER) is SOUL, not NONE.
    /// </summary>
    SOUL,
    SKILL,
    ITEM,
    RUNE,
    ADVENTURE,
    ARENA,
    DUNGEON,
    CRAFT,
    CLAN,
    LIBRARY,
    ETC,
    NONE,
}

/// <summary>
/// 가이드 페이지
/// </summary>
public enum GUIDEPAGE
{
    NONE = 0,
    SOULINFO,
    SOULJOB,
    SOULATTRIBUTE,
    SKILLPASSIVE,
    SKILLACTIVE,
    ITEMWEAPON,
    ITEMWEAPONLIST,
    ITEMARMOR,
    ITEMARMORLIST,
    RUNEINFO,
    RUNEDROP,
    RUNEEQUIP,
    RUNEUPGRADE,
    RUNELIST,
    ADVENTUREWORLDMAP,
    ADVENTURESTAGE,
    ADVENTURETEAMSETTING,
    ADVENTUREBATTLESYSTEM,
    ARENAINFO,
    ARENACOLOSSEUM,
    ARENATIER,
    ARENASTORE,
    DUNGEONDAILY,
    DUNGEONINFINITY,
    DUNGEONCARDTOWER,
    CRAFTITEM,
    CRAFTMATERIAL,
    CRAFTMETHOD,
    CLANJOIN,
    CLANBATTLE,
    CLANDONATION,
    LIBRARYINFO,
    LIBRARYLASTPIECE,
    LIBRARYEXTRACT,
    ETCQUEST,
    ETCACHIEVEMENT,
    ETCCHATTING,
}

/// <summary>
/// 그리드 크기
/// </summary>
public enum GridType
{
    OneByOne,
    TwoByTwo,
    ThreeByThree,
}

public enum HowTurnType
{
    NONE = 0,
    MAXHP,
    HP,
}
