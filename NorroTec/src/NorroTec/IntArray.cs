/*
 * Holds a public int array, sized by the count constructor or assigned later, and exposes its
 * length and indexed access.
 */
namespace NorroTec {
    public class IntArray {
        public int[] data;

        public IntArray() {}

        public IntArray(int count) {
            data = new int[count];
        }

        public int length {
            get { return data.Length; }
        }

        public int this[int index] {
            get { return data[index]; }
            set { data[index] = value; }
        }
    }
}
