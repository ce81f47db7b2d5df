/*
 * Demonstrates NorroTec: a SyncResp written to bytes and read back as a SyncReq, an anchor preset
 * and the reverse lookup from anchor values, StringBuffer.format, and HrefInfoData's display text
 * and parameters.
 */
using System;
using NorroTec;

// NorroTec的示例：消息收发、锚点、格式化、超链接数据
class Program
{
    static void Main()
    {
        SyncResp resp = new SyncResp();
        resp.eventId = UIEditorEventCode.xPosChanged;
        resp.stringValue = "12.5";
        resp.write(resp.currSeg);
        byte[] bytes = resp.currSeg.getDataIntoBytes();
        // The bytes SyncResp wrote are read as a SyncReq, the same pairing the editor tests rely
        // on for every reply.
        SyncReq req = new SyncReq(new UASegment(SyncReq.ccode, bytes));
        Console.WriteLine("SyncReq: eventId=" + req.eventId + " stringValue=" + req.stringValue + " (" + bytes.Length + " bytes)");

        AnchorItem anchor = AnchorUtil.GetAnchor(RectAnchor.右上);
        Console.WriteLine("右上: min=(" + anchor.min[0] + "," + anchor.min[1] + ") pivot=(" + anchor.pivot[0] + "," + anchor.pivot[1] + ")");
        // The returned int is cast to RectAnchor so the preset's name is printed.
        Console.WriteLine("anchor type of (0,0,1,1) pivot (0.5,0.5): " + (RectAnchor)AnchorUtil.GetAnchorType(0, 0, 1, 1, 0.5f, 0.5f));

        Console.WriteLine(StringBuffer.format("价格 {0%.2f} 元", 3.14159));

        HrefInfoData href = new HrefInfoData();
        href.Name = "装备";
        href.dic["id"] = 1001;
        href.dic["count"] = 2;
        Console.WriteLine(href.ShowName + " " + href.Parameters);
    }
}
