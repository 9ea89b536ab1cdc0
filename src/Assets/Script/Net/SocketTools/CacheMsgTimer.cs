/*
 * Caches a message payload under an id and tracks its next timeout deadline and how many timeouts
 * it has had. The first deadline comes from the id itself, and each TimeoutNow counts one timeout
 * and moves the deadline one step later.
 */
namespace Assets.Script.Net.SocketTools
{
    public class CacheMsgTimer
    {
        public const long _idOffset = 100000000;
        public const long _timeoutOnce = 10; //10秒
        public const int _maxTimeout = 3;   //最大超时次数 3次

        private long _id;
        private int _timeoutCount;
        private long _nextTimeout;
        private byte[] _cacheMsg = new byte[0];

        public CacheMsgTimer(long id, byte[] msg)
        {
            _cacheMsg = msg;
            _id = id;
            _timeoutCount = 0;

            // Integer division drops the low digits: id 2500000005 gives 25, plus 10 is 35.
            _nextTimeout = _id / _idOffset + _timeoutOnce;
        }

        public long GetNextTimeout()
        {
            return _nextTimeout;
        }

        /// <summary>
        /// Example: a deadline of 35 becomes 45 and the count rises by one.
        /// </summary>
        public void TimeoutNow()
        {
            AddTimeoutCount();
            _nextTimeout += _timeoutOnce;
        }

        public void AddTimeoutCount()
        {
            _timeoutCount++;
        }

        public int GetTimeoutCount()
        {
            return _timeoutCount;
        }

        public long GetID()
        {
            return _id;
        }

        public byte[] GetMsg()
        {
            return _cacheMsg;
        }
    }
}
