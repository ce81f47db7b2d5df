/*
 * Base for response messages. The segment constructor resets the segment and then calls the
 * overridable read, as ProtoReq does.
 */
namespace NorroTec
{
    public class ProtoResp
    {
        public UASegment currSeg = null;

        public ProtoResp()
        {
        }

        public ProtoResp(UASegment seg)
        {
            currSeg = seg;
            currSeg.reset();
            read(currSeg);
        }

        //只提供反序列化
        public virtual void read(UASegment seg)
        {

        }

        public virtual void write(UASegment seg)
        {

        }
    }
}
