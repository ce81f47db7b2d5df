/*
 * Sync response with the same fields and wire order as SyncReq, under code SyncResp. write sends
 * every field each time, and read must take them back in exactly that order; any new field has to
 * be added at the same position in both methods and in SyncReq.
 */
using NorroTec;

public class SyncResp : ProtoResp
{
	public int valueType = 0;
	public int eventId = 0;
	public byte byteValue = 0;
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
	public SyncResp(UASegment seg) : base(seg) { }

	public short getCCode(){
		return ccode;
	}

    
	/// <summary>
	/// The parameterless constructor starts a fresh segment under this class's code, while the
	/// other constructor hands an existing one to the base.
	/// </summary>
	public SyncResp(){
		currSeg = new UASegment(ccode);
	}
	
	public override void write(UASegment seg){
		seg.writeInt(valueType);
		seg.writeInt(eventId);
		seg.writeByte(byteValue);
		// Null arrays are still written as a placeholder: an int zero for bytes, and a short zero
		// for ints, floats and strings.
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

	public static short ccode = CCode.SyncResp;
}
