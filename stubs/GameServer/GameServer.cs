// Stand-in for the game server, which can't be had here. It listens on 127.0.0.1 at the port
// given when it starts and answers from the JSON data file named then, read again for every
// request, so an edit shows at the next request:
//   GET /rank/{type}        {"arenaRanks": the data file's object under {type}}
//   GET /clan/board/{page}  {"boardList": that page of the data file's array "board"}
// Usage: GameServer <port> <data file>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

public class GameServer
{
    const int BOARD_PAGE_SIZE = 30;

    readonly HttpListener m_Listener = new HttpListener();
    readonly string m_strDataFile;

    public GameServer(int port, string dataFile)
    {
        m_strDataFile = dataFile;
        m_Listener.Prefixes.Add($"http://127.0.0.1:{port}/");
    }

    public static void Main(string[] args)
    {
        new GameServer(int.Parse(args[0]), args[1]).Start();
        Console.WriteLine($"game server stand-in on 127.0.0.1:{args[0]} with {args[1]}");
        Thread.Sleep(Timeout.Infinite);
    }

    public void Start()
    {
        m_Listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext context = m_Listener.GetContext();
            string body;
            try
            {
                body = Answer(context.Request.Url.AbsolutePath.Trim('/').Split('/'));
                context.Response.StatusCode = body == null ? 404 : 200;
            }
            catch (Exception e)
            {
                body = e.Message;
                context.Response.StatusCode = 500;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
            context.Response.OutputStream.Write(bytes);
            context.Response.Close();
        }
    }

    string Answer(string[] path)
    {
        JsonNode data = JsonNode.Parse(File.ReadAllText(m_strDataFile));
        if (path is ["rank", var type] && data[type] != null)
            return new JsonObject { ["arenaRanks"] = data[type].DeepClone() }.ToJsonString();
        if (path is ["clan", "board", var page] && int.TryParse(page, out int p))
        {
            JsonNode[] posts = data["board"].AsArray().Skip(p * BOARD_PAGE_SIZE).Take(BOARD_PAGE_SIZE).Select(x => x.DeepClone()).ToArray();
            return new JsonObject { ["boardList"] = new JsonArray(posts) }.ToJsonString();
        }
        return null;
    }
}
