/*
 * Declares the game's shared enums and value types. Several enums are used by their numbers or
 * names elsewhere. UIStateType indexes UILobbyMainHandler.m_Pages. PvPTier indexes the name and
 * colour tables of GlobalINIData. The names of AttributeType's members are spliced into sprite
 * names. So reordering or renaming members changes what those lookups return. The many enums and
 * serializable structs below declare no members.
 */
using System;

/// <summary>
/// 로비 UI 상태. UILobbyMainHandler.m_Pages 의 번호.
/// </summary>
public enum UIStateType
{
    NONE = 0,
    /// <summary>
    /// Is 1, the index Program and the tests use to fetch the ranking page; a member added before
    /// it would shift that index.
    /// </summary>
    RANKING,
}

/// <summary>
/// 로비 서브 페이지.
/// </summary>
public enum UISubPage
{
    ArenaRanking,
    ColosseumRanking,
}

public enum RankType
{
    ARENA,
    COLOSSEUM,
}

/// <summary>
/// PvP 티어. BosRankData.grade 의 값.
/// </summary>
public enum PvPTier
{
    /// <summary>
    /// The int value indexes TIER_NAMES and TIER_COLORS, so this order must match theirs; the
    /// server's grade 3 gives GOLD, shown as "Gold".
    /// </summary>
    UNRANKED = 0,
    BRONZE,
    SILVER,
    GOLD,
    PLATINUM,
    DIAMOND,
    MASTER,
}

/// <summary>
/// 소울 속성.
/// </summary>
public enum AttributeType
{
    NONE = 0,
    /// <summary>
    /// SpriteNameToSoulBg uses the member name, so FIRE gives "Bg_Soul_FIRE".
    /// </summary>
    FIRE,
    WATER,
    WIND,
    LIGHT,
    DARK,
}

public enum ATLAS_TYPE
{
    FACE,
}

public enum CLAN_SUB_POPUP_TYPE
{
    /// <summary>
    /// OpenSubPopup handles both members: BOARD shows the board and BOARD_WRITE activates the write
    /// popup object.
    /// </summary>
    BOARD,
    BOARD_WRITE,
}

/// <summary>
/// 직업.
/// </summary>
public enum CharJob
{
    Knight,
    Assassin,
    Archer,
    Wizard,
    Shaman,
    Priest,
}

public enum ObjectAttributeType
{
    Soul,
}

/// <summary>
/// 터치 가이드 화살표 방향.
/// </summary>
public enum PivotType
{
    ANIM_LEFT,
    ANIM_RIGHT,
    ANIM_UP,
    ANIM_DOWN,
}

public enum AbilityType { }
public enum AbnormalCondition { }
public enum AchievementConditionType { }
public enum AchievementDisplay { }
public enum AchievementEventType { }
public enum AchievementMainType { }
public enum AchievementRewardType { }
public enum ActPatternInvokeType { }
public enum AdventureScriptMainType { }
public enum AdventureScriptSubType { }
public enum AnnouncesEventType { }
public enum AnnouncesShowType { }
public enum AnnouncesViewType { }
public enum CRAFTTAPTYPE { }
public enum DifficultyType { }
public enum DropMainType { }
public enum E_ProcessClanCreateStep { }
public enum LeaderInvokeType { }
public enum LeaderTriggerType { }
public enum LockingType { }
public enum MagicWeaponDamageType { }
public enum MagicWeaponSpell { }
public enum MagicWeaponTrigger { }
public enum MonsterDifficulty { }
public enum MonsterShapeType { }
public enum NoticeAction { }
public enum NoticeMoveState { }
public enum NoticeOpenPage { }
public enum PassiveEnchantType { }
public enum PassiveInvokeType { }
public enum PassiveTargetType { }
public enum PassiveTriggerType { }
public enum PatternTriggerType { }
public enum PropertyType { }
public enum PropertyValueType { }
public enum QuestMainType { }
public enum QuestRewardType { }
public enum SkillConditionType { }
public enum SkillInvokeType { }
public enum SkillKnockbackType { }
public enum SkillResponseType { }
public enum SkillSubConditionType { }
public enum StageHelperEvent { }
public enum StoreDisplayAreaType { }
public enum StoreDisplayCondition { }
public enum StoreDisplayType { }
public enum StoreGemBonusType { }
public enum StoreGoodsType { }
public enum StoreLockType { }
public enum StorePaymentType { }
public enum TriggerInvokeType { }
public enum TriggerWarpType { }

public static class LocalizeCommon
{
    public enum LangSubtitleType { }
    public enum LangSoundType { }
}

[Serializable] public struct RecvMailForm { }
[Serializable] public struct RecvMailForm_ { }
[Serializable] public struct ReplayActionItem { }
[Serializable] public struct ReplayActor { }
[Serializable] public struct ReplayPlayerInfo { }
[Serializable] public struct ReplayRoundData { }
[Serializable] public struct ScenarioData { }
[Serializable] public struct StageHelperInfo { }
[Serializable] public struct TrackKeyInfo { }
[Serializable] public struct WaveGridData { }

namespace ServerRule
{
    /// <summary>
    /// 클랜 마스터 정보.
    /// </summary>
    public struct ClanMasterInfo { }
}

namespace Server.Lobby.Game
{
    public enum StageLocalType { }
}
