/*
 * Event that also carries a typed message body, set in the constructor.
 */
using Assets.scripts.core.eventw;

namespace wing.eventw
{
    public class MsgS2CEventW<T> : EventW
    {
        public MsgS2CEventW(string en, T msgBody)
            : base(en)
        {
            MsgBody = msgBody;
        }
        public T MsgBody { get; set; }
    }
}
