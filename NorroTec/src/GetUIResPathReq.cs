/*
 * Request with no payload under code GetUIResPathReq: write and read add or consume nothing and
 * only store the given segment in currSeg.
 */
using NorroTec;

public class GetUIResPathReq : ProtoReq
{
	public GetUIResPathReq(UASegment seg) : base(seg) { }
	public override short getCCode()
	{
		return ccode;
	}

    
	public GetUIResPathReq(){
		currSeg = new UASegment(ccode);
	}
	
	public override void write(UASegment seg){
		currSeg = seg;
	}

	public override void read(UASegment seg){
		currSeg = seg;
	}

	public static short ccode = CCode.GetUIResPathReq;
}
