using System;
using System.Collections;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// 게임 서버 요청. Asks the game server at the router table's "game" address and hands the body to
/// the callback on the frame loop; a request that fails hands null.
/// </summary>
public class UserDataManager : MonoBehaviour
{
    static UserDataManager s_Instance;
    static readonly HttpClient s_Http = new HttpClient();

    public static UserDataManager Instance
    {
        get
        {
            if (s_Instance == null)
                s_Instance = new GameObject("UserDataManager").AddComponent<UserDataManager>();
            return s_Instance;
        }
    }

    // 랭킹 : "arena" or "colosseum"
    public void doLoadRank(string _type, Action<string> _cb)
    {
        StartCoroutine(IE_Request("rank/" + _type, _cb));
    }

    // 클랜 게시판
    public void doGetBoardList(int _page, Action<string> _cb)
    {
        StartCoroutine(IE_Request("clan/board/" + _page, _cb));
    }

    IEnumerator IE_Request(string _api, Action<string> _cb)
    {
        Task<string> request = s_Http.GetStringAsync(TableDataManager.Instance.GetRouterData("game").dev + _api);
        while (request.IsCompleted == false)
            yield return null;

        _cb(request.Status == TaskStatus.RanToCompletion ? request.Result : null);
    }
}
