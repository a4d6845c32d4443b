using System;
using System.Collections.Generic;

/// <summary>
/// 랭킹 응답. 키 "myRank" 는 내 정보, 나머지는 다른 유저.
/// </summary>
public struct ArenaRankData
{
    public Dictionary<string, BosRankData> arenaRanks;
}

/// <summary>
/// 랭킹 유저 정보.
/// </summary>
public struct BosRankData
{
    public int rank;
    public int grade;           // PvPTier
    public string name;
    public int win;
    public int lose;
    public int myPercent;
    public BosRankCharData[] characters;
}

/// <summary>
/// 랭킹 유저의 팀 캐릭터. level 0 은 빈 슬롯.
/// </summary>
public struct BosRankCharData
{
    public int level;
    public string skinId;       // 소울 테이블 ID
    public int passive0;
}

/// <summary>
/// 클랜 게시판 응답.
/// </summary>
public struct BosClanBoardData
{
    public InstanceClanBoardList[] boardList;
}

/// <summary>
/// 서버가 보낸 아이템.
/// </summary>
public struct BosItemData
{
    public long id;
    public int proto_id;        // 장비 테이블 ID
}

/// <summary>
/// 장비 아이템 테이블 데이터.
/// </summary>
[Serializable]
public struct GeneralEquipmentItemData
{
    public int ID;
    public string sPrefabName;
}
