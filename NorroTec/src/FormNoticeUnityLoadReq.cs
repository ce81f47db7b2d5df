/*
 * Request carrying one string, jsonfilePath, under code FormNoticeUnityLoadReq; write and read
 * handle that single string and then keep the segment in currSeg.
 */
using NorroTec;

public class FormNoticeUnityLoadReq : ProtoReq
{
	public string jsonfilePath = "";
	public FormNoticeUnityLoadReq(UASegment seg) : base(seg) { }
	public override short getCCode()
	{
		return ccode;
	}

    
	public FormNoticeUnityLoadReq(){
		currSeg = new UASegment(ccode);
	}
	
	public override void write(UASegment seg){
		seg.writeString(jsonfilePath);
		currSeg = seg;
	}

	public override void read(UASegment seg){
		jsonfilePath = seg.readString();
		currSeg = seg;
	}

	public static short ccode = CCode.FormNoticeUnityLoadReq;
}
