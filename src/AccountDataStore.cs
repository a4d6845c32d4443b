using System.Collections.Generic;

/// <summary>
/// 서버가 보낸 계정 아이템과 적 아이템.
/// </summary>
public class AccountDataStore
{
    public static readonly AccountDataStore instance = new AccountDataStore();

    public Dictionary<ObjectAttributeType, List<BosItemData>> Dic_EquipItems = new Dictionary<ObjectAttributeType, List<BosItemData>>();
    public Dictionary<int, BosItemData[]> Dic_EnemyItems = new Dictionary<int, BosItemData[]>();

    // 없는 아이템은 id, proto_id 가 0.
    public BosItemData GetEquipItem(ObjectAttributeType _type, long _id)
    {
        return Dic_EquipItems[_type].Find(x => x.id == _id);
    }

    // 적 캐릭터 _charID 의 아이템, 없으면 null.
    public BosItemData[] GetEnemyItems(int _charID)
    {
        Dic_EnemyItems.TryGetValue(_charID, out BosItemData[] items);
        return items;
    }
}
