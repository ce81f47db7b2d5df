/*
 * Wraps a message as an opcode plus a ByteStream payload and offers typed read and write calls,
 * most of which forward to that stream. Fields must be read in the same order they were written,
 * because every call shares the stream's single reader cursor. Beyond ByteStream, it adds its own
 * string format (UTF-8 behind a short length, zip-compressed past 4096 bytes), wrapper-typed
 * arrays with a 16-bit count, and in-place XOR of the payload's leading bytes with a repeating
 * key. getDataIntoBytes and setDataFromBytes move the whole payload to and from a raw array.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using System.Text;

namespace NorroTec {
    /// <summary>
    /// One message: an opcode plus a ByteStream payload. Each instance takes the next value of a
    /// process-wide counter as its id.
    /// </summary>
    public class UASegment {
        public long id;
        public ByteStream data;
        public short opCode;
        public int seiral = 0;

        public bool handled = false;

        /// <summary>
        /// Set to true by encrypt and checked there so that the payload is XORed only once.
        /// </summary>
        public bool isEncrypted = false;

        /// <summary>
        /// Shared by every constructor, each of which reads it and then increments it. The first
        /// segment created in a process therefore gets id 0.
        /// </summary>
        public static long cur_sid = 0L;

        public UASegment(short opCode) {
            this.opCode = opCode;
            data = new ByteStream();

            // cur_sid is static and not synchronized, so ids are unique only with single-threaded
            // construction.
            id = cur_sid++;
        }

        public UASegment(short opCode, bool isEncrypt = false) {
            this.opCode = opCode;
            data = new ByteStream();

            id = cur_sid++;
        }

        /// <summary>
        /// The array is wrapped, not copied, and all its bytes are readable from index 0, so an
        /// incoming message can be parsed straight away.
        /// </summary>
        public UASegment(short opCode, byte[] bytes) {
            this.opCode = opCode;
            data = new ByteStream(bytes);

            id = cur_sid++;
        }

        public short type() {
            return opCode;
        }

        public void setHandled() {
            handled = true;
        }

        public bool isHandled() {
            return handled;
        }

        /// <summary>
        /// For a segment built from a byte array, this simply rewinds over the received bytes.
        /// After writes have grown the buffer, it also exposes the unused tail.
        /// </summary>
        public void reset() {
            data.reset();
        }

        public void writeByte(byte value) {
            data.writeByte(value);
        }

        public byte readByte() {
            return data.readByte();
        }

        /// <summary>
        /// Returns a signed-byte wrapper built from the 4-byte-length byte block.
        /// </summary>
        public ByteArray readBytes() {
            // ByteArray.data holds signed bytes, so this uses readBytes2, which copies bit for
            // bit. A stored 0xFF reads as -1.
            var bt = new ByteArray();
            bt.data = data.readBytes2();
            return bt;
        }

        /// <summary>
        /// Reads the same 4-byte-length block as readBytes, returned as unsigned bytes and without
        /// the 40,000,000 cap that getBytes applies.
        /// </summary>
        public byte[] readBytes2() {
            return data.readBytes();
        }

        public void writeBytes(ByteArray byteArray) {
            data.writeBytes(byteArray.data);
        }

        /// <summary>
        /// Writes the length and then that many bytes starting at off, which is the layout that
        /// getBytes and readBytes2 read back.
        /// </summary>
        public void writeBytes(byte[] value, int off, int length) {
            data.writeInt(length);
            data.write(value, off, length);
        }

        public void writeBytes2(byte[] value) {
            data.writeInt(value.Length);
            data.write(value, 0, value.Length);
        }

        /// <summary>
        /// Writes a 16-bit count followed by 4-byte big-endian ints, matching readInts. A null
        /// wrapper or array throws here, whereas ByteStream.writeInts writes a count of 0.
        /// </summary>
        public void writeInts(IntArray intArray) {
            data.writeShort(intArray.data.Length);
            for (int i = 0; i < intArray.data.Length; i++) {
                data.writeInt(intArray.data[i]);
            }
        }

        public void writeInts2(int[] intArray) {
            data.writeShort(intArray.Length);
            for (int i = 0; i < intArray.Length; i++) {
                data.writeInt(intArray[i]);
            }
        }

        /// <summary>
        /// Same layout as ByteStream.writeShorts, except that a null array is not accepted.
        /// </summary>
        public void writeShorts(short[] value) {
            data.writeShort(value.Length);
            for (var i = 0; i < value.Length; i++) {
                data.writeShort(value[i]);
            }
        }

        /// <summary>
        /// Reads a 4-byte length and then that many bytes, which is the layout writeBytes2
        /// produces.
        /// </summary>
        public byte[] getBytes() {
            var len = data.readInt();
            // Caps the length at 40,000,000 bytes before allocating.
            if (len < 0 || len > 40000000) {
                throw new Exception("len=" + len);
            }

            var bytes = new byte[len];
            data.read(bytes);
            return bytes;
        }

        public void writeShort(short value) {
            data.writeShort(value);
        }

        public short readShort() {
            return data.readShort();
        }

        public void writeInt(int value) {
            data.writeInt(value);
        }

        public int readInt() {
            return data.readInt();
        }

        public IntArray readInts() {
            // A count prefix of 0x8000 or above reads as negative and is rejected before
            // allocation.
            var len = data.readShort();
            if (len < 0)
                throw new Exception("len="+len);
            var ints = new int[len];
            for (var n = 0; n < len; n++) {
                ints[n] = data.readInt();
            }

            var arry = new IntArray();
            arry.data = ints;
            return arry;
        }

        public int[] readInts2() {
            var len = data.readShort();
            if (len < 0)
                throw new Exception("len="+len);
            var ints = new int[len];
            for (var n = 0; n < len; n++) {
                ints[n] = data.readInt();
            }
            return ints;
        }

        public ShortArray readShorts() {
            var len = data.readShort();
            if (len < 0)
                throw new Exception("len="+len);
            var shorts = new short[len];
            for (var n = 0; n < len; n++) {
                shorts[n] = data.readShort();
            }

            var arry = new ShortArray();
            arry.data = shorts;
            return arry;
        }

        public long readLong() {
            return data.readLong();
        }

        /// <summary>
        /// The long is widened to double, so values larger than 2^53 in magnitude can lose
        /// precision.
        /// </summary>
        public double readLongVal() {
            return data.readLong();
        }

        public int readUnsignedByte() {
            return data.readUnsignedByte();
        }

        public int readUnsignedShort() {
            return data.readUnsignedShort();
        }

        /// <summary>
        /// Length prefix: -1 means a 4-byte length and zip data of UTF-8, as writeString writes a
        /// long string. Otherwise the top bit selects the text encoding. Clear means UTF-8 of length
        /// bits; set means UTF-16BE of the low 15 bits. Errors are logged and yield "".
        /// </summary>
        public string readString() {
            try {
                // Masking maps the signed short onto 0..65535, so the -1 that writeString writes
                // arrives here as 65535.
                var utflen = data.readShort() & 65535;

                if (utflen == 65535) {
                    var zipbuf = new byte[data.readInt()];
                    data.read(zipbuf);
                    return Encoding.UTF8.GetString(Decompress(zipbuf));
                } else if ((utflen & 32768) == 0) {
                    var buf = new byte[utflen];
                    data.read(buf);
                    return Encoding.UTF8.GetString(buf);
                } else {
                    // Example: a prefix of 0x8006 leaves 6 bytes, which decode as 3 UTF-16BE
                    // chars.
                    utflen &= 32767;
                    var buf = new byte[utflen];
                    data.read(buf);
                    return Encoding.BigEndianUnicode.GetString(buf);
                }
            } catch (Exception ex) {    
                // The cursor is not rewound, so any bytes consumed before the failure, such as the
                // length prefix, stay consumed.
                Console.WriteLine("readString error:"+ex);
            }

            return "";
        }

        /**
	 * 压缩数据
	 * 
	 * @param data
	 * @return
	 * @throws Exception
	 */
        public static byte[] Compress(byte[] data) {
            // Builds an in-memory zip archive at compression level 1, holding a single entry named
            // "zip". Decompress reads that entry back.
            MemoryStream outputstream = null;
            ZipOutputStream zipoutputstream = null;
            try {
                outputstream = new MemoryStream();
                zipoutputstream = new ZipOutputStream(outputstream);
                zipoutputstream.SetLevel(1);
                ZipEntry entry = new ZipEntry("zip");
                zipoutputstream.PutNextEntry(entry);
                zipoutputstream.Write(data, 0, data.Length);
                // Finish writes the closing archive records before ToArray copies the bytes.
                // ToArray is still allowed after the MemoryStream is closed.
                zipoutputstream.Finish();
                zipoutputstream.Close();
                return outputstream.ToArray();
            } catch (Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// 解压Compress的数据
        /// </summary>
        public static byte[] Decompress(byte[] zipdata) {
            using (var zipinputstream = new ZipInputStream(new MemoryStream(zipdata)))
            using (var outputstream = new MemoryStream()) {
                // Positions the stream at the first entry's data, and any later entries are
                // ignored.
                zipinputstream.GetNextEntry();
                zipinputstream.CopyTo(outputstream);
                return outputstream.ToArray();
            }
        }

        /// <summary>
        /// Up to 4096 UTF-8 bytes use a short length. Longer strings write -1, then a 4-byte length
        /// and zip data, which readString reads back.
        /// </summary>
        public void writeString(string s) {
            var strArray = System.Text.Encoding.UTF8.GetBytes(s);
            // The limit applies to encoded bytes, not chars: 4096 bytes stays uncompressed and
            // 4097 takes the zip branch. Non-ASCII text reaches the limit sooner; for example,
            // 1366 three-byte chars make 4098 bytes.
            if (strArray.Length > 4096) {
                // -1 is written as FF FF, which readString treats as the zip marker.
                data.writeShort(-1);
                var compressStrArray = Compress(strArray);
                data.writeInt(compressStrArray.Length);
                data.write(compressStrArray, 0, compressStrArray.Length);
            } else {
                // The cast cannot overflow because the length is at most 4096. This keeps the top
                // bit clear, so readString picks UTF-8.
                data.writeShort((short) strArray.Length);
                data.write(strArray, 0, strArray.Length);
            }
        }

        public ByteStream getData() {
            return data;
        }

        public void writeFloat(float v) {
            data.writeFloat(v);
        }

        public float readFloat() {
            return data.readFloat();
        }


        public void writeBoolean(bool value) {
            data.writebool(value);
        }


        public bool readBoolean() {
            return data.readbool();
        }

        public void writeByte(int value) {
            data.writeByte(value);
        }

        public void writeShort(int value) {
            data.writeShort(value);
        }

        public void writeLong(long value) {
            data.writeLong(value);
        }

        public short getOpCode() {
            return opCode;
        }

        /// <summary>
        /// Returns every written byte. As a side effect, the reader cursor ends at writerIndex.
        /// </summary>
        public byte[] getDataIntoBytes() {
            // Uses writerIndex rather than capacity, so unused space is excluded.
            var dlen = data.getWriterIndex();
            if (dlen < 0 || dlen > 40000000) {
                throw new Exception("dlen=" + dlen);
            }

            var bytes = new byte[dlen];
            data.resetReaderIndex();
            data.read(bytes, 0, dlen);
            return bytes;
        }


        /// <summary>
        /// Replaces the data with data2, ready to read from the start.
        /// </summary>
        public void setDataFromBytes(byte[] data2) {
            // The array is kept, not copied, so later changes to data2 show up in the payload.
            data.setBytes(data2);
        }

        /// <summary>
        /// The count is not checked for a negative value, so a negative count throws from the array
        /// allocation.
        /// </summary>
        public StringArray readStrings() {
            var len = data.readShort();
            // Each element is decoded with this class's string format, so this pairs with
            // writeStrings here and not with ByteStream.writeStrings. Empty strings stay empty
            // rather than becoming null.
            var strs = new string[len];
            for (var n = 0; n < len; n++) {
                strs[n] = readString();
            }
            var result = new StringArray();
            result.data = strs;
            return result;
        }

        public string[] readStrings2() {
            var len = data.readShort();
            var strs = new string[len];
            for (var n = 0; n < len; n++) {
                strs[n] = readString();
            }
            return strs;
        }

        /// <summary>
        /// A null element throws from UTF8.GetBytes instead of being written as empty.
        /// </summary>
        public void writeStrings(string[] strs) {
            var num = strs.Length;
            data.writeShort(num);
            for (var n = 0; n < num; n++) {
                writeString(strs[n]);
            }
        }

        /// <summary>
        /// Writes a 16-bit count followed by 4 big-endian bytes per float. readFloats and
        /// readFloats2 read it back.
        /// </summary>
        public void writeFloats(float[] value) {
            var sz = value.Length;
            data.writeShort(sz);
            for (var n = 0; n < sz; n++) {
                data.writeFloat(value[n]);
            }
        }

        public FloatArray readFloats() {
            // As in readStrings, a negative count is not checked, so it throws from the array
            // allocation.
            var sz = data.readShort();
            var values = new float[sz];
            for (var n = 0; n < sz; n++) {
                values[n] = data.readFloat();
            }

            var result = new FloatArray();
            result.data = values;
            return result;
        }

        public float[] readFloats2() {
            var sz = data.readShort();
            var values = new float[sz];
            for (var n = 0; n < sz; n++) {
                values[n] = data.readFloat();
            }
            return values;
        }

        public void writeLongs(long[] value) {
            // Delegates to ByteStream, so unlike writeShorts in this class, a null array writes a
            // count of 0.
            data.writeLongs(value);
        }

        public long[] readLongs() {
            return data.readLongs();
        }

        /// <summary>
        /// XOR is its own inverse, so this undoes encrypt with the same key and length. Only the
        /// first encryptLen bytes are affected, and the key repeats cyclically. Unlike encrypt, it
        /// does not consult or clear isEncrypted. The reader cursor returns to 0.
        /// </summary>
        public void dencrypt(byte[] key, int encryptLen) {
            var dlen = data.getWriterIndex();
            var buf = data.getBuf();
            // Stops at the smaller of the written length and encryptLen, so an encryptLen of 0
            // changes nothing.
            for (int n = 0, dlen2 = dlen, klen = key.Length; n < dlen2 && n < encryptLen; n++) {
                buf[n] ^= key[n%klen];
            }
            // reset rewinds the reader but also sets writerIndex to the full capacity. Restoring
            // dlen keeps the unused tail from becoming readable.
            data.reset();
            data.setWriterIndex(dlen);
        }

        public void encrypt(byte[] key, int encryptLen) {
            // Guard so a second call cannot XOR the payload back to plain text.
            if (isEncrypted)
                return;
            // Example: with a 3-byte key and encryptLen 5 on a 10-byte payload, bytes 0 to 4 are
            // XORed with key[0], key[1], key[2], key[0], key[1], and bytes 5 to 9 are left
            // untouched. Neither cursor moves.
            var dlen = data.getWriterIndex();
            if (dlen < 0 || dlen > 40000000) {
                throw new Exception("dlen=" + dlen);
            }

            var klen = key.Length;
            // Works on the live backing array, so the change is made in place starting at index 0,
            // regardless of the reader cursor.
            var buf = data.getBuf();
            for (var n = 0; n < dlen && n < encryptLen; n++) {
                buf[n] ^= key[n%klen];
            }
            isEncrypted = true;
        }
    }
}
