/*
 * Turns a PvP tier into its display name and its top and bottom gradient colours by indexing fixed
 * arrays with the enum's int value. It also builds an attribute's soul background sprite name from
 * the member name.
 */
using UnityEngine;

/// <summary>
/// 티어와 속성의 표시 정보.
/// </summary>
public static class GlobalINIData
{
    // PvPTier 순서.
    static readonly string[] TIER_NAMES = { "Unranked", "Bronze", "Silver", "Gold", "Platinum", "Diamond", "Master" };

    // PvPTier 순서, 위 / 아래 그라데이션.
    static readonly Color[][] TIER_COLORS =
    {
        new[] { new Color(0.8f, 0.8f, 0.8f), new Color(0.5f, 0.5f, 0.5f) },
        new[] { new Color(0.9f, 0.6f, 0.3f), new Color(0.6f, 0.35f, 0.15f) },
        new[] { new Color(1f, 1f, 1f), new Color(0.6f, 0.65f, 0.7f) },
        new[] { new Color(1f, 0.95f, 0.5f), new Color(0.85f, 0.6f, 0.1f) },
        new[] { new Color(0.8f, 1f, 0.95f), new Color(0.3f, 0.7f, 0.65f) },
        new[] { new Color(0.8f, 0.9f, 1f), new Color(0.3f, 0.5f, 0.95f) },
        new[] { new Color(1f, 0.8f, 1f), new Color(0.65f, 0.3f, 0.85f) },
    };

    public static string ConvertToStringFromTier(PvPTier _tier)
    {
        // A value outside 0 to 6 throws IndexOutOfRangeException; the value 3 gives "Gold".
        return TIER_NAMES[(int)_tier];
    }

    public static Color[] GetTierGradeColors(PvPTier _tier)
    {
        // Returns the table's own array, so writes into it show in every later call for that tier.
        return TIER_COLORS[(int)_tier];
    }

    // 속성별 소울 배경 스프라이트.
    public static string SpriteNameToSoulBg(AttributeType _type)
    {
        return "Bg_Soul_" + _type;
    }
}
