/*
 * Serializes and parses big-endian binary data in one growable byte array, with a write position
 * and a separate read position. Writers append at writerIndex and grow the array when needed,
 * while the indexed overloads overwrite bytes already written. Readers consume from readerIndex
 * and first check that enough written bytes remain, throwing otherwise. Arrays and strings sit
 * behind a length prefix: 16 bits for the array helpers and strings, one byte for keys, and four
 * bytes for raw byte blocks. Each read method therefore expects the matching write method's
 * layout, in the same order.
 */
using System;

namespace NorroTec {
    public class ByteStream {
        /// <summary>
        /// Initial array size for the parameterless constructor; the array grows from here on
        /// demand.
        /// </summary>
        protected static int DEFAULT_CAPACITY = 10;
        protected byte[] buf;
        /// <summary>
        /// Next byte to read; reads stay between readerIndex and writerIndex, and setReaderIndex
        /// keeps it within 0..writerIndex.
        /// </summary>
        protected int readerIndex;

        /// <summary>
        /// Number of bytes written so far, which is also where the next appended byte goes; buf may
        /// be longer, with spare capacity past this point.
        /// </summary>
        protected int writerIndex;

        public ByteStream() {
            buf = new byte[ByteStream.DEFAULT_CAPACITY];
        }

        public ByteStream(int capacity) {
            buf = new byte[capacity];
        }

        /// <summary>
        /// Wraps the given array without copying it and marks all of it as written, so reading can
        /// start at offset 0 straight away.
        /// </summary>
        public ByteStream(byte[] b) {
            buf = b;
            writerIndex = buf.Length;
        }

        /// <summary>
        /// Works like the wrapping constructor but also rewinds reading, so one stream can be
        /// reused for a new array.
        /// </summary>
        public void setBytes(byte[] bytes) {
            buf = bytes;
            writerIndex = bytes.Length;
            readerIndex = 0;
        }

        /// <summary>
        /// Marks the whole backing array readable again, including any spare capacity left by
        /// growth, and rewinds reading.
        /// </summary>
        public void reset() {
            writerIndex = buf.Length;
            readerIndex = 0;
        }

        public void resetReaderIndex() {
            readerIndex = 0;
        }

        /// <summary>
        /// Lets the stream be refilled from the start while keeping its array; the old bytes stay
        /// until they are overwritten.
        /// </summary>
        public void resetWriterIndex() {
            writerIndex = 0;
        }

        /// <summary>
        /// This setter does no range check, so the index-based writes and the reads depend on the
        /// value staying within buf.
        /// </summary>
        public void setWriterIndex(int writeIndex) {
            writerIndex = writeIndex;
        }

        public int getReaderIndex() {
            return readerIndex;
        }

        public int getWriterIndex() {
            return writerIndex;
        }

        public void setReaderIndex(int readerIndex) {
            if (readerIndex < 0 || readerIndex > writerIndex) {
                throw new Exception("readerIndex=" + readerIndex);
            }
            this.readerIndex = readerIndex;
        }

        /// <summary>
        /// Throws unless at least count bytes lie between readerIndex and writerIndex; the
        /// fixed-size reads call this before touching buf.
        /// </summary>
        public void checkReadable(int count) {
            if (writerIndex - readerIndex < count) {
                throw new Exception("checkReadable error: writerIndex=" + writerIndex + "  readerIndex=" + readerIndex + "  count="
                                    + count);
            }
        }

        /// <summary>
        /// Makes room for count more bytes after writerIndex. A short array is replaced by one
        /// twice the needed size: length 10, writerIndex 9 and count 4 need 13, so the new array
        /// has 26 bytes, and the old contents are copied in. If doubling overflows to a negative
        /// number, the size is clamped to int.MaxValue.
        /// </summary>
        protected void expand(int count) {
            if (count < 0) {
                throw new Exception("count=" + count);
            }
            var len = writerIndex + count;
            if (buf.Length < len) {
                len <<= 1;
                if (len < 0) {
                    len = int.MaxValue;
                }

                var b = new byte[len];
                Array.Copy(buf, 0, b, 0, buf.Length);
                buf = b;
            }
        }

        /// <summary>
        /// Appends only the low 8 bits of b, so 0x1FF is stored as 0xFF.
        /// </summary>
        public void write(int b) {
            expand(1);
            buf[writerIndex++] = (byte) b;
        }

        /// <summary>
        /// Overwrites a byte already written, in place; index must be below writerIndex, and
        /// neither the index nor the array size changes.
        /// </summary>
        public void write(int index, int b) {
            if (index < 0) {
                throw new Exception("index=" + index);
            }
            if (index + 1 > writerIndex) {
                throw new Exception("index=" + index);
            }

            buf[index] = (byte) b;
        }


        public void write(byte[] b, int off, int len) {
            expand(len);
            Array.Copy(b, off, buf, writerIndex, len);
            writerIndex += len;
        }

        /// <summary>
        /// Buffer.BlockCopy copies raw bytes, so each sbyte keeps its bit pattern in the byte
        /// array; for example, -1 becomes 0xFF.
        /// </summary>
        public void write2(sbyte[] b, int off, int len) {
            expand(len);
            Buffer.BlockCopy(b, off, buf, writerIndex, len);
            writerIndex += len;
        }

        public void write(byte[] b) {
            write(b, 0, b.Length);
        }

        public void writebool(bool v) {
            write(v ? 1 : 0);
        }

        public void writeByte(int v) {
            write(v);
        }

        /// <summary>
        /// Writes the low 16 bits with the high byte first, the same layout as writeShort.
        /// </summary>
        public void writeChar(int v) {
            expand(2);
            buf[writerIndex++] = (byte) ((v >> 8) & 0xFF);
            buf[writerIndex++] = (byte) ((v) & 0xFF);
        }

        /// <summary>
        /// For example, 0x1234 is written as 0x12 and then 0x34.
        /// </summary>
        public void writeShort(int v) {
            expand(2);
            buf[writerIndex++] = (byte) ((v >> 8) & 0xFF);
            buf[writerIndex++] = (byte) ((v) & 0xFF);
        }

        /// <summary>
        /// Overwrites two already written bytes at index in big-endian order; both must lie below
        /// writerIndex.
        /// </summary>
        public void writeShort(int index, int v) {
            if (index < 0) {
                throw new Exception("index=" + index);
            }
            if (index + 2 > writerIndex) {
                throw new Exception("index=" + index);
            }

            buf[index] = (byte) ((v >> 8) & 0xFF);
            buf[index + 1] = (byte) ((v) & 0xFF);
        }

        /// <summary>
        /// Writes a 16-bit element count and then the elements. A null array is written as count 0,
        /// so it reads back as an empty array. readShorts takes the count as signed, so only
        /// 0..32767 elements round-trip.
        /// </summary>
        public void writeShorts(short[] v) {
            if (v == null) {
                writeShort(0);
            } else {
                writeShort(v.Length);
                for (int n = 0; n < v.Length; n++) {
                    writeShort(v[n]);
                }
            }
        }

        /// <summary>
        /// Big-endian, so 0x01020304 is written as 01 02 03 04.
        /// </summary>
        public void writeInt(int v) {
            expand(4);
            buf[writerIndex++] = (byte) ((v >> 24) & 0xFF);
            buf[writerIndex++] = (byte) ((v >> 16) & 0xFF);
            buf[writerIndex++] = (byte) ((v >> 8) & 0xFF);
            buf[writerIndex++] = (byte) ((v) & 0xFF);
        }

        public void writeInt(int index, int v) {
            if (index < 0) {
                throw new Exception("index=" + index);
            }
            if (index + 4 > writerIndex) {
                throw new Exception("index=" + index);
            }

            buf[index++] = (byte) ((v >> 24) & 0xFF);
            buf[index++] = (byte) ((v >> 16) & 0xFF);
            buf[index++] = (byte) ((v >> 8) & 0xFF);
            buf[index] = (byte) ((v) & 0xFF);
        }

        /// <summary>
        /// Same layout as writeShorts: a 16-bit count, then four bytes per element.
        /// </summary>
        public void writeInts(int[] v) {
            if (v == null) {
                writeShort(0);
            } else {
                writeShort(v.Length);
                for (int n = 0; n < v.Length; n++) {
                    writeInt(v[n]);
                }
            }
        }

        /// <summary>
        /// A 16-bit count, then eight bytes per element as writeLong writes them.
        /// </summary>
        public void writeLongs(long[] v) {
            if (v == null) {
                writeShort(0);
            } else {
                writeShort(v.Length);
                for (int n = 0; n < v.Length; n++) {
                    writeLong(v[n]);
                }
            }
        }

        /// <summary>
        /// Writes the 64-bit value high byte first, shifting down by 8 bits for each byte.
        /// </summary>
        public void writeLong(long v) {
            expand(8);
            buf[writerIndex++] = (byte) ((v >> 56) & 0xFFL);
            buf[writerIndex++] = (byte) ((v >> 48) & 0xFFL);
            buf[writerIndex++] = (byte) ((v >> 40) & 0xFFL);
            buf[writerIndex++] = (byte) ((v >> 32) & 0xFFL);
            buf[writerIndex++] = (byte) ((v >> 24) & 0xFFL);
            buf[writerIndex++] = (byte) ((v >> 16) & 0xFFL);
            buf[writerIndex++] = (byte) ((v >> 8) & 0xFFL);
            buf[writerIndex++] = (byte) ((v) & 0xFFL);
        }

        public void writeLong(int index, long v) {
            if (index < 0) {
                throw new Exception("index=" + index);
            }
            if (index + 8 > writerIndex) {
                throw new Exception("index=" + index);
            }

            buf[index++] = (byte) ((v >> 56) & 0xFFL);
            buf[index++] = (byte) ((v >> 48) & 0xFFL);
            buf[index++] = (byte) ((v >> 40) & 0xFFL);
            buf[index++] = (byte) ((v >> 32) & 0xFFL);
            buf[index++] = (byte) ((v >> 24) & 0xFFL);
            buf[index++] = (byte) ((v >> 16) & 0xFFL);
            buf[index++] = (byte) ((v >> 8) & 0xFFL);
            buf[index] = (byte) ((v) & 0xFFL);
        }

        /// <summary>
        /// BitConverter returns the float's bytes in the machine's byte order. Reversing them puts
        /// the high byte first on a little-endian machine, matching the other numbers, and
        /// readFloat undoes the reversal.
        /// </summary>
        public void writeFloat(float v) {
            var by = BitConverter.GetBytes(v);
            var bytes2 = reverseArray(by);
            write(bytes2);
        }

        /// <summary>
        /// Writes a one-byte length and then the low byte of each char. Keys are therefore limited
        /// to 255 chars, and chars above 0xFF lose their high byte.
        /// </summary>
        public void writeKey(string str) {
            var strlen = str.Length;
            if (strlen > 255) {
                throw new Exception("len=" + strlen);
            }
            var b = new byte[strlen + 1];
            b[0] = (byte) (strlen & 0xFF);
            for (var i = 0; i < strlen; i++) {
                b[i + 1] = (byte) (str[i] & 0xFF);
            }

            write(b, 0, b.Length);
        }

        /// <summary>
        /// Encodes the string as a two-byte length followed by modified UTF-8, the layout
        /// readString parses. The first pass sizes the output: chars 0x01–0x7F take one byte,
        /// 0x0000 and 0x80–0x7FF take two, and the rest take three, so "aé" needs 1 + 2 = 3 bytes.
        /// Each UTF-16 unit is encoded on its own, so a surrogate pair becomes two three-byte
        /// sequences.
        /// </summary>
        public void writeString(string str) {
            var strlen = str.Length;
            var utflen = 0;
            int c;
            var count = 0;
            int i;

            for (i = 0; i < strlen; i++) {
                c = str[i];
                if ((c >= 0x0001) && (c <= 0x007F)) {
                    utflen++;
                } else if (c > 0x07FF) {
                    utflen += 3;
                } else {
                    utflen += 2;
                }
            }

            // The byte count must fit the 16-bit length prefix.
            if (utflen > 65535)
                throw new Exception("utflen=" + utflen);

            var bytearr = new byte[utflen + 2];

            bytearr[count++] = (byte) ((utflen >> 8) & 0xFF);
            bytearr[count++] = (byte) ((utflen >> 0) & 0xFF);

            // Copies leading ASCII chars directly and leaves i at the first char that needs the
            // general loop.
            for (i = 0; i < strlen; i++) {
                c = str[i];
                if (!((c >= 0x0001) && (c <= 0x007F))) {
                    break;
                }
                bytearr[count++] = (byte) c;
            }

            for (; i < strlen; i++) {
                c = str[i];
                if ((c >= 0x0001) && (c <= 0x007F)) {
                    bytearr[count++] = (byte) c;
                } else if (c > 0x07FF) {
                    bytearr[count++] = (byte) (0xE0 | ((c >> 12) & 0x0F));
                    bytearr[count++] = (byte) (0x80 | ((c >> 6) & 0x3F));
                    bytearr[count++] = (byte) (0x80 | ((c >> 0) & 0x3F));
                } else {
                    // The two-byte form turns 'é' (0xE9) into 0xC3 0xA9, and char 0 into 0xC0
                    // 0x80, so no 0x00 byte is written for it.
                    bytearr[count++] = (byte) (0xC0 | ((c >> 6) & 0x1F));
                    bytearr[count++] = (byte) (0x80 | ((c >> 0) & 0x3F));
                }
            }
            write(bytearr, 0, utflen + 2);
        }

        /// <summary>
        /// Fills all of b from readerIndex and throws if fewer bytes are available.
        /// </summary>
        public void read(byte[] b) {
            checkReadable(b.Length);
            Array.Copy(buf, readerIndex, b, 0, b.Length);
            readerIndex += b.Length;
        }

        public void read2(sbyte[] b) {
            checkReadable(b.Length);
            Buffer.BlockCopy(buf, readerIndex, b, 0, b.Length);
            readerIndex += b.Length;
        }

        public void read(byte[] b, int off, int len) {
            checkReadable(len);
            Array.Copy(buf, readerIndex, b, off, len);
            readerIndex += len;
        }

        /// <summary>
        /// Moves the read position forward by n bytes without copying them, after the same bounds
        /// check a read makes.
        /// </summary>
        public void skilBytes(int n) {
            checkReadable(n);
            readerIndex += n;
        }

        public bool readbool() {
            checkReadable(1);
            return buf[readerIndex++] != 0;
        }

        public bool isReadable() {
            return writerIndex > readerIndex;
        }

        public byte readByte() {
            checkReadable(1);
            return buf[readerIndex++];
        }

        /// <summary>
        /// C# evaluates operands left to right, so the first byte read becomes the high byte.
        /// </summary>
        public char readChar() {
            checkReadable(2);
            return (char) ((((buf[readerIndex++] & 0xFF) << 8) + (buf[readerIndex++] & 0xFF)));
        }

        public int readUnsignedByte() {
            checkReadable(1);
            return buf[readerIndex++]&0xFF;
        }


        /// <summary>
        /// The 16-bit result is cast to short, so 0xFFFF reads as -1; readUnsignedShort keeps it as
        /// 65535.
        /// </summary>
        public short readShort() {
            checkReadable(2);
            return (short) (((buf[readerIndex++] & 0xFF) << 8) + (buf[readerIndex++] & 0xFF));
        }

		/// <summary>
		/// Reads the layout writeShorts produces; a negative count is rejected with an exception.
		/// </summary>
		public short[] readShorts() {
            
			var len = readShort();
			if(len < 0)
				throw new Exception("len="+len);
			var shs = new short[len];
			for (var n = 0; n < len; n++) {
				shs[n] = readShort();
			}
			
			return shs;
		}
		
        public int readUnsignedShort() {
            checkReadable(2);
            return ((buf[readerIndex++] & 0xFF) << 8) + (buf[readerIndex++] & 0xFF);
        }

        public int readInt() {
            checkReadable(4);
            return ((buf[readerIndex++] & 0xFF) << 24) + ((buf[readerIndex++] & 0xFF) << 16)
                   + ((buf[readerIndex++] & 0xFF) << 8) + (buf[readerIndex++] & 0xFF);
        }

		public int[] readInts(){
			
			var len = readShort();
			if(len < 0)
				throw new Exception("len="+len);
			var shs = new int[len];
			for(var n = 0;n < len;n++){
				shs[n] = readInt();
			}
			
			return shs;
		}
		
        /// <summary>
        /// Masks the sign-extended int down to its 32 bits, so 0xFFFFFFFF reads as 4294967295
        /// instead of -1.
        /// </summary>
        public long readUnsignedInt() {
            return readInt() & 0xFFFFFFFFL;
        }

		public long[] readLongs(){
			var len = readShort();
			if(len < 0)
				throw new Exception("len="+len);
			var shs = new long[len];
			for(var n = 0;n < len;n++){
				shs[n] = readLong();
			}
			
			return shs;
		}
		
		/// <summary>
		/// Empty strings become null. writeStrings writes null elements as empty strings, so both
		/// "" and null read back as null.
		/// </summary>
		public string[] readStrings(){
			var len = readShort();
			if(len < 0)
				throw new Exception("len="+len);
			var shs = new string[len];
			for(var n = 0;n < len;n++){
				var str = readString();
				
				shs[n] = str.Length == 0?null:str;
			}
			
			return shs;
		}
		
		public void writeStrings(string[] v){
			if(v == null){
				writeShort(0);
			}else{
				writeShort(v.Length);
				for(var n = 0;n<v.Length;n++){
					if(v[n] == null){
						writeString("");
					}else{
						writeString(v[n]);
					}
				}
			}
		}
		
        /// <summary>
        /// Combines eight bytes, high byte first; the upper four are widened to long before
        /// shifting so their bits survive past 32.
        /// </summary>
        public long readLong() {
            checkReadable(8);
            return ((long) buf[readerIndex++] << 56) +
                   ((long) (buf[readerIndex++] & 255) << 48) +
                   ((long) (buf[readerIndex++] & 255) << 40) +
                   ((long) (buf[readerIndex++] & 255) << 32) +
                   ((long) (buf[readerIndex++] & 255) << 24) +
                   ((buf[readerIndex++] & 255) << 16) +
                   ((buf[readerIndex++] & 255) << 8) +
                   (((buf[readerIndex++] & 255) << 0));
        }

        /// <summary>
        /// Fills the temporary array from its end, so high-byte-first data lands in the order
        /// BitConverter reads on a little-endian machine, mirroring writeFloat.
        /// </summary>
        public float readFloat() {
            var tempbuf = new byte[4];
            for (var i = tempbuf.Length - 1; i >= 0; i--) {
                tempbuf[i] = readByte();
            }
            return BitConverter.ToSingle(tempbuf, 0);
        }

        public string readKey() {
            var strlen = readUnsignedByte();
            var bytearr = new byte[strlen];
            if(strlen > 0)
				read(bytearr);
            // writeKey keeps each char's low byte, which Latin-1 maps back to the same char.
            return System.Text.Encoding.GetEncoding(28591).GetString(bytearr);
        }

        /// <summary>
        /// Decodes the layout writeString produces: a 16-bit byte count, then one-, two- or
        /// three-byte sequences. A leading run of ASCII bytes is copied first. The general loop
        /// then checks each continuation byte for the 10xxxxxx pattern. It throws on a truncated or
        /// malformed sequence and on a lead byte of 0x80–0xBF or 0xF0 and above.
        /// </summary>
        public string readString() {
            var utflen = readUnsignedShort();
            var bytearr = new byte[utflen];
            var chararr = new char[utflen];
            int c, char2, char3;
            var count = 0;
            var chararr_count = 0;
            read(bytearr);

            while (count < utflen) {
                c = bytearr[count] & 0xFF;
                if (c > 127) {
                    break;
                }
                count++;
                chararr[chararr_count++] = (char) c;
            }

            while (count < utflen) {
                c = bytearr[count] & 0xFF;
                switch (c >> 4) {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        /* 0xxxxxxx */
                        count++;
                        chararr[chararr_count++] = (char) c;
                        break;
                    case 12:
                    case 13:
                        /* 110x xxxx 10xx xxxx */
                        count += 2;
                        if (count > utflen)
                            throw new Exception();
                        char2 = bytearr[count - 1];
                        if ((char2 & 0xC0) != 0x80)
                            throw new Exception();
                        chararr[chararr_count++] = (char) (((c & 0x1F) << 6) |
                                                           ((char2 & 0x3F) << 0));
                        break;
                    case 14:
                        /* 1110 xxxx 10xx xxxx 10xx xxxx */
                        count += 3;
                        if (count > utflen)
                            throw new Exception();
                        char2 = bytearr[count - 2];
                        char3 = bytearr[count - 1];
                        if (((char2 & 0xC0) != 0x80) || ((char3 & 0xC0) != 0x80))
                            throw new Exception();
                        var csss= (char) (((c & 0x0F) << 12) |
                                               ((char2 & 0x3F) << 6) |
                                               ((char3 & 0x3F) << 0));
                        // A decoded value in the range D800–DFFF is dropped rather than stored.
                        if(csss>=0xD800&&csss<=0xDFFF){
                            break;
                        }
                        chararr[chararr_count++] = csss;
                        break;
                    default:
                        throw new Exception();
                }
            }
            // The number of chars produced may be less than utflen
            return new string(chararr, 0, chararr_count);
        }

        /// <summary>
        /// Returns the written length, which can be less than getBuf().Length.
        /// </summary>
        public int size() {
            return writerIndex;
        }

        /// <summary>
        /// Copies only the written bytes; getBuf instead returns the backing array itself, spare
        /// capacity included.
        /// </summary>
        public byte[] toArray() {
            var data = new byte[writerIndex];
            Array.Copy(buf, 0, data, 0, writerIndex);
            return data;
        }

        public byte[] getBuf() {
            return buf;
        }

        /// <summary>
        /// Writes a four-byte length and then the raw bytes, the layout that readBytes and
        /// readBytes2 parse.
        /// </summary>
        public void writeBytes(sbyte[] value) {
            writeInt(value.Length);
            if (value.Length != 0) {
                write2(value, 0, value.Length);
            }
        }

        /// <summary>
        /// The length is checked against the unread bytes before allocating, so a corrupt length
        /// throws instead of creating a large array.
        /// </summary>
        public byte[] readBytes() {
            var len = readInt();
            if (len < 0) {
                throw new Exception("len=" + len);
            }
            checkReadable(len);
            var dst = new byte[len];
            if (len > 0) {
                read(dst);
            }
            return dst;
        }


        public sbyte[] readBytes2() {
            var len = readInt();
            if (len < 0) {
                throw new Exception("len=" + len);
            }
            checkReadable(len);
            var dst = new sbyte[len];
            if (len > 0) {
                read2(dst);
            }
            return dst;
        }


        /// <summary>
        /// Returns a new array in reverse order and leaves temp unchanged.
        /// </summary>
        public byte[] reverseArray(byte[] temp) {
            var a = temp.Length;
            var b = new byte[a];
            for (var i = 0; i < a; i++) {
                b[i] = temp[a - i - 1];
            }
            return b;
        }
    }
}
