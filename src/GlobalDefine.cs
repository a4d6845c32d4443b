using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


#region CONSTS

/// <summary>
/// define_common param type.
/// </summary>
public enum paramType
{
    PUBLIC,
    NONPUBLIC,
    BOTH,
}

#endregion // CONSTS

#region ENUM

public struct ExchangeData
{
    public string skinId;
    public string pos;
}

public enum PACKET_TYPE
{
    HEADER = 0,
    BODY,
    FOOTER, // = 2
}

/// <summary>
/// GPacket 전반적으로 쓰이는 KEY
/// </summary>
public enum PACKET_KEY
{
    /// <summary>
    /// METHOD_1 is set to 1, so METHOD_2 is 2 and no member is 0. default(PACKET_KEY) therefore
    /// matches none.
    /// </summary>
    METHOD_1 = 1
    , METHOD_2
}

public enum SCENE_TYPE
{
    /// <summary>
    /// NONE is 0 and LANDING_SCENE is pinned at 1, so the rest run from LOBBY_SCENE 2 to
    /// REPLAY_SCENE 8. Inserting a scene shifts all later numbers.
    /// </summary>
    NONE = 0,
    LANDING_SCENE = 1,
    LOBBY_SCENE,
    INGAME_SCENE,
    INDUNGEON_SCENE,		// 일일, 무한, 에피소드
    ARENA_SCENE,
    HIDDEN_SCENE,
    VS_SCENE,
    REPLAY_SCENE,		// 리플레이...
}

/// <summary>
/// 현재 진행중 모드 스테이지 타입
/// </summary>
public enum STATE_TYPE
{
    /// <summary>
    /// STAGE_MAX is 2, the count of modes before it. NORMAL 0 and TOWER 1 carry the same numbers as
    /// in PVE_MODE and MODE_LIST.
    /// </summary>
    NORMAL = 0,
    TOWER,
    STAGE_MAX
}

/// <summary>
/// 장착 블럭 위치
/// </summary>
public enum ENUM_BLOCK_TYPE
{
    /// <summary>
    /// Numbering starts at 1 and BLOCK_3 is 3, so the default value 0 names no block.
    /// </summary>
    BLOCK_1 = 1,
    BLOCK_2,
    BLOCK_3,
}

public enum ENUM_BLOCK_SLOT
{
    /// <summary>
    /// Slots are pinned to 1 through 5, so 0 names no slot.
    /// </summary>
    SLOT_1 = 1,
    SLOT_2 = 2,
    SLOT_3 = 3,
    SLOT_4 = 4,
    SLOT_5 = 5,
}

public enum ENUM_ARENA_TYPE
{
    NORMAL = 0,
    HIDDEN,
}

/// <summary>
/// UI 처리의 신버전 관리 처리용 단일 독립 정의 ENUM_UI_MODE
/// </summary>
public enum ENUM_UI_MODE
{
    /// <summary>
    /// Values are implicit from NONE 0 to RAID 11. New modes go at the end so stored values keep
    /// their meaning.
    /// </summary>
    NONE = 0,
    MAIN,           // 로비의 메인
    ARENA_MAIN,     // 아레나 선택 화면
    WORLD_MAIN,   // 세계지도...
    NORMAL_MODE,    // 일반모드
    NORMAL_MODE_SELECT,
    NORMAL_MODE_END,
    TOWER_MODE,     // 무한의 탑
    TOWER_MODE_SELECT,  // 무한의 탑 시작전 
    TOWER_MODE_END,     // 무한의 탑 끝
    RAID_PRE,       // 레이드 전투준비 화면
    RAID,           // 레이드 화면
}

/// <summary>
/// 소환 위치사 사용하는 타입 구분
/// </summary>
public enum ENUM_POINT_TYPE
{
    /// <summary>
    /// Numbering starts at 101, so CHAGE_POINT is 102 and HIT_POINT is 103.
    /// </summary>
    DAMAGE_POINT = 101,
    CHAGE_POINT,
    HIT_POINT,
}

public enum VS_SCENE_MODE
{
    /// <summary>
    /// IDEL is 0, so a default VS_SCENE_MODE is IDEL, not HOME.
    /// </summary>
    IDEL,
    HOME,		// 대기
    WAIT,		// 대전요청중
    READY,
    GO,
    FINISH
}

/// <summary>
/// Scene이 머지 됨에 따라 Scene 구현에 있어 하단에만 사용가능 하여 탑이나 스테이지 구분 가능하기위해서 추가
/// </summary>
public enum PVE_MODE
{
    /// <summary>
    /// NORMAL is 0 and TOWER is 1, the same numbers as in MODE_LIST and STATE_TYPE.
    /// </summary>
    NORMAL,
    TOWER
}

/// <summary>
/// PlatForm type enum에 맞게 정의 됨.( Editor / IOS / Android )
/// </summary>
public enum PlatformCategory
{
    /// <summary>
    /// STAND_ALONE is 0, ANDROID_GOOGLE 1 and IOS_APP_STORE 2, so a default value is STAND_ALONE.
    /// </summary>
    STAND_ALONE = 0,
    ANDROID_GOOGLE,
    IOS_APP_STORE

}

public enum MODE_LIST
{
    NORMAL = 0, TOWER
}

/// <summary>
/// Arena 정렬 방식.
/// </summary>
public enum ARENA_ORDER
{
    /// <summary>
    /// BASIC is 0, so an unset ordering is BASIC.
    /// </summary>
    BASIC = 0, NORMAL, REVERSE
}

public enum BINDING_TYPE
{
    COMMON = 0, SPECIFIED
}

/// <summary>
/// 텍스트별 폰트가 다를 수 있기 때문에 하나하나 필요시 로컬라이즈 하는 것보다 위치 사이즈를 미리 에셋에 정의.
/// </summary>
public enum FONT_TYPE
{
    DEFAULT = 0,	// 영어 등등.
    TURKEY,	// 터키.
}

public enum PvpTestType
{
    /// <summary>
    /// Values are explicit and not in order, so reordering members leaves them unchanged, while
    /// editing a number does not.
    /// </summary>
    UnknownPvpTest = 0,
    // 스카렛과 셰인의 7스킬 확인.
    Skarlet_Sein_7Skills_Z = 115840,
    Skarlet_Sein_7Skills_X = 186048,
    Skarlet_Sein_7Skills_C = 196073,
    // 5. 엘리시아와 셰인의 7스킬 확인
    Elisiya_Sein_7Skills_Z = 215070,
    Elisiya_Sein_7Skills_X = 205775,
    Elisiya_Sein_7Skills_C = 198749,
    // 7. 마녀와 셰인의 7스킬 확인
    Majo_Sein_7Skills_Z = 191159,
    Majo_Sein_7Skills_X = 114888,
    Majo_Sein_7Skills_C = 113686,
    // 8. 드라곤 스카렛 엘리시아 셰인의 7스킬 확인.
    Lily_Skarlet_Elisiya_Sein_7Skills_Z = 113939,
    Lily_Skarlet_Elisiya_Sein_7Skills_X = 202305,
    Lily_Skarlet_Elisiya_Sein_7Skills_C = 185715,
}
#endregion // ENUM

#region Manager
public enum MCN_MDTYPE
{
    /// <summary>
    /// NOWW is 0 and LVLUP is 1.
    /// </summary>
    NOWW = 0, LVLUP
};


/// <summary>
/// 개별 테이블 Index..
/// </summary>
public enum TABLE_FIELD
{
    /// <summary>
    /// The single member SEASON_ID is 0, the same as default(TABLE_FIELD).
    /// </summary>
    SEASON_ID
}

/// <summary>
/// 튜토리얼 셈플..
/// </summary>
public struct ListData
{
    public int iLoadDataType;   // 0==load, 1==save
    public int iTable_Index;    // 테이블 번호
    public int iList_Index;     // 리스트 번호
    public int JobIndex;
    public byte[] SkillIndex;
    public string Level;         // 레벨
    public string LinkCode;      // 링크코드(약속된 규칙)

    /// <summary>
    /// Init has to run on the variable itself, because on a copy it resets only the copy.
    /// Afterwards SkillIndex and Level are null but LinkCode is an empty string, so null checks
    /// behave differently between them.
    /// </summary>
    public void Init()
    {
        // Data
        JobIndex = 0;
        SkillIndex = null;
        Level = null;
        LinkCode = "";

        // etc
        iLoadDataType = 0;          // 0==load, 1==save
        iTable_Index = 0;           // 테이블 번호
        iList_Index = 0;            // 리스트 번호
    }
};


[Serializable]
public struct GeneralMagicStoneData
{
    /// <summary>
    /// Piece types and gold costs pair by their digit, 1 to 4. A zero-filled piece type reads as
    /// EquipmentItemType.NONE.
    /// </summary>
    public int ID;

    public int iProtoID;

    public EquipmentItemType ePieceSubType1;

    public int iReqGold1;

    public EquipmentItemType ePieceSubType2;

    public int iReqGold2;

    public EquipmentItemType ePieceSubType3;

    public int iReqGold3;

    public EquipmentItemType ePieceSubType4;

    public int iReqGold4;

    public int iPassiveId;
}

/// <summary>
/// InAppTable.
/// </summary>
[Serializable]
public struct InappTableData
{
    public string id;				//i. local in-app ID	
    public string google;
    public string apple;
}

#endregion


#region struct

/// <summary>
/// 주간 룰렛 데이터.
/// </summary>
public struct EventRulletData
{
    public int iProtoID;
    public int iLv;
    public int iCount;
}

/// <summary>
/// 기능 발동 조건과 값.
/// </summary>
public struct FunctionConditionCapsule
{
    public FunctionInvokeCondition eCondition;
    public float fVal;
}

/// <summary>
/// 업적 데이터.
/// </summary>
public struct GeneralAchievementData
{
    /// <summary>
    /// Rewards pair by digit, 0 to 2, across the Type, ID and Value fields.
    /// </summary>
    public int ID;
    public AchievementMainType eMainType;
    public AchievementEventType eEventType;
    public AchievementConditionType eConditionType;
    public int iStep;
    public int iSorting;
    public int iName;
    public int iMessage;
    public int iTriggerID;
    public int iTriggerVal;
    public int iCount;
    public AchievementRewardType eReward_0_Type;
    public AchievementRewardType eReward_1_Type;
    public AchievementRewardType eReward_2_Type;
    public int iReward_0_ID;
    public int iReward_1_ID;
    public int iReward_2_ID;
    public int iReward_0_Value;
    public int iReward_1_Value;
    public int iReward_2_Value;
    public UIStateType eQuickLink;
    public int iLinkID;
    public AchievementDisplay eDisplay;
}

/// <summary>
/// 행동 패턴 데이터.
/// </summary>
public struct GeneralActPatternData
{
    public int ID;
    public PatternTriggerType eTrigger_Type;
    public float fTriggerVal;
    public int iTriggerCount;
    public ActPatternInvokeType eInvoke_Type;
    public float fInvoke_Val;
    public string sIcon_name;
    public AbnormalCondition eInvoke_Abnormal;
    public float fAbnormal_Rate;
    public int iInvoke_Time;
    public int iRemain_Time;
    public int iRange;
    public int iAbnormal_Lv;
    public float fHealth;
    public float fPow_Var;
    public float fPhy_Def_Var;
    public float fMag_Def_Var;
    public float fRegen_Var;
    public float fAtk_Spd_Var;
    public float fAttack;
    public float fPhyDef;
    public float fMagDef;
    public float fCriticalChance;
    public float fHitRate;
    public float fPenetrate;
    public float fDodge;
    public float fMoveSpeed;
    public float fAtkSpeed;
    public long lCasting_Track_Guid;
    public long lTrack_Guid;
    public int iSkill_Id;
    public AbnormalCondition eAbnormal_Replace;
    public float fAbnormalPct_Replace;
    public float fAbnormalTime_Replace;
    public int iAbnormalLv_Replace;
}

/// <summary>
/// 공지 데이터.
/// </summary>
public struct GeneralAnnouncesData
{
    public int ID;
    public AnnouncesEventType eEventType;
    public int iMainTitle;
    public int iSubTitle;
    public AnnouncesViewType eViewType;
    public int iTextID;
    public int iNoticeID;
    public string sImgUrl;
    public string sTouchLink;
    public AnnouncesShowType eShowType;
}

/// <summary>
/// 코스튬 데이터.
/// </summary>
public struct GeneralCostumeData
{
    public int ID;
    public CharJob eJob;
    public StorePaymentType ePaymentType;
    public AttributeType eAttribute;
    public LockingType eLocked;
    public int iName;
    public string sIconName;
    public string sResourceName;
    public string sGoogleInappID;
    public string siOSInappID;
    public AbilityType eAbility01Type;
    public int iAbility01Val;
    public AbilityType eAbility02Type;
    public int iAbility02Val;
    public AbilityType eAbility03Type;
    public int iAbility03Val;
    public float fScale;
    public int iPaymentVal;
    public int iSort;
    public int iLinkID;
}

/// <summary>
/// 아이템 드롭 데이터.
/// </summary>
public struct GeneralItemDropData
{
    /// <summary>
    /// Each difficulty (Easy, Normal, Hard, Hell) has its own NumMin/NumMax pair and its own Rate.
    /// </summary>
    public int Key;
    public int iDropID;
    public DropMainType eMain_Type;
    public int iReference_ID;
    public string sAdditionalInfo0;
    public string sAdditionalInfo1;
    public string sAdditionalInfo2;
    public int iEasyNumMin;
    public int iEasyNumMax;
    public int iNormalNumMin;
    public int iNormalNumMax;
    public int iHardNumMin;
    public int iHardNumMax;
    public int iHellNumMin;
    public int iHellNumMax;
    public int iRateEasy;
    public int iRateNormal;
    public int iRateHard;
    public int iRateHell;
}

/// <summary>
/// 우편 데이터.
/// </summary>
public struct GeneralMailData
{
    /// <summary>
    /// Copying this struct copies the dictionary reference, so every copy reads and writes the same
    /// mails. A default value holds null.
    /// </summary>
    public Dictionary<string, RecvMailForm> mails;
}

public struct GeneralMailData_
{
    /// <summary>
    /// Copies share this array by reference, and a default value holds null.
    /// </summary>
    public RecvMailForm_[] mails;
}

/// <summary>
/// 메시 합치기 데이터.
/// </summary>
public struct GeneralMeshCombineData
{
    /// <summary>
    /// Filter and Renderer are Unity component references. Unity's overloaded == reports a
    /// destroyed component as null even though the field still holds it.
    /// </summary>
    public bool bIsCheck;
    public MeshFilter Filter;
    public MeshRenderer Renderer;
}

/// <summary>
/// 공지 팝업 데이터.
/// </summary>
public struct GeneralNoticeData
{
    public string key;
    public string img;
    public string banner;
    /// <summary>
    /// start_time and end_time are kept as strings and nothing here parses them, so whoever reads
    /// them has to handle the format.
    /// </summary>
    public string start_time;
    public string end_time;
    public NoticeAction action;
    public NoticeMoveState state;
    public NoticeOpenPage page;
    public int forced_clear;
    public int store_id;
    public int box_width;
    public int box_height;
    public int img_width;
    public int img_height;
    public string sku_google;
    public string sku_apple;
    public int sort;
    public int mainText;
    public int subText;
    public int title;
    public string color1;
    public string color2;
    public float posx;
    public string frame;
    public string mark;
    public int tap;
}

/// <summary>
/// 패치 데이터.
/// </summary>
public struct GeneralPatchData
{
    public int index;
    public string name;
    /// <summary>
    /// version is a string. Under ordinal string comparison "10" sorts before "9".
    /// </summary>
    public string version;
}

/// <summary>
/// 퀘스트 데이터.
/// </summary>
public struct GeneralQuestData
{
    public int ID;
    public QuestMainType eMainType;
    public int iSorting;
    public int iName;
    public int iMessage;
    public int iHelper;
    public int iConditionID;
    public int iConditionVal;
    public int iCount;
    public QuestRewardType eReward_Type;
    public int iReward_ID;
    public int iReward_Val;
    public UIStateType eQuickLink;
    public int iLinkID;
}

/// <summary>
/// 제작 레시피 데이터.
/// </summary>
public struct GeneralRecipeData
{
    public int ID;
    public CRAFTTAPTYPE eCraftType;
    public string sIconName;
    public int iCraftGold;
    public ItemTierType eGrade;
    /// <summary>
    /// Materials 01 to 06 pair each _ID with the _CNT of the same number, and unset slots are 0.
    /// </summary>
    public int iMaterial01_ID;
    public int iMaterial01_CNT;
    public int iMaterial02_ID;
    public int iMaterial02_CNT;
    public int iMaterial03_ID;
    public int iMaterial03_CNT;
    public int iMaterial04_ID;
    public int iMaterial04_CNT;
    public int iMaterial05_ID;
    public int iMaterial05_CNT;
    public int iMaterial06_ID;
    public int iMaterial06_CNT;
    public int iCraftItemID;
    public int iSort;
}

/// <summary>
/// 리플레이 데이터.
/// </summary>
public struct GeneralReplayData
{
    /// <summary>
    /// All four arrays are null in a default value and are shared by reference between copies.
    /// </summary>
    public bool IsArenaPlus;
    public ReplayPlayerInfo offenserInfo;
    public ReplayPlayerInfo defenserInfo;
    public int iMapID;
    public ReplayActor[] Souls;
    public ReplayActor[] Monsters;
    public ReplayActionItem[] Actions;
    public ReplayRoundData[] Rounds;
}

/// <summary>
/// 라우터 데이터.
/// </summary>
public struct GeneralRouterData
{
    public int index;
    public string name;
    public string dev;
    public string live;
}

/// <summary>
/// 성장형 무기 데이터.
/// </summary>
public struct GeneralSpecialWeaponData
{
    public int ID;
    public int Lv;
    public int iExp;
    public int iBfExp;
    public int iAccExp;
    /// <summary>
    /// Spell slots 01 to 03 each pair a Spell, Trigger, DamageType, Percent and Damage by their
    /// digit.
    /// </summary>
    public MagicWeaponSpell eSpell01;
    public MagicWeaponTrigger eTrigger01;
    public MagicWeaponDamageType eDamageType01;
    public float fPercent01;
    public int iDamage01;
    public MagicWeaponSpell eSpell02;
    public MagicWeaponTrigger eTrigger02;
    public MagicWeaponDamageType eDamageType02;
    public float fPercent02;
    public int iDamage02;
    public MagicWeaponSpell eSpell03;
    public MagicWeaponTrigger eTrigger03;
    public MagicWeaponDamageType eDamageType03;
    public float fPercent03;
    public int iDamage03;
    public int iAttack;
    public int iMana;
    public PropertyType eProperty01;
    public PropertyType eProperty02;
    public int iPropertyVal01;
    public int iPropertyVal02;
    public int iEnchant_Gold;
}

/// <summary>
/// 상점 데이터.
/// </summary>
public struct GeneralStoreData
{
    public int ID;
    public int iProtoID;
    public string itemID;
    public int iName;
    public string sIcon_Name;
    public StoreGoodsType eGoods_Type;
    public int iGoods_Sub_Type;
    public int iGoods_Count;
    public StorePaymentType ePayment_Type;
    /// <summary>
    /// sGoods_Price is a string while the display prices are ints, with a separate int for iOS.
    /// </summary>
    public string sGoods_Price;
    public int iDisplay_Price;
    public int iDisplay_Price_iOS;
    public int iDisplay_Itemlist;
    public float fDiscount_Pct;
    public StoreDisplayType eDisplay_Type;
    public StoreLockType eLock_Type;
    public StoreGemBonusType eGem_Bonus_Type1;
    public int iGem_Bonus_Val1;
    public StoreGemBonusType eGem_Bonus_Type2;
    public int iGem_Bonus_Val2;
    public StoreGemBonusType eGem_Bonus_Type3;
    public int iGem_Bonus_Val3;
    public CharJob eCard_Job_Type;
    public StoreDisplayAreaType eDisplay_Area_Type;
    public StoreDisplayCondition eDisplay_Condition;
    public string sPurchase_Type;
    public int iLimit_Count;
    public int iLimit_AccountLv;
    public int iInfo_Text1;
    public int iInfo_Text2;
    public int iEvent_Text1;
    public int iEvent_Text2;
    public int iTip_Text1;
    public int iTip_text2;
    public int iSort;
    public string sInapp_Google_ID;
    public string sInapp_Apple_ID;
}

#region 오조오억
[Serializable]
public struct GeneralWaveData
{
    /// <summary>
    /// According to its comment this array holds nine grid levels. Nothing here enforces that
    /// length, and a default value holds null.
    /// </summary>
    public int[] iGrid_Lvs;   // 레벨값1-2-3-4-5-6-7-8-9
    public int iHelper_Easy;
    public int iHelper_Normal;
    public int iHelper_Hard;
    public int iHelper_Hell;

    public WaveGridData[] Grids;  // 그리드 정보
}

/// <summary>
/// 몬스터 스킬 데이터.
/// </summary>
[Serializable]
public struct GeneralMonsterSKillData
{
    public int ID; // 고유 인덱스.
    public int iName; // 스킬 유닛 이름.

    public int iCooltime; // 재사용 대기시간 ms

    public float fPower; // 스킬파워.
    public float fCriticalChance; // 크리티컬 발생확률
    public float fCriticalPower; // 크리티컬 강력함 정도.

    public long lCastingTrackGuid; // 시전 트랙(애니매이션)
    public long lSkillTrackGuid; // 스킬효과 트랙(애니매이션) - 원거리 공격, 광역 공격, 각종 공격 이펙트 등등

    public AbnormalCondition eAbnormalCondition; // 상태이상 조건
    public float fConditionChance; // 발생 확률.
    public float fConditionTime; // 지속 시간.
    public int iConditionLv; // 상태이상 조건 강도.

}
#endregion

/// <summary>
/// 트랙(지속형, 일회형 등) 정보 사용하는  Struct
/// </summary>
[Serializable]
public struct GeneralTrackData
{
    /// <summary>
    /// lGuid is a long, like the track guid fields in the skill, soul, monster and pattern data.
    /// </summary>
    public long lGuid;                  // 트랙 guid 값
    public string sDevName;             // 이름

    public string AnimationName;	// 스킬 발동시 실행 애니매이션의 이름.
    public float Duration;	// 해당 애니매이션의 실행 시간.
    public TrackKeyInfo KeyInfo;	// 이펙트 같은 애들이 발동되는 트랙의 구성품...
}

/// <summary>
/// Tutoriral Data
/// </summary>
[Serializable]
public struct GeneralTutorialData
{
    public long Guid;
    public int ConditionLv;
    public ScenarioData[] Scenarios;
}

/// <summary>
///  xml 이벤트 배틀데이터
/// </summary>
[Serializable]
public struct GeneralStageHelperData
{
    public int ID; // 고유 인덱스.

    public StageHelperInfo info;

    // 소환 수.
    public int num_min;
    public int num_max;

    public StageHelperEvent event01_type;
    public float event01_val;

    public StageHelperEvent event02_type;
    public float event02_val;

    public StageHelperEvent event03_type;
    public float event03_val;

    public float resist_attribute;
}

/// <summary>
/// 소울 데이터.
/// </summary>
[Serializable]
public struct GeneralSoulData
{
    public int ID;
    public string sDevName;
    public string sResourceName;
    public CharJob eClassType;

    public AttributeType eAttributeType;

    public LockingType eLocking;

    // Guid 값.
    public long lTrackAttack01;
    public long lTrackAttack02;

    public int iName;
    public int iLevel;
    /// <summary>
    /// fMaxHp is a float while iCurHp is an int. Converting max HP to int truncates, so 99.9
    /// becomes 99.
    /// </summary>
    public float fMaxHp;
    public int iCurHp;
    public int iMaxHealthRegenVal;
    public int iMaxHealthRegenTime;
    public int iHealthRegenVal;
    public int iHealthRegenTime;
    public int iLeaderSkillID;
    public int iSkillID01;
    public int iSkillID02;
    public int iApproachRange;
    public int iSeasonNumber;
    public int iDescription;
    public int iPassive;
    public int iSorting;

    public float fPower;
    public float fCriticalChance;
    public float fHitRate;
    public float fDodge;
    public float fPhy_Def;
    public float fMag_Def;
    public float fMoveSpeed;
    public float fAtkSpeed;
    public float fAtkSleep;
    public float fScale;

}

/// <summary>
/// 몬스터 데이터.
/// </summary>
[Serializable]
public struct GeneralMonsterData
{
    public int ID;
    public string sDevName;
    public string sResourceName;
    public string sStateMachine;
    public CharJob eJobType;
    public CharJob eSoulJob;
    public MonsterShapeType eShapeType;
    public AttributeType eAttributeType;
    public PropertyType ePropertyType;
    public TriggerInvokeType eTriggerInvokeType;
    public TriggerWarpType eTriggerWarpMode;
    public AbnormalCondition eAbnormalConditionType;
    public MonsterDifficulty eDifficulty;

    public long lTrackAttack01;
    public long lTrackAttack02;

    public int iName;
    public int iDmgType;
    public int iLevel;
    /// <summary>
    /// Max HP is an int here, unlike the float in GeneralSoulData.
    /// </summary>
    public int iMaxHp;
    public int iCurHp;
    public int iMaxHealthRegenVal;
    public int iMaxHealthRegenTime;
    public int iHealthRegenVal;
    public int iHealthRegenTime;
    public int iApproachRange;
    public int iGridSize;
    public int iSkillID;
    public int iSoulSkillID01;
    public int iSoulSkillID02;
    public int iPatternEasy;
    public int iPatternNormal;
    public int iPatternHard;
    public int iPatternHell;
    public int iAbnormalConditionLv;
    public int iAbnormalConditionOn;
    public int iChapter;
    public int iWeaponID;
    public int iSoulPassive;
    public int iPassiveLv_Easy;
    public int iPassiveLv_Normal;
    public int iPassiveLv_Hard;
    public int iPassiveLv_Hell;
    public int iPropertyVal;

    public float fPower;
    public float fCriticalChance;
    public float fPhyDefense;
    public float fMagDefense;
    public float fHitRate;
    public float fPenetrate;
    public float fDodge;
    public float fMoveSpeed;
    public float fAtkSpeed;
    public float fAtkSleep;
    public float fScale;
    public float fTriggerInvokeVal;
    public float fAbnormalConditionChance;

    public float fResistBurn;
    public float fResistPoison;
    public float fResistFreeze;
    public float fResistShock;
    public float fResistStun;
}

/// <summary>
/// Skill 데이터 정보
/// </summary>
[Serializable]
public struct GeneralSkillData
{
    public int ID;
    public string sDevName;
    public int iName;
    public int iDescription;
    public int iLevel;
    public int iGold;
    public int iUpgradeID;
    public int iReqSoulCnt;
    public int iReqSkillBookID;
    public int iReqSkillBookCnt;
    /// <summary>
    /// This cooldown is whole seconds in an int, so 1.5 s cannot be stored. The monster skill
    /// cooldown is in ms, where 1.5 s is 1500.
    /// </summary>
    public int iSkillCoolTime; //스킬 쿨타임  초단위legacy
    public int iSkillLevel;
    public int iConsumeMana;
    public int iInvokeTime;    //스킬 발동시간  초단위legacy
    public int iSkillAbcLv;
    public int iSkillType;
    public int iLimitAccountLv;
    public CharJob eClassType;
    public SkillConditionType eConditionType01;
    public SkillConditionType eConditionType02;
    public SkillConditionType eInvokeConditionType;
    public SkillSubConditionType eSubConditionType;
    public SkillInvokeType eInvokeType	;
    public SkillResponseType eResponseType	;
    public AbnormalCondition eAbnormalConditionType	;
    public SkillKnockbackType eKnockbackType	;
    public bool bIsMultiCollision;
    public string sSkillIcon;

    public long lCastingTrackGuid;	// 스킬 캐스팅을 표현하는 트랙의 ID
    public long lTrackGuid;	    // 스킬 데미지 계산을 표현하는 트랙의 ID
    public long lMessageGuid;

    public float fCastingTime;	//스킬 캐스팅 시간.  초단위	legascy
    public float fSkillPower;
    public float fSkillRange;	
    public float fSkillChance;
    public float fSkillAbcChance;
    public float fCriticalChance;
    public float fCriticalPower;	//치명타 데미지
    public float fPenetrateBonus;	// 관통 데미지 보정
    public float fSkillAbcTime;

    public float fCondition01_Val01;
    public float fCondition01_Val02;
    public float fCondition02_Val01;
    public float fCondition02_Val02;
    public float fSubCondition_Val01;
    public float fSubCondition_Val02;
    public float fInvokeCondition_Val;
    public float fInvoke_Val;
    public float fInvoke_Sub_Val;
    public float fEnchant_Percent;
    public float fKnockbackChance;	// 넉백 발동 확률
    public float fKnockbackDistance;	// 넉백 발동 거리
}
[Serializable]
public struct GeneralLeaderSkillData
{
    public int ID;
    public int iName;
    public int iDescription;
    public string sIconName;
    public LeaderTriggerType eTriggerType;
    public LeaderInvokeType eInvokeType;
    public float fInvokeVal01;
    public float fInvokeVal02;
    public float fInvokeVal03;
}

[Serializable]
public struct GeneralPassiveData
{
    /// <summary>
    /// Enchant tiers 1 to 5 repeat one layout, with n as the tier. Each has three random type/value
    /// pairs (eECHnT1..3, fECHnV1..3) and four extra item ID/count pairs (iEXnID1..4, iEXnCNT1..4).
    /// Further down come iECHnLV, two history rows, two history values and fECHnPCT.
    /// </summary>
    public int ID;		//패시브 ID
    public int iName;		//패시브이름
    public bool bIsRunning;
    public PassiveTriggerType eTriggerType;		//발동조건
    public float fTriggerVal;		//조건의 값
    public int iTriggerCount;		//발동조건 카운트
    public PassiveInvokeType eInvokeType01;		//발동효과
    public PassiveTargetType eTargetType;		//발동대상
    public float fInvokeChance01;		//발동 확률
    public float fInvokeVal01;	// 발동 수치1
    public float fInvokeTime01;	// 발동 유지시간

    public float fOption01;          // 발동 옵션1
    public float fOption02;          // 발동 옵션2
    public float fOption03;          // 발동 옵션3

    public AbnormalCondition eAbnormalCondition;		//상태이상대상
    public float fAbnormalChance;	//상태이상확률		//fInvokeChance01 두번째효과에 사용시 이것 사용(확률 값을 사용하지 않는)
    public float fAbnormalTime;	//상태이상지속시간	//fInvokeTime01 두번째효과에 사용시 이것 사용(효과 시간을 사용하지 않는)

    public PassiveEnchantType eECH1T1; // 인챈트1 랜덤 타입1
    public float fECH1V1;	// 인챈트1 랜덤 값1
    public PassiveEnchantType eECH1T2;     // 인챈트1 랜덤 타입2
    public float fECH1V2;	// 인챈트1 랜덤 값2
    public PassiveEnchantType eECH1T3;     // 인챈트1 랜덤 타입3
    public float fECH1V3;	// 인챈트1 랜덤 값3
    public int iEX1ID1;    // 인챈트1 추가 아이템ID1
    public int iEX1CNT1;   // 인챈트1 추가 아이템Count1
    public int iEX1ID2;    // 인챈트1 추가 아이템ID2
    public int iEX1CNT2;   // 인챈트1 추가 아이템Count2
    public int iEX1ID3;    // 인챈트1 추가 아이템ID3
    public int iEX1CNT3;   // 인챈트1 추가 아이템Count3
    public int iEX1ID4;    // 인챈트1 추가 아이템ID4
    public int iEX1CNT4;   // 인챈트1 추가 아이템Count4

    public PassiveEnchantType eECH2T1; // 인챈트2 랜덤 타입1
    public float fECH2V1;	// 인챈트2 랜덤 값1
    public PassiveEnchantType eECH2T2;     // 인챈트2 랜덤 타입2
    public float fECH2V2;	// 인챈트2 랜덤 값2
    public PassiveEnchantType eECH2T3;     // 인챈트2 랜덤 타입3
    public float fECH2V3;	// 인챈트2 랜덤 값3
    public int iEX2ID1;    // 인챈트2 추가 아이템ID1
    public int iEX2CNT1;   // 인챈트2 추가 아이템Count1
    public int iEX2ID2;    // 인챈트2 추가 아이템ID2
    public int iEX2CNT2;   // 인챈트2 추가 아이템Count2
    public int iEX2ID3;    // 인챈트2 추가 아이템ID3
    public int iEX2CNT3;   // 인챈트2 추가 아이템Count3
    public int iEX2ID4;    // 인챈트2 추가 아이템ID4
    public int iEX2CNT4;   // 인챈트2 추가 아이템Count4

    public PassiveEnchantType eECH3T1; // 인챈트3 랜덤 타입1
    public float fECH3V1;	// 인챈트3 랜덤 값1
    public PassiveEnchantType eECH3T2;     // 인챈트3 랜덤 타입2
    public float fECH3V2;	// 인챈트3 랜덤 값2
    public PassiveEnchantType eECH3T3;     // 인챈트3 랜덤 타입3
    public float fECH3V3;	// 인챈트3 랜덤 값3
    public int iEX3ID1;    // 인챈트3 추가 아이템ID1
    public int iEX3CNT1;   // 인챈트3 추가 아이템Count1
    public int iEX3ID2;    // 인챈트3 추가 아이템ID2
    public int iEX3CNT2;   // 인챈트3 추가 아이템Count2
    public int iEX3ID3;    // 인챈트3 추가 아이템ID3
    public int iEX3CNT3;   // 인챈트3 추가 아이템Count3
    public int iEX3ID4;    // 인챈트3 추가 아이템ID4
    public int iEX3CNT4;   // 인챈트3 추가 아이템Count4

    public PassiveEnchantType eECH4T1; // 인챈트4 랜덤 타입1
    public float fECH4V1;	// 인챈트4 랜덤 값1
    public PassiveEnchantType eECH4T2;     // 인챈트4 랜덤 타입2
    public float fECH4V2;	// 인챈트4 랜덤 값2
    public PassiveEnchantType eECH4T3;     // 인챈트4 랜덤 타입3
    public float fECH4V3;	// 인챈트4 랜덤 값3
    public int iEX4ID1;    // 인챈트4 추가 아이템ID1
    public int iEX4CNT1;   // 인챈트4 추가 아이템Count1
    public int iEX4ID2;    // 인챈트4 추가 아이템ID2
    public int iEX4CNT2;   // 인챈트4 추가 아이템Count2
    public int iEX4ID3;    // 인챈트4 추가 아이템ID3
    public int iEX4CNT3;   // 인챈트4 추가 아이템Count3
    public int iEX4ID4;    // 인챈트4 추가 아이템ID4
    public int iEX4CNT4;   // 인챈트4 추가 아이템Count4

    public PassiveEnchantType eECH5T1; // 인챈트5 랜덤 타입1
    public float fECH5V1;	// 인챈트5 랜덤 값1
    public PassiveEnchantType eECH5T2;     // 인챈트5 랜덤 타입2
    public float fECH5V2;	// 인챈트5 랜덤 값2
    public PassiveEnchantType eECH5T3;     // 인챈트5 랜덤 타입3
    public float fECH5V3;	// 인챈트5 랜덤 값3
    public int iEX5ID1;    // 인챈트5 추가 아이템ID1
    public int iEX5CNT1;   // 인챈트5 추가 아이템Count1
    public int iEX5ID2;    // 인챈트5 추가 아이템ID2
    public int iEX5CNT2;   // 인챈트5 추가 아이템Count2
    public int iEX5ID3;    // 인챈트5 추가 아이템ID3
    public int iEX5CNT3;   // 인챈트5 추가 아이템Count3
    public int iEX5ID4;    // 인챈트5 추가 아이템ID4
    public int iEX5CNT4;   // 인챈트5 추가 아이템Count4

    public int iECH1LV; // 인챈트1 확률
    public int iECH2LV; // 인챈트2 확률
    public int iECH3LV; // 인챈트3 확률
    public int iECH4LV; // 인챈트4 확률
    public int iECH5LV; // 인챈트5 확률

    public int iECH1HT1;   // 인챈트1 히스토리 읽어주는 룸1
    public int iECH1HT2;   // 인챈트1 히스토리 읽어주는 룸2
    public string sECH1HV1;  // 인챈트1 수치1
    public string sECH1HV2;  // 인챈트1 수치2

    public int iECH2HT1;   // 인챈트2 히스토리 읽어주는 룸1
    public int iECH2HT2;   // 인챈트2 히스토리 읽어주는 룸2
    public string sECH2HV1;  // 인챈트2 수치1
    public string sECH2HV2;  // 인챈트2 수치2

    public int iECH3HT1;   // 인챈트3 히스토리 읽어주는 룸1
    public int iECH3HT2;   // 인챈트3 히스토리 읽어주는 룸2
    public string sECH3HV1;  // 인챈트3 수치1
    public string sECH3HV2;  // 인챈트3 수치2

    public int iECH4HT1;   // 인챈트4 히스토리 읽어주는 룸1
    public int iECH4HT2;   // 인챈트4 히스토리 읽어주는 룸2
    public string sECH4HV1;  // 인챈트4 수치1
    public string sECH4HV2;  // 인챈트4 수치2

    public int iECH5HT1;   // 인챈트5 히스토리 읽어주는 룸1
    public int iECH5HT2;   // 인챈트5 히스토리 읽어주는 룸2
    public string sECH5HV1;  // 인챈트5 수치1
    public string sECH5HV2;  // 인챈트5 수치2

    public float fECH1PCT; // 인챈트1 확률
    public float fECH2PCT; // 인챈트2 확률
    public float fECH3PCT; // 인챈트3 확률
    public float fECH4PCT; // 인챈트4 확률
    public float fECH5PCT; // 인챈트5 확률
}




// 속성 아이콘 크기
[Serializable]
public struct PropertyIconSize
{
    public float fWidth;
    public float fHeight;
}

#region draft

// Temple 관리 Table 데이터
[Serializable]
public struct GeneralTempleData
{
    public int Key;            // Key
    public DifficultyType eDifficulty;
    public int iAttackPower;    // 공격력
    public int iTip;            // 팁
    public int iSpecialCondition;
    public int iLinkID;
}


/// <summary>
/// string Data Table을 정의한 구조체.
/// </summary>
[Serializable]
public struct GeneralStringTableData
{
    public int ID;
    public string Description;
}

/// <summary>
/// InvokeAttack  TYPE
/// </summary>
public enum InvokeAttackType
{
    /// <summary>
    /// Normal is 0, so a default InvokeAttackType is Normal.
    /// </summary>
    Normal,
    Skill01,
    Skill02,
    Skill03,
    Heal,
}
#endregion draft

#region BATTLE OPTION..

/// <summary>
/// 이큅 창에서 기본적으로 생성할 이큅 장착 슬롯 리스트
/// 리스트 추가 이유는 변경 가능한 옵션이 추가 될 수 있으니...
/// </summary>
public enum PieceEquipmentAddType
{
    /// <summary>
    /// WEAPON, BOOTS and HELM take 1, 2 and 3, the same numbers as in EquipmentItemType.
    /// </summary>
    NONE = 0,   // 리스트에서 해당 없음
    WEAPON = 1,
    BOOTS,
    HELM,
}
#endregion EFFECT BATTLE OPTION..

// 사운드 옵션
/*************************************************
* struct info : 마스터 볼륨, BGM 볼륨, SFX 볼륨
*************************************************/
[Serializable]
public struct SoundOption
{
    /// <summary>
    /// Each volume is stored as an int index, not as a float level.
    /// </summary>
    public int iMasterIndex;
    public int iBGMIndex;
    public int iSFXIndex;
}

// 언어 옵션 (강제로 정해버림.)
/*************************************************
* struct info : 언어, 음성(더비 추가)
*************************************************/
[Serializable]
public struct LanguageOption
{
    public LocalizeCommon.LangSubtitleType ubtileType;       // 자막

    public LocalizeCommon.LangSoundType SoundType;          // 음성
}

// VIBRATION 옵션
/*************************************************
* struct info : VIBRATION Enable, DISABLE
*************************************************/
[Serializable]
public struct VibrationOption
{
    /// <summary>
    /// The on/off switch is an int index, not a bool.
    /// </summary>
    public int iEnableIndex;        // 진동 ON/OFF
}

// ALRAM 옵션
/*************************************************
* struct info : ALRAM Enable, DISABLE
*************************************************/
[Serializable]
public struct AlramOption
{
    /// <summary>
    /// The on/off switch is an int index, not a bool.
    /// </summary>
    public int iEnableIndex;        // 알림 ON/OFF
}

#endregion // struct
