/*
 * Base for request messages. Subclasses override write to serialize into a UASegment and read to
 * deserialize from one.
 */
namespace NorroTec
{
    public class ProtoReq
    {
		public UASegment currSeg = null;

		public ProtoReq() 
		{
		}

		public ProtoReq(UASegment seg)
		{
			currSeg = seg; //引用
			// Resets the segment before reading. The overridable read runs before any subclass
			// constructor body.
			currSeg.reset();
			read(currSeg);
		}

        public virtual short getCCode()
        {
            return currSeg.type();
        }

		//发送时候提供的序列化(在构造头部之后)
		public virtual void write(UASegment seg)
		{

		}

        //从缓冲分离的反序列化
        public virtual void read(UASegment seg)
        {

        }
	}

}
