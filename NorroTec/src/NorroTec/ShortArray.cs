/*
 * Holds a public short array, sized by the count constructor or assigned later, and exposes its
 * length and indexed access.
 */
namespace NorroTec {
    public class ShortArray {
        public short[] data;

        public ShortArray() {}

        public ShortArray(int count) {
            data = new short[count];
        }

        public int length {
            get { return data.Length; }
        }

        public short this[int index] {
            get { return data[index]; }
            set { data[index] = value; }
        }
    }
}
