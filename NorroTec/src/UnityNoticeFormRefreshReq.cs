/*
 * Request under code UnityNoticeFormRefreshReq with one jsonfilePath string, laid out like
 * FormNoticeUnityLoadReq; write and read each handle that string and then keep the segment in
 * currSeg.
 */
using NorroTec;

public class UnityNoticeFormRefreshReq : ProtoReq
{
	public string jsonfilePath = "";
	public UnityNoticeFormRefreshReq(UASegment seg) : base(seg) { }
	public override short getCCode()
	{
		return ccode;
	}

    
	public UnityNoticeFormRefreshReq(){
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

	public static short ccode = CCode.UnityNoticeFormRefreshReq;
}
