/*
 * Generic sync request with a slot for each value kind, from byte to string array, plus valueType
 * and eventId. Every field goes out on each write in one fixed order, whichever slot is meant, and
 * read takes them back in that same order. The two methods, and SyncResp, which has the identical
 * layout, must change together.
 */
using NorroTec;

public class SyncReq : ProtoReq
{
	public int valueType = 0;
	public int eventId = 0;
	public byte byteValue = 0;
	/// <summary>
	/// The array defaults hold one element rather than being empty or null.
	/// </summary>
	public byte[] byteArrayValue = new byte[1]{0};
	public short shortValue = 0;
	public int intValue = 0;
	public int[] intArrayValue = new int[1]{0};
	public float floatValue = 0;
	public float[] floatArrayValue = new float[1]{0};
	public long longValue = 0;
	public bool boolValue = false;
	public string stringValue = "";
	public string[] stringArrayValue = new string[1]{""};
	public SyncReq(UASegment seg) : base(seg) { }
	public override short getCCode()
	{
		return ccode;
	}

    
	public SyncReq(){
		currSeg = new UASegment(ccode);
	}
	
	public override void write(UASegment seg){
		seg.writeInt(valueType);
		seg.writeInt(eventId);
		seg.writeByte(byteValue);
		// A null byte array is written as an int zero, while the other null arrays below are
		// written as a short zero.
		if (byteArrayValue == null) {
			seg.writeInt(0);
		} else {
			seg.writeBytes2(byteArrayValue);
		}
		seg.writeShort(shortValue);
		seg.writeInt(intValue);
		if (intArrayValue == null) {
			seg.writeShort(0);
		} else {
			seg.writeInts2(intArrayValue);
		}
		seg.writeFloat(floatValue);
		if (floatArrayValue == null) {
			seg.writeShort(0);
		} else {
			seg.writeFloats(floatArrayValue);
		}
		seg.writeLong(longValue);
		seg.writeBoolean(boolValue);
		seg.writeString(stringValue);
		if (stringArrayValue == null) {
			seg.writeShort(0);
		} else {
			seg.writeStrings(stringArrayValue);
		}
		currSeg = seg;
	}

	public override void read(UASegment seg){
		valueType = seg.readInt();
		eventId = seg.readInt();
		byteValue = seg.readByte();
		byteArrayValue = seg.readBytes2();
		shortValue = seg.readShort();
		intValue = seg.readInt();
		intArrayValue = seg.readInts2();
		floatValue = seg.readFloat();
		floatArrayValue = seg.readFloats2();
		longValue = seg.readLong();
		boolValue = seg.readBoolean();
		stringValue = seg.readString();
		stringArrayValue = seg.readStrings2();
		currSeg = seg;
	}

	public static short ccode = CCode.SyncReq;
}
