/*
 * The editor uses one static instance, set by Connect, through Send and Receive; the engine's side
 * wraps each accepted TcpClient in its own instance. Write takes a lock on the stream so frames
 * from different threads do not interleave, while Read takes no lock.
 */
using System.IO;
using System.Net.Sockets;

namespace NorroTec
{
    /// <summary>
    /// 编辑器与引擎之间的连接。一帧为：opCode(short)、数据长度(int)、数据，按ByteStream的大端序。
    /// 静态方法走Connect建立的连接，另一端用接受到的TcpClient构造实例。
    /// </summary>
    public class PacketHandler
    {
        /// <summary>
        /// Send skips while this is null but Receive dereferences it, so Connect must come first.
        /// </summary>
        private static PacketHandler link = null;
        private readonly NetworkStream stream;

        public PacketHandler(TcpClient client)
        {
            stream = client.GetStream();
        }

        public static void Connect(string host, int port)
        {
            link = new PacketHandler(new TcpClient(host, port));
        }

        /// <summary>
        /// 未连接时不发送
        /// </summary>
        public static void Send(UASegment seg)
        {
            if (link != null)
            {
                link.Write(seg);
            }
        }

        public static UASegment Receive()
        {
            return link.Read();
        }

        public void Write(UASegment seg)
        {
            byte[] payload = seg.getDataIntoBytes();
            // A 10-byte payload makes a 16-byte frame: 2 bytes of opCode, 4 of length, then the
            // payload.
            ByteStream frame = new ByteStream(payload.Length + 6);
            frame.writeShort(seg.getOpCode());
            frame.writeInt(payload.Length);
            frame.write(payload);
            lock (stream)
            {
                stream.Write(frame.getBuf(), 0, frame.size());
            }
        }

        /// <summary>
        /// 阻塞读取一帧；对方关闭连接时返回null
        /// </summary>
        public UASegment Read()
        {
            try
            {
                // The header is read back in the order Write put it: the short opCode, then the
                // int length.
                ByteStream head = new ByteStream(ReadFully(6));
                short opCode = head.readShort();
                return new UASegment(opCode, ReadFully(head.readInt()));
            }
            catch (IOException)
            {
                // EndOfStreamException derives from IOException, so a peer closing mid-frame gives
                // null just like a socket error or read timeout.
                return null;
            }
        }

        private byte[] ReadFully(int len)
        {
            byte[] bytes = new byte[len];
            for (int off = 0; off < len; )
            {
                // A stream read may return fewer bytes than asked, so it loops; 0 means the peer
                // closed.
                int n = stream.Read(bytes, off, len - off);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                off += n;
            }
            return bytes;
        }
    }
}
