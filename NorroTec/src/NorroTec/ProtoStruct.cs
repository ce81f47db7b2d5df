/*
 * Base for nested values written to and read from a UASegment.
 */
namespace NorroTec
{
    public class ProtoStruct
    {
        public virtual void write(UASegment seg)
        {

        }
        public virtual void read(UASegment seg)
        {

        }
    }
}
