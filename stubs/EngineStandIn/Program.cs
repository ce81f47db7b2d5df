// Stands in for the Unity editor's end of the link, which is not rebuilt here. It answers the
// editor's requests from a resource folder, prints on its console what the editor sends, and takes
// two commands typed there: "close" and "refresh PATH".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using NorroTec;

static class Program
{
    static PacketHandler link;

    // EngineStandIn PORT RES_FOLDER PERSISTENT_FOLDER [PLATFORM]
    static void Main(string[] args)
    {
        string res = Path.GetFullPath(args[1]);
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("engine stand-in: waiting for the editor on 127.0.0.1:" + args[0]);
        link = new PacketHandler(listener.AcceptTcpClient());
        listener.Stop();
        new Thread(Commands) { IsBackground = true }.Start();
        for (UASegment seg = link.Read(); seg != null; seg = link.Read())
        {
            if (seg.getOpCode() == CCode.GetUIResPathReq)
            {
                Send(new GetUIResPathResp
                {
                    uiEditorResPath = res,
                    uieditorplat = args.Length > 3 ? args[3] : "",
                    componentDataList = File.ReadAllLines(Path.Combine(res, "componentdefine.txt")),
                    persistentDataPath = Path.GetFullPath(args[2]),
                    uIEditorUitexPath = Path.Combine(res, "uitex") + Path.DirectorySeparatorChar
                });
            }
            else if (seg.getOpCode() == CCode.FormNoticeUnityLoadReq)
            {
                string file = new FormNoticeUnityLoadReq(seg).jsonfilePath;
                Console.WriteLine("load " + file);
                var nodes = JsonConvert.DeserializeObject<List<UIEditorTGameObjectNode>>(File.ReadAllText(file),
                    new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto, ContractResolver = new ModelContracts() });
                var stream = new MemoryStream();
                new BinaryFormatter().Serialize(stream, nodes);
                Send(new SyncReq { eventId = UIEditorEventCode.InitSelectTransformsList, byteArrayValue = stream.ToArray() });
            }
            else if (seg.getOpCode() == CCode.SyncResp)
            {
                Print(new SyncResp(seg));
            }
        }
        Console.WriteLine("the editor closed the link");
    }

    static void Send(ProtoResp resp)
    {
        resp.write(resp.currSeg);
        link.Write(resp.currSeg);
    }

    static void Send(ProtoReq req)
    {
        req.write(req.currSeg);
        link.Write(req.currSeg);
    }

    // One line a SyncResp: the event's name and the slots that differ from their defaults.
    static void Print(SyncResp resp)
    {
        if (resp.eventId == UIEditorEventCode.DebugLog)
        {
            Console.WriteLine("[Console] " + resp.stringValue);
            return;
        }
        FieldInfo code = typeof(UIEditorEventCode).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == resp.eventId);
        var defaults = new SyncResp();
        var values = typeof(SyncResp).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.Name != "currSeg" && f.Name != "eventId")
            .Select(f => new { f.Name, Value = Text(f.GetValue(resp)) })
            .Where(v => v.Value != Text(typeof(SyncResp).GetField(v.Name).GetValue(defaults)))
            .Select(v => v.Name + "=" + v.Value);
        Console.WriteLine((code != null ? code.Name : "") + " (" + resp.eventId + ") " + (values.Any() ? string.Join(" ", values) : "(every value at its default: 0, false or \"\")"));
    }

    static string Text(object value)
    {
        var array = value as System.Collections.IEnumerable;
        if (value is string || array == null)
        {
            return value == null ? "null" : value.ToString();
        }
        return "[" + string.Join(",", array.Cast<object>()) + "]";
    }

    // The models' grid TypeConverters would make Json.NET read them as strings: read them as objects.
    class ModelContracts : DefaultContractResolver
    {
        protected override JsonContract CreateContract(Type type)
        {
            return type.Namespace == "NorroTec" && type.IsClass && !type.IsArray ? CreateObjectContract(type) : base.CreateContract(type);
        }
    }

    static void Commands()
    {
        for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
        {
            line = line.Trim();
            if (line == "close")
            {
                Send(new ServerCloseReq { isClose = true });
            }
            else if (line.StartsWith("refresh "))
            {
                Send(new UnityNoticeFormRefreshReq { jsonfilePath = line.Substring(8).Trim() });
            }
            else if (line.Length > 0)
            {
                Console.WriteLine("commands: close | refresh PATH");
            }
        }
    }
}
