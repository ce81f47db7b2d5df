/*
 * Request under code ServerCloseReq carrying one boolean, isClose, which defaults to false; write
 * and read handle only that flag and keep the segment.
 */
using NorroTec;

public class ServerCloseReq : ProtoReq
{
	public bool isClose = false;
	public ServerCloseReq(UASegment seg) : base(seg) { }
	public override short getCCode()
	{
		return ccode;
	}

    
	public ServerCloseReq(){
		currSeg = new UASegment(ccode);
	}
	
	public override void write(UASegment seg){
		seg.writeBoolean(isClose);
		currSeg = seg;
	}

	public override void read(UASegment seg){
		isClose = seg.readBoolean();
		currSeg = seg;
	}

	public static short ccode = CCode.ServerCloseReq;
}
