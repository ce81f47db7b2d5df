/*
 * Starts the editor: connects to the engine over TCP, asks it for the editor's paths, initializes
 * ConfigUtils and UserData from the answer, and only then opens the TInspector window; any failed
 * step makes Main return 1.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using NorroTec;

namespace DorriTo
{
    public static class Program
    {
        /// <summary>
        /// 参数：引擎端口(默认7070) 引擎地址(默认127.0.0.1)
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (!Start(args))
            {
                return 1;
            }
            Application.EnableVisualStyles();
            Application.Run(new TInspector());
            return 0;
        }

        /// <summary>
        /// 连接引擎，取得编辑器路径，初始化配置和用户数据
        /// </summary>
        public static bool Start(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 7070;
            string host = args.Length > 1 ? args[1] : "127.0.0.1";
            try
            {
                PacketHandler.Connect(host, port);
            }
            catch (SocketException e)
            {
                Console.WriteLine("无法连接引擎 " + host + ":" + port + " " + e.Message);
                return false;
            }
            // The request is written into its own currSeg before sending; Receive then blocks
            // until the engine answers, and a null segment means the link closed first.
            GetUIResPathReq req = new GetUIResPathReq();
            req.write(req.currSeg);
            PacketHandler.Send(req.currSeg);
            UASegment seg = PacketHandler.Receive();
            if (seg == null)
            {
                Console.WriteLine("引擎已断开");
                return false;
            }
            // ConfigUtils is initialized first because UserData loads from the persistent data
            // path that ConfigUtils reports.
            ConfigUtils.Init(new GetUIResPathResp(seg));
            UserData.Load(ConfigUtils.GetPersistentDataPath());
            return true;
        }
    }
}
