/*
 * BitOp exposes C#'s int shift, and, or and not operators as static methods, and ByteArray wraps
 * an sbyte array with a length and an indexer that read and write it directly.
 */
namespace NorroTec
{
    public class BitOp
    {

        public static  int lshift(int value, int shift)
        {
            // C# uses only the low five bits of shift for an int, so lshift(1, 33) returns 2.
            return (value << shift);
        }

        public static  int rshift(int value, int shift)
        {
            return (value >> shift);
        }

        public static  int band(int value, int shift)
        {
            return (value & shift);
        }

        public static  int bor(int value, int shift)
        {
            return (value | shift);
        }

        public static int bnot(int value)
        {
            return ~value;
        }
    }

    public class ByteArray
    {
        public sbyte[] data;

        /// <summary>
        /// Leaves data null, so length and the indexer throw until data is assigned.
        /// </summary>
        public ByteArray() { }
        public ByteArray(int count)
        {
            this.data = new sbyte[count];
        }

        public int length { get { return data.Length; } }

        public sbyte this[int index]
        {
            get
            {
                return this.data[index];
            }
            set
            {
                this.data[index] = value;
            }
        }
    }
}
