/*
 * Serves table lookups from dictionaries built when Instance is created. Souls and equipment items
 * are keyed by ID, routers by name, and settings by their JSON key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// 테이블 데이터. Each table is a JSON file in the folder "Tables" beside the program, read once.
/// </summary>
public class TableDataManager
{
    public static readonly TableDataManager Instance = new TableDataManager();

    /// <summary>
    /// Initializers run in this order while Instance is built, so a missing file, bad JSON or a
    /// duplicate ID or name throws there and surfaces as a TypeInitializationException.
    /// </summary>
    Dictionary<string, int[]> Dic_Setting = Load<Dictionary<string, int[]>>("Setting");
    Dictionary<int, GeneralSoulData> Dic_Soul = Load<GeneralSoulData[]>("Soul").ToDictionary(x => x.ID);
    Dictionary<int, GeneralEquipmentItemData> Dic_EquipmentItem = Load<GeneralEquipmentItemData[]>("EquipmentItem").ToDictionary(x => x.ID);
    Dictionary<string, GeneralRouterData> Dic_Router = Load<GeneralRouterData[]>("Router").ToDictionary(x => x.name);

    static T Load<T>(string _name)
    {
        return STUtil.ToObject<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Tables", _name + ".json")));
    }

    public int[] GetSettingIntArray(string _key)
    {
        // Like the other getters, an unknown key throws KeyNotFoundException rather than returning
        // null.
        return Dic_Setting[_key];
    }

    public GeneralSoulData GetSoulData(int _id)
    {
        return Dic_Soul[_id];
    }

    public GeneralEquipmentItemData GetEquipmentItemData(int _id)
    {
        return Dic_EquipmentItem[_id];
    }

    // 서버 주소.
    public GeneralRouterData GetRouterData(string _name)
    {
        return Dic_Router[_name];
    }
}
