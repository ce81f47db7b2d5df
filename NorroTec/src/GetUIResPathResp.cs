/*
 * Response with four strings and a string array under code GetUIResPathResp; read takes the fields
 * back in the same order that write puts them, so the two methods must change together.
 */
using NorroTec;

public class GetUIResPathResp : ProtoResp
{
	public string uiEditorResPath = "";
	public string uieditorplat = "";
	public string[] componentDataList = new string[1]{""};
	public string persistentDataPath = "";
    public string uIEditorUitexPath = "";
    public GetUIResPathResp(UASegment seg) : base(seg) { }

	public short getCCode(){
		return ccode;
	}

    
	public GetUIResPathResp(){
		currSeg = new UASegment(ccode);
	}
	
	public override void write(UASegment seg){
		seg.writeString(uiEditorResPath);
		seg.writeString(uieditorplat);
		// A null list is written as a short zero instead of going through writeStrings.
		if (componentDataList == null) {
			seg.writeShort(0);
		} else {
			seg.writeStrings(componentDataList);
		}
		seg.writeString(persistentDataPath);
		seg.writeString(uIEditorUitexPath);
		currSeg = seg;
	}

	public override void read(UASegment seg){
		uiEditorResPath = seg.readString();
		uieditorplat = seg.readString();
		// The order must match write: two strings, the list, then two strings.
		componentDataList = seg.readStrings2();
		persistentDataPath = seg.readString();
		uIEditorUitexPath = seg.readString();
		currSeg = seg;
	}

	public static short ccode = CCode.GetUIResPathResp;
}
