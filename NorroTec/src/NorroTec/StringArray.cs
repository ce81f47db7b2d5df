/*
 * Holds a public string array, sized by the count constructor or assigned later, and exposes its
 * length and indexed access.
 */
namespace NorroTec {
    public class StringArray {
        public string[] data;

        public StringArray() {}

        public StringArray(int count) {
            data = new string[count];
        }

        public int length {
            get { return data.Length; }
        }

        public string this[int index] {
            get { return data[index]; }
            set { data[index] = value; }
        }
    }
}
