/*
 * Holds a public float array, sized by the count constructor or assigned later, and exposes its
 * length and indexed access.
 */
namespace NorroTec {
    public class FloatArray {
        public float[] data;

        public FloatArray() {}

        public FloatArray(int count) {
            data = new float[count];
        }

        public int length {
            get { return data.Length; }
        }

        public float this[int index] {
            get { return data[index]; }
            set { data[index] = value; }
        }
    }
}
