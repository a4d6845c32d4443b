using System;

public struct InstRewardItem
{
    public long id;
    public int proto_id;
    public int magic_stone_id;
    public ItemType type;
    public int count;
    public int exp;
    public int getCount;
    public string equip_char_id;
    public string isLock;           // 아이템 잠금 여부  Y,N

    // 속성 룬 옵션
    public int property_level_00;
    public int property_level_01;
    public int property_level_02;
    public int property_level_03;

    /// <summary>
    /// Level, type and lock fields with the same suffix, _00 to _03, describe one of four rune
    /// option slots.
    /// </summary>
    public string property_type_00;
    public string property_type_01;
    public string property_type_02;
    public string property_type_03;

    // 속성 잠금 여부  Y, N
    public string property_lock_00;
    public string property_lock_01;
    public string property_lock_02;
    public string property_lock_03;
}

[Serializable]
public struct ItemSlotData
{
    public int id;
    public ItemType type;
    public int count;
}

/// <summary>
/// 캐릭터 경험치.
/// </summary>
[Serializable]
public struct InstCharExp
{
    public string charId;
    public int exp;
}

/// <summary>
/// 장비 아이템 속성 정보 루트 구조체.
/// </summary>
[Serializable]
public struct ItemPropertyProto
{
    public PropertyType type;
    public PropertyValueType value_type;
    /// <summary>
    /// Copying the struct copies only the array reference, so copies share the same levels. A
    /// default value holds null here.
    /// </summary>
    public int[] level;
    public int sub_value;
    public int prob_boots;
    public int prob_helm;
    public int prob_ring;
    public int prob_neckless;
    public int prob_earring;
    public int prob_bracelet;
}

/// <summary>
/// 아이템 정렬 방식
/// </summary>
public enum ItemSortType
{
    None = 0,
    Level,
    Power,
    Grade,
}

/// <summary>
/// 인벤토리에서 서브 페이지 정의
/// </summary>
public enum InvenItemPageMode
{
    Basic,
    Equip,
    Enchant
}
