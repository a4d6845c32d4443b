using System;
using ServerRule;

/// <summary>
/// 클랜 생성 프로세스.
/// </summary>
public struct ProcessClanCreate
{
    /// <summary>
    /// The setters change this struct in place. Called on a copy, such as a value read from a List
    /// element or a property, they change only that copy.
    /// </summary>
    public E_ProcessClanCreateStep curProcess; // 현재 클랜 생성 프로세스.

    public string clanName; // 이름.
    public string clanIntroduce; // 인사말.
    public string clanNotice; // 공지사항.
    public int clanLevel; // 클랜 레벨.
    public int clanEmblem; // 클랜 엠블럼.

    /// <summary>
    /// Setters store what they are given without checks, so null strings and any int pass through.
    /// </summary>
    public void SetProcessStep(E_ProcessClanCreateStep el)
    {
        this.curProcess = el;
    }

    public void SetClanNameEmblem(string name, int emblem)
    {
        this.clanName = name;
        this.clanEmblem = emblem;
    }

    public void SetClanOption(string introduce, string notice)
    {
        this.clanIntroduce = introduce;
        this.clanNotice = notice;
    }

    public void SetClanLevel(int level)
    {
        this.clanLevel = level;
    }

}

/// <summary>
/// 클랜 파티원 생성.
/// </summary>
public struct InstanceClanPartyMemberList
{
    public string charId;
    public string skinId;
    public int level;
}

/// <summary>
/// 내 클랜 가입신청 리스트.
/// </summary>
public struct InstanceClanMyApplyList
{
    public long id;
    public long clanId;
    public string introduce;
    public string notice;
    public string name;
    public int emblemId;
    public int level;
    public int rank;
    public int point;
    public int memberCount;
    public ClanMasterInfo masterInfo;
}

/// <summary>
/// 클랜원 정보 리스트.
/// </summary>
public struct InstanceClanMemberList
{
    public long id;
    public string name;
    public string lastUpdate;
    public int level;
    public int grade;
    public int tier;
    public int point;

}

/// <summary>
/// 클랜 게시판.
/// </summary>
public struct InstanceClanBoardList
{
    public long id;
    public string writerName;
    public string content;
}

/// <summary>
/// 클랜 가입 신청 리스트 userId, name, lastUpdate, level, point.
/// </summary>
[Serializable]
public struct InstanceClanApplyList
{
    /// <summary>
    /// Only this clan struct is marked [Serializable]. Unity's serializer handles it as a nested
    /// field and skips the other clan structs.
    /// </summary>
    public long id;
    public long userId;
    public string UserName;
    public string LastUpdate;
    public int UserLevel;
    public int point;
}
