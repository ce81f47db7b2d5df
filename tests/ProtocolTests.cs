/*
 * Tests the wire protocol from the byte level up. ByteStream encodes numbers big-endian and
 * strings with a two-byte length prefix in modified UTF-8, and UASegment carries a message body
 * with an opcode. The tests round-trip each message through its segment bytes, check in-place
 * encryption, and pass frames over a loopback TCP link. That link joins the static PacketHandler
 * client to a PacketHandler wrapped around the accepted socket.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using NorroTec;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The assembly attribute above turns off parallel test runs, since the static PacketHandler
/// connection, config and event manager are shared by all test classes.
/// </summary>
public class ProtocolTests
{
    /// <summary>
    /// Writes the message into its own segment, then copies the bytes into a fresh segment with
    /// opcode 0. Reading back therefore depends only on the body bytes.
    /// </summary>
    static UASegment Sent(ProtoResp resp) { resp.write(resp.currSeg); return new UASegment(0, resp.currSeg.getDataIntoBytes()); }
    static UASegment Sent(ProtoReq req) { req.write(req.currSeg); return new UASegment(0, req.currSeg.getDataIntoBytes()); }

    [Fact]
    public void EveryMessageRoundTripsThroughASegment()
    {
        // 3000 copies of a three-byte UTF-8 character make 9000 bytes, well under the 65535-byte
        // limit that the 30000-character string below goes past.
        string longText = new string('字', 3000);
        var resp = new SyncResp { valueType = 3, eventId = 2018, byteValue = 7, byteArrayValue = null, shortValue = -5, intValue = 42,
            intArrayValue = new[] { 1, -2 }, floatValue = 1.5f, floatArrayValue = new[] { 0.25f, 1f }, longValue = 1L << 40,
            boolValue = true, stringValue = longText, stringArrayValue = new[] { "a", "中文" } };
        var req = new SyncReq(Sent(resp));
        // A null byteArrayValue is read back as an empty array, so its Length is 0.
        Assert.Equal(new object[] { 3, 2018, (byte)7, 0, (short)-5, 42, 1.5f, 1L << 40, true, longText },
            new object[] { req.valueType, req.eventId, req.byteValue, req.byteArrayValue.Length, req.shortValue, req.intValue, req.floatValue, req.longValue, req.boolValue, req.stringValue });
        Assert.Equal(new[] { 1, -2 }, req.intArrayValue);
        Assert.Equal(new[] { 0.25f, 1f }, req.floatArrayValue);
        Assert.Equal(new[] { "a", "中文" }, req.stringArrayValue);

        var back = new SyncResp(Sent(new SyncReq { eventId = 1008, byteArrayValue = new byte[] { 9, 8 }, stringArrayValue = null }));
        Assert.Equal(1008, back.eventId);
        Assert.Equal(new byte[] { 9, 8 }, back.byteArrayValue);
        // A null string array likewise comes back empty.
        Assert.Empty(back.stringArrayValue);

        var paths = new GetUIResPathResp(Sent(new GetUIResPathResp { uiEditorResPath = "res", uieditorplat = "1", componentDataList = new[] { "1!a|0!p!!", "2!b|1!q!c!" }, persistentDataPath = "pd", uIEditorUitexPath = "res/uitex/" }));
        Assert.Equal(new[] { "res", "1", "pd", "res/uitex/" }, new[] { paths.uiEditorResPath, paths.uieditorplat, paths.persistentDataPath, paths.uIEditorUitexPath });
        Assert.Equal(new[] { "1!a|0!p!!", "2!b|1!q!c!" }, paths.componentDataList);

        Assert.True(new ServerCloseReq(Sent(new ServerCloseReq { isClose = true })).isClose);
        Assert.Equal("a/b.json", new FormNoticeUnityLoadReq(Sent(new FormNoticeUnityLoadReq { jsonfilePath = "a/b.json" })).jsonfilePath);
        Assert.Equal("c.json", new UnityNoticeFormRefreshReq(Sent(new UnityNoticeFormRefreshReq { jsonfilePath = "c.json" })).jsonfilePath);
        // A request with no fields writes no body bytes.
        Assert.Empty(Sent(new GetUIResPathReq()).getDataIntoBytes());
        Assert.Equal(CCode.GetUIResPathReq, new GetUIResPathReq().getCCode());
    }

    [Fact]
    public void SegmentEncryptsAndReplacesItsData()
    {
        var seg = new UASegment(CCode.SyncResp);
        seg.writeInt(0x01020304);
        seg.writeString("abc");
        byte[] plain = seg.getDataIntoBytes();
        byte[] key = { 0x5A, 0x33 };
        // The test expects a single dencrypt to restore the bytes after two encrypt calls, and
        // only the first four bytes to change.
        seg.encrypt(key, 4);
        seg.encrypt(key, 4);
        byte[] secret = seg.getDataIntoBytes();
        Assert.NotEqual(plain.Take(4), secret.Take(4));
        Assert.Equal(plain.Skip(4), secret.Skip(4));
        seg.dencrypt(key, 4);
        Assert.Equal(plain, seg.getDataIntoBytes());

        var other = new UASegment(CCode.SyncResp);
        other.writeInt(77);
        other.writeString("旧数据旧数据");
        // setDataFromBytes replaces the old body in full, and reading starts again from the new
        // data.
        other.setDataFromBytes(plain);
        Assert.Equal(0x01020304, other.readInt());
        Assert.Equal("abc", other.readString());
        Assert.Equal(plain, other.getDataIntoBytes());
    }

    [Fact]
    public void PacketHandlerCarriesFramesAndEndsWithNull()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Port 0 lets the OS pick a free port; the static handler connects as client, and the
        // accepted socket is wrapped as the other end.
        PacketHandler.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        var client = listener.AcceptTcpClient();
        var other = new PacketHandler(client);

        var resp = new SyncResp { eventId = 2071, stringValue = new string('x', 5000) };
        resp.write(resp.currSeg);
        PacketHandler.Send(resp.currSeg);
        UASegment got = other.Read();
        Assert.Equal(CCode.SyncResp, got.getOpCode());
        Assert.Equal(resp.stringValue, new SyncReq(got).stringValue);

        var close = new ServerCloseReq { isClose = true };
        close.write(close.currSeg);
        other.Write(close.currSeg);
        // Frames flow both ways: the static Send reaches other.Read, and other.Write reaches the
        // static Receive.
        got = PacketHandler.Receive();
        Assert.Equal(CCode.ServerCloseReq, got.getOpCode());
        Assert.True(new ServerCloseReq(got).isClose);

        client.Close();
        // Once the server side closes, Receive returns null.
        Assert.Null(PacketHandler.Receive());
        listener.Stop();
    }

    [Fact]
    public void ByteStreamWritesBigEndianNumbersAndReadsThemBack()
    {
        var bs = new ByteStream();
        bs.writeShort(-2);
        bs.writeInt(0x11223344);
        bs.writeLong(-3L);
        bs.writeFloat(2.5f);
        bs.writebool(true);
        bs.writeChar('中');
        // -2 as a short is FF FE, and then 0x11223344 follows most significant byte first.
        Assert.Equal(new byte[] { 0xFF, 0xFE, 0x11, 0x22, 0x33, 0x44 }, bs.toArray().Take(6));
        // Bytes 14 to 17 hold the float after 2 + 4 + 8 bytes. 2.5 is 1.25 × 2^1, which gives IEEE
        // bits 0x40200000.
        Assert.Equal(new byte[] { 0x40, 0x20, 0, 0 }, bs.toArray().Skip(14).Take(4));
        Assert.Equal(-2, bs.readShort());
        Assert.Equal(0x11223344, bs.readInt());
        Assert.Equal(-3L, bs.readLong());
        Assert.Equal(2.5f, bs.readFloat());
        Assert.True(bs.readbool());
        Assert.Equal('中', bs.readChar());
        Assert.False(bs.isReadable());
        // Reading past the written bytes throws.
        Assert.Throws<Exception>(() => bs.readByte());

        var u = new ByteStream(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
        // The same FF bytes read as 65535 unsigned short, then 4294967295 as unsigned int in a
        // long.
        Assert.Equal(65535, u.readUnsignedShort());
        Assert.Equal(4294967295L, u.readUnsignedInt());
    }

    [Fact]
    public void ByteStreamStringsKeysAndArrays()
    {
        var bs = new ByteStream();
        bs.writeString("aé");
        // Strings get a big-endian byte count, then UTF-8, so "aé" is 0,3 followed by 61 and C3
        // A9.
        Assert.Equal(new byte[] { 0, 3, 0x61, 0xC3, 0xA9 }, bs.toArray());
        bs.writeString("\0中");
        // NUL is written as the two bytes C0 80, as in modified UTF-8, so "\0中" takes 2 + 3 = 5
        // bytes.
        Assert.Equal(new byte[] { 0, 5, 0xC0, 0x80, 0xE4, 0xB8, 0xAD }, bs.toArray().Skip(5));
        bs.writeKey("key");
        bs.writeStrings(new[] { "x", null });
        bs.writeInts(new[] { 1, 2 });
        bs.writeShorts(null);
        bs.writeLongs(new[] { 5L });
        Assert.Equal("aé", bs.readString());
        Assert.Equal("\0中", bs.readString());
        Assert.Equal("key", bs.readKey());
        Assert.Equal(new[] { "x", null }, bs.readStrings());
        Assert.Equal(new[] { 1, 2 }, bs.readInts());
        Assert.Empty(bs.readShorts());
        Assert.Equal(new[] { 5L }, bs.readLongs());
        Assert.Throws<Exception>(() => new ByteStream().writeKey(new string('k', 256)));
        // A 256-character key is rejected, and 30000 three-byte characters (90000 bytes) go past
        // the two-byte length field.
        Assert.Throws<Exception>(() => new ByteStream().writeString(new string('中', 30000)));
        // readInts on just FF FF throws instead of reading that many values.
        Assert.Throws<Exception>(() => new ByteStream(new byte[] { 0xFF, 0xFF }).readInts());
    }

    [Fact]
    public void ByteStreamPatchesInPlaceAndGrows()
    {
        var bs = new ByteStream();
        for (int i = 0; i < 10; i++) bs.writeByte(i);
        Assert.Equal(10, bs.getBuf().Length);
        bs.writeInt(0);
        // After ten single bytes the buffer is exactly 10 long; the int grows it to 28, which is
        // twice the 14 bytes then needed.
        Assert.Equal(28, bs.getBuf().Length);
        bs.writeLong(0);
        // The offset overloads overwrite bytes already written without moving the writer: byte 0
        // becomes 0xAB, bytes 1 and 2 become 01 02, and byte 3 keeps its value 3.
        bs.write(0, 0xAB);
        bs.writeShort(1, 0x0102);
        bs.writeInt(10, 7);
        bs.writeLong(14, 9);
        Assert.Equal(new byte[] { 0xAB, 1, 2, 3 }, bs.toArray().Take(4));
        bs.setReaderIndex(10);
        Assert.Equal(7, bs.readInt());
        Assert.Equal(9L, bs.readLong());
        // Size stays 22 (10 + 4 + 8) after patching.
        Assert.Equal(22, bs.size());
        // A four-byte write at offset 20 would run past size 22, and a reader index of 23 is
        // beyond the data, so both throw.
        Assert.Throws<Exception>(() => bs.writeInt(20, 1));
        Assert.Throws<Exception>(() => bs.setReaderIndex(23));
    }
}
