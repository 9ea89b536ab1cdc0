using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using System.Runtime.InteropServices;
using message;
using roommessage;
using itemmessage;
using System.Reflection;
using wing.core.ixvator.helper;
using wing.eventw;
using wing.net.msg;
using Assets.Script.Net.SocketTools;
using Assets.Scripts.DB;
using Assets.scripts.core.eventw;

namespace Assets.Script.SystemQ.Socket.regMsg
{
    public class SocketMgr : EventDispatch
    {
        /// <summary>
        /// Each receive fills at most this many bytes of _buffer. A larger server message arrives
        /// over several callbacks and is joined again in _remainBuffer.
        /// </summary>
        private const int BufferSize = 1024 * 20;

        public static string ConnectState;
        public static int SelectConnectType;

        /// <summary>
        /// A factory tries to decode one message ID from the stream. It returns true when it
        /// handled the ID, and that stops the search in SearchMsgType.
        /// </summary>
        protected delegate bool MsgRegToFarctory(uint msgID, MemoryStream ms);
        private readonly List<MsgRegToFarctory> _msgArray;
        private enum EnLogMessageType
        {
            LogSendMessage = 1,
            LogRecvMessage = 2,
        }

        public ulong playerID;
        public string name = string.Empty;
        public int iconid;
        public int level;
        public long exp;
        public string newPlayerGuide;
        public long Ping_client_time=0;
        public long Ping_server_time=0;
        public int LoginType = 0;
        public bool ConnectSuccess = false;
        System.Collections.ArrayList msgArr = new System.Collections.ArrayList();
        System.Collections.ArrayList afterMsgArr = new System.Collections.ArrayList();

        public static string CONECTSTATE_CLOSE = "close";
        public static string CONECTSTATE_SUCCESS = "success";

        private static SocketMgr _instance;

        public string IpAddress = Environment.GetEnvironmentVariable("GAME_SOCKET_HOST")?.Split(':')[0] ?? "192.168.0.72";
        public int IpPort = Convert.ToInt32(Environment.GetEnvironmentVariable("GAME_SOCKET_HOST")?.Split(':')[1] ?? "10001");

        private readonly EventDispatch _serverMsgEventDic;
        private readonly byte[] _buffer;
        private System.Net.Sockets.Socket _clientSocket;
        private byte[] _remainBuffer;
        /// <summary>
        /// The lock shared by the receive callback and Updata. _remainBuffer itself is replaced
        /// inside the lock, so it cannot serve as the lock object.
        /// </summary>
        private readonly object _remainLock = new object();


        #region 重发数据
        /// <summary>
        /// Resend timers keyed by the ID from CreateCacheMsgTimerID. TimeoutSendMsg resends an
        /// entry and drops it once it has timed out three times.
        /// </summary>
        public Dictionary<long, CacheMsgTimer> _cmtList = new Dictionary<long, CacheMsgTimer>();
        /// <summary>
        /// Rolling counter that forms the low eight decimal digits of a timer ID. It wraps back to
        /// 1 at 100000000.
        /// </summary>
        public long _sendAdd = 1;
       
        private SocketMgr()
        {
            _msgArray = new List<MsgRegToFarctory>();
           
            // Factories must be registered before any data is parsed, because SearchMsgType walks
            // _msgArray in order.
            AddModel();
            _serverMsgEventDic = new EventDispatch();
            _buffer = new byte[BufferSize];
          
            // Starts empty so the first received chunk can be appended to it.
            _remainBuffer = new byte[0];
        }

        private void AddModel()
        {
            _msgArray.Add(RegMsgCore);
            
           
        }

        /// <summary>
        /// Factories are tried in registration order and the first one that returns true wins. An
        /// ID that no factory knows is dropped without any log.
        /// </summary>
        private void SearchMsgType(uint msgID, MemoryStream ms)
        {
            foreach (MsgRegToFarctory e in _msgArray)
            {
                if (e(msgID, ms))
                {
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds one reflected dump of a message and writes it to the Unity log. A msgType outside
        /// the two enum values logs an error and prints nothing.
        /// </summary>
        private void LogMessage(object msg, EnLogMessageType msgType)
        {
            string str = string.Empty;
            if (msgType == EnLogMessageType.LogSendMessage)
            {
                str += "SendMessage:";
            }
            else if (msgType == EnLogMessageType.LogRecvMessage)
            {
                str += "ReceiveMessage:";
            }
            else
            {
                Debug.Log("LogMessage failed, invalid msgType.");
                return;
            }

            DateTime currentTime = DateTime.Now;
            string stt = currentTime.ToString("HHmmssfff");
            str = str + "---------------time:" + stt + "-------";
            PrintMsg(msg, ref str);
            
            Debug.Log(str);
            
        }

        /// <summary>
        /// Appends "name:value" for one property. The method recurses into lists and nested
        /// messages, so the output depth follows the message nesting. When isList is true, i is the
        /// list's Item indexer and num is the element index.
        /// </summary>
        private void PrintProperty(object msgBody, PropertyInfo i, ref string strArray, bool isList,
            int num)
        {
            object valueOfProperty;
            //获取并转换数据类型
            if(isList)
            {
                valueOfProperty = i.GetValue(msgBody, new object[]{num}); //取链表中的值
            }
            else
            {
                valueOfProperty = i.GetValue(msgBody, null); //取非链表的值
            }
            // Unset (null) properties are left out of the dump entirely rather than printed as
            // empty.
            if (valueOfProperty == null)
            {
                return;
            }
            Type vType = valueOfProperty.GetType();

            //判断类型是不是基本类型
            if (i.PropertyType == typeof (bool)
                || i.PropertyType == typeof (double)
                || i.PropertyType == typeof (float)
                || i.PropertyType == typeof (int)
                || i.PropertyType == typeof (uint)
                || i.PropertyType == typeof (long)
                || i.PropertyType == typeof (ulong)
                )
            {
                strArray += i.Name + ":" + valueOfProperty + " " ;
                
            }
                //判断是不是字符串
            else if (i.PropertyType == typeof (string))
            {
                string stringValue = (string) (valueOfProperty);
                strArray += i.Name + ":\"" + stringValue.ToString() + "\" " ;
                
            }
                //判断是不是byte[]类型
            else if (i.PropertyType == typeof (byte[]))
            {
                byte[] byteArrayValue = (byte[]) valueOfProperty;
                strArray += i.Name + "{" ;
                foreach (byte item in byteArrayValue)
                {
                    strArray += item.ToString() + ", " ;
                }
                strArray += "} ";
            }
                //判断是不是链表
            else if (i.PropertyType.IsGenericType)
            {
                strArray += i.Name + "{" ;
                Type type = valueOfProperty.GetType();
                // With a count of zero, the braces are still written with nothing between them.
                int count = Convert.ToInt32(type.GetProperty("Count").GetValue(valueOfProperty, null));
                for (int index = 0; index < count; index++ )
                {
                    PropertyInfo pi = type.GetProperty("Item");
                    //调用函数递归对链表的每一项进行属性遍历
                    PrintProperty(valueOfProperty, pi, ref strArray, true, index);
                }
                strArray += "} ";

            }
                //自定义类型 包含枚举型
            else  if (vType.IsEnum == true)
            {
                strArray += i.Name + "{" ;
                // The last entry of GetFields is not included in this loop.
                for (int j = 0; j < (vType.GetFields()).Length - 1; j++)
                {
                    object enumValue = vType.GetFields()[j].GetValue(valueOfProperty);
                    strArray += valueOfProperty.ToString() + ":" + enumValue + " " ;
                }
                strArray += "} ";
                
            }
            else 
            {
                strArray += i.Name + "{" ;
                Type t = valueOfProperty.GetType();
                //得到此类型的属性列表
                PropertyInfo[] infos = t.GetProperties();
                foreach (PropertyInfo item in infos)
                {
                    //递归调用，输出单项的信息
                    PrintProperty(valueOfProperty, item, ref strArray, false, 0);
                }
                strArray += "} " ;
            }
        }

        /// <summary>
        /// Writes the top-level type name, then every public property of the message through
        /// PrintProperty.
        /// </summary>
        private void PrintMsg(object msgBody, ref string strArray)
        {
            Type t = msgBody.GetType();
            strArray += t.Name + "{" ;
            PropertyInfo[] infos = t.GetProperties(); //获得该类型的属性列表       
            foreach (PropertyInfo i in infos)
            {
                //递归的进行成员属性输出
                PrintProperty(msgBody, i, ref strArray, false, 0);
            }
            strArray += "} " ;
        }

        /// <summary>
        /// Lazily created singleton. There is no locking, so the first call is expected to come
        /// from a single thread.
        /// </summary>
        public static SocketMgr GetInstance()
        {
            if (_instance != null)
            {
                return _instance;
            }
            return (_instance = new SocketMgr());
        }

        public void AddMsgHandle(int msgID, ListenerW handle)
        {
            // The event name is the decimal ID as text. It must match the msgID.ToString() that
            // RegMsgCore passes to DispatchEvent, or the handler never fires.
            _serverMsgEventDic.addEventListener(msgID.ToString(), handle);
        }

        public void RemoveMsgHandle(int msgID, ListenerW handle)
        {
            _serverMsgEventDic.removeEventListener(msgID.ToString(), handle);
        }

        /// <summary>
        /// Any previous socket is dropped first. The calling thread then blocks for up to 500 ms
        /// waiting for the connect, and returns false on a timeout.
        /// </summary>
        public bool Connect(string ip, int port)
        {
            Closed();

            Debug.Log("clear socket and connect.");
            _clientSocket = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPAddress ipAddress = IPAddress.Parse(ip);
            IPEndPoint ipEndPoint = new IPEndPoint(ipAddress, port);
            Debug.Log("connect IP" + ipAddress + ">>>>>" + port);
            IAsyncResult result = _clientSocket.BeginConnect(ipEndPoint, ConnectCallback, _clientSocket);//异步连接
            // A successful wait only means the async connect finished within the time limit; a
            // refused connect finishes too, and leaves the socket unconnected. ConnectSuccess is
            // set separately, in ConnectCallback.
            bool success = result.AsyncWaitHandle.WaitOne(500, true);
            if (!success || !_clientSocket.Connected)
            {
                Closed();
                Debug.Log("链接超时了，检查IP跟端口或者服务器跪了");
                return false;
            }
            // The first receive is armed here. After that, each ReceiveCallback re-arms the next
            // one, so only one receive is ever pending at a time.
            _clientSocket.BeginReceive(_buffer, 0, BufferSize, SocketFlags.None, ReceiveCallback, _clientSocket);

            Debug.Log("链接成功");
            return true;
        }

        public void Disconnect()
        {
            Debug.Log("主动断开连接，用于测试");
            Closed();
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Closed()
        {
            // After Closed, _clientSocket is always null. SendMessage treats null as "reconnect
            // before sending".
            ConnectSuccess = false;
            // Shutdown is only attempted on a socket that still reports Connected. Any other
            // socket, such as one whose connect failed or timed out, is closed all the same.
            // The field is taken and cleared in one step: the receive that Shutdown ends calls
            // Closed again on a pool thread, and only one of the two may close the socket.
            System.Net.Sockets.Socket clientSocket = System.Threading.Interlocked.Exchange(ref _clientSocket, null);
            if (clientSocket != null && clientSocket.Connected == true)
            {
                Debug.Log("connect close.");
                clientSocket.Shutdown(SocketShutdown.Both);
                clientSocket.Close();
            }
            clientSocket?.Close();
        }

        public void DispatchEventStopGame()
        {
            Debug.Log("退出游戏DispatchEventStopGame");
            dispatchEvent(new EventW(EventW.STOP_GAME));
        }

        #region code 异步通讯的基本形式

        private void ConnectCallback(IAsyncResult ar)
        {
            // EndConnect throws for a refused, failed or closed connect, which leaves
            // ConnectSuccess false.
            try
            {
                ((System.Net.Sockets.Socket)ar.AsyncState).EndConnect(ar);
            }
            catch (Exception e)
            {
                Debug.Log("连接失败" + e.Message);
                return;
            }
            ConnectSuccess = true;
            //回调处理
            Debug.Log("连接成功");
        }

        private void ReconnectCallback(IAsyncResult ar)
        {
            Debug.Log("重新连接服务器成功");
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the Unity main thread. This method only appends bytes.
        /// Parsing and dispatch happen later in Updata.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                // The socket this receive was armed on, so this callback keeps using the same
                // socket even if Closed clears the field or Connect replaces it meanwhile.
                System.Net.Sockets.Socket clientSocket = (System.Net.Sockets.Socket)ar.AsyncState;
                SocketError err;
                int dataRcv = clientSocket.EndReceive(ar, out err);
                Console.WriteLine("数据收到字节数 " + dataRcv + ", error = " + err);
                Debug.Log("数据收到字节数 " + dataRcv + ", error = " + err);
                // A positive count is data. Zero means the server closed the connection, and the
                // socket is then closed here, unless a newer connection has replaced it.
                if (dataRcv > 0)
                {
                    //当收到消息时把状态设置成已连接
                    ConnectState = CONECTSTATE_SUCCESS;
                    // The bytes are copied out of _buffer before the next BeginReceive, because
                    // that receive writes into the same _buffer.
                    byte[] tmpReceiveBuffer = new byte[dataRcv];
                    Array.Copy(_buffer, 0, tmpReceiveBuffer, 0, dataRcv);
                    lock (_remainLock) //将成功收到的字段放到接受缓冲区的尾部1
                    {
                        _remainBuffer = ByteHelper.connectByte(_remainBuffer, tmpReceiveBuffer);
                    }

                    // Re-arming only happens after data has arrived. On close or on an exception,
                    // no further receive is issued until Connect runs again.
                    clientSocket.BeginReceive(_buffer, 0, BufferSize, SocketFlags.None, ReceiveCallback, clientSocket);

                }
                else if (dataRcv == 0)
                {
                    Debug.Log("服务器关闭连接. err = " + err);
                    if (clientSocket == _clientSocket)
                    {
                        Closed();
                    }
                }

            }
            catch (Exception e)
            {
                Debug.Log("数据解析出错" + e);
            }
        }

        //解包
        private void ParseMsg(byte[] ss)
        {
            //读取基本解包头
            int count = 0;
            // Six bytes are the minimum for the three leading length fields. Anything shorter is
            // logged and discarded.
            if (ss == null || ss.Length < 6)
            {
                Debug.Log("ParseMsg failed, packet too short.");
                return;
            }
            // baseLen and padLen are read only to move the offset forward. The framing is taken
            // from the head and body lengths.
            ushort baseLen = System.BitConverter.ToUInt16(ss, count);
            count += 2;
            ushort padLen = System.BitConverter.ToUInt16(ss, count);
            count += 2;
            ushort messageHeadLen = System.BitConverter.ToUInt16(ss, count);
            count += 2;

            //定位包消息头 
            if (ss.Length - count < messageHeadLen + 2)
            {
                Debug.Log("ParseMsg failed, invalid message head length.");
                return;
            }
            byte[] messageHeadByte = new byte[messageHeadLen];
            Array.Copy(ss, count, messageHeadByte, 0, messageHeadLen);
            MemoryStream messageHeadMs = new MemoryStream(messageHeadByte);
            CMessageHead messageHeadData = Serializer.Deserialize<CMessageHead>(messageHeadMs);
            count += messageHeadLen;
            Debug.Log("messageHead----------------->" + messageHeadData);

            //定位包消息
            ushort msgBodyLen = System.BitConverter.ToUInt16(ss, count);
            count += 2;
            // A truncated body is discarded. Trailing padding after the body is ignored.
            if (ss.Length - count < msgBodyLen)
            {
                Debug.Log("ParseMsg failed, invalid message body length.");
                return;
            }
            byte[] msgBodyByte = new byte[msgBodyLen];
            Array.Copy(ss, count, msgBodyByte, 0, msgBodyLen);
            byte[] tmpMsgData = new byte[msgBodyLen];
            Array.Copy(msgBodyByte, 0, tmpMsgData, 0, msgBodyLen);
            MemoryStream msgMs = new MemoryStream(tmpMsgData);
            // Routing uses the MessageID from the deserialized head, not anything in the body.
            SearchMsgType((uint)messageHeadData.MessageID, msgMs);

        }

        /// <summary>
        /// Deserializes the body as T, logs it, and raises it under the decimal ID string that
        /// AddMsgHandle listeners subscribe to.
        /// </summary>
        private void DispatchEvent<T>(MemoryStream ms, string msgID)
        {
            T evnetMsgBody = Serializer.Deserialize<T>(ms);
            LogMessage(evnetMsgBody, EnLogMessageType.LogRecvMessage);
            MsgS2CEventW<T> ev = new MsgS2CEventW<T>(msgID, evnetMsgBody);
            _serverMsgEventDic.dispatchEvent(ev);
        }

        private void sendCallback(IAsyncResult ar)
        {
            Debug.Log("异步发送成功结束");
        }
        #endregion

        //封包+头部信息+消息体 
        public bool SendMsg<T>(T msgBody, uint msgid)
        {
            if (PlayerData.Ins.IsOffLine)
            {
                return false;
            }


            //发送消息体
            CMessageHead messageHead = new CMessageHead();
            messageHead.MessageID = (int)msgid;
            messageHead.EntityID = PlayerData.Ins.EntityID;
            messageHead.RoleID = PlayerData.Ins.RoleID;
            // IDs at or above 0x1000000 are room messages and take their routing (room and
            // destination) from ServerConnectDb. All other IDs go to a fixed destination.
            if (msgid >= 0x1000000)
            {
                messageHead.RoomID = ServerConnectDb.RoomID;
                messageHead.DstFE = ServerConnectDb.DstFE;
                messageHead.DstID = ServerConnectDb.DstID;
            }
            else
            {
                messageHead.DstFE = (int)enMessageFE.FE_HALLSERVER;
                messageHead.DstID = 1;
            }

            byte[] messageHeadMsg = msgToByte(messageHead);
            byte[] messageMsg = msgToByte(msgBody);


            byte[] messageMsg2 = new byte[messageMsg.Length];

            int sliceLen = 0;

            sliceLen = messageMsg.Length;
            // messageMsg2 is sized to the body, so a body of any length is copied.
            Array.Copy(messageMsg, 0, messageMsg2, 0, sliceLen);

            //8字节对齐
            int packlen = sliceLen + 8 + messageHeadMsg.Length; //包的实际长度
            int padLen = packlen % 8;
            if (padLen != 0)
            {
                padLen = 8 - padLen;
            }

            //对齐填充数据
            byte[] encryptBytes = new byte[padLen];

            ////添加对齐值
            packlen += padLen; //对齐值
            ////开始封包
            MemoryStream pack = new MemoryStream();
            //// 拿到总长度写入
            pack.Write(this.intToByte(packlen), 0, 2); //基本头（总包长）
            // The second field holds the pad length (0 to 7), which the receiver can skip.
            pack.Write(this.intToByte(padLen), 0, 2);
            //// 消息头长度
            pack.Write(this.intToByte(messageHeadMsg.Length), 0, 2);
            // 消息头
            pack.Write(messageHeadMsg, 0, messageHeadMsg.Length);
            ////消息长度
            pack.Write(this.intToByte(sliceLen), 0, 2);
            // 消息体
            pack.Write(messageMsg2, 0, sliceLen);

            // No padding is written when the packet is already a multiple of 8 bytes.
            if (padLen > 0)
            {
                ////消息对齐值
                pack.Write(encryptBytes, 0, encryptBytes.Length);
            }
            ////////发送消息
            byte[] data = pack.ToArray();


            bool sendStatus = SendMessage(data);
            if (sendStatus)
            {
                // The message is logged only after a send has actually succeeded.
                LogMessage(msgBody, EnLogMessageType.LogSendMessage);
                return true;
            }
            return false;
        }

        //int转字节 发送消息格式
        private byte[] intToByte(int d)
        {
            // Every length field is truncated to 16 bits. A value above 65535 wraps, so the head
            // and body lengths must stay below that limit.
            return System.BitConverter.GetBytes((ushort)d);
        }

        //消息转字节ptot
        private byte[] msgToByte<T>(T msgBody)
        {
            // Serializes with protobuf-net. An empty message gives a zero-length array, which
            // frames as a body length of 0.
            MemoryStream ms = new MemoryStream();
            Serializer.Serialize(ms, msgBody);
            return ms.ToArray();
        }

       /// <summary>
        /// 真实发送数据的接口
       /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool SendMessage(byte[] msg)
        {
            // Reconnects lazily, using the stored IpAddress and IpPort, whenever there is no
            // connected socket.
            if (_clientSocket == null || _clientSocket.Connected == false)
            {
                Debug.Log("连接服务器------" + this.IpAddress + ":" + IpPort);
                if (this.Connect(this.IpAddress, IpPort) == false)
                {
                    Debug.Log("Reonnect failed.");
                    return false;
                }
            }
          
            try
            {
                IAsyncResult result = _clientSocket.BeginSend(msg, 0, msg.Length, SocketFlags.None, sendCallback, _clientSocket);
                // The calling thread blocks for up to 5 seconds waiting for the send to finish.
                bool success = result != null && result.AsyncWaitHandle.WaitOne(5000, true);
                if (success)
                {
                    return true;
                }
                
                // When the wait times out, the connection is closed first, which ends the pending
                // send, so EndSend returns (by throwing) instead of blocking until the send
                // completes. Any exception is only logged, and the method returns false.
                Debug.Log("send failed, Disconnect. result=" + result);
                Closed();
                ((System.Net.Sockets.Socket)result.AsyncState).EndSend(result);
            }
            catch
            {
                Debug.Log("send msg failed, catch error.");
            }
            return false;
        }
        /// <summary>
        /// Meant to be called every frame on the main thread. It drains every complete message
        /// currently buffered and parses each one outside the lock, so listeners run on the
        /// caller's thread.
        /// </summary>
        public void Updata()
        {
            bool hasData = true;
            while (hasData)
            {
                byte[] tmpReceiveBuffer = new byte[0];
                lock (_remainLock)
                {
                    hasData = ByteHelper.canRead(_remainBuffer);
                    if (hasData)
                    {
                        tmpReceiveBuffer = ByteHelper.readMsg(ref _remainBuffer);
                    }
                }
                if (hasData)
                {
                    ParseMsg(tmpReceiveBuffer);
                }
            }
        }

        #region timeout & Resend
        /// <summary>
        /// Times are whole seconds since 1970, measured in local time. An entry whose next timeout
        /// has passed is resent until it reaches three timeouts, and is then dropped.
        /// </summary>
        public void TimeoutSendMsg()
        {
            //获取时间戳
            DateTime small = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 01, 01));
            long now = (long)(DateTime.Now - small).TotalSeconds;

            //重发
            List<long> removeList = new List<long>();
            // IDs to drop are collected first and removed after the loop, because a Dictionary
            // cannot be modified while it is being enumerated.
            foreach (var it in this._cmtList)
            {
                if (now >= it.Value.GetNextTimeout())
                {
                    if (CacheMsgTimer._maxTimeout <= it.Value.GetTimeoutCount())
                    {
                        removeList.Add(it.Value.GetID());
                    }
                    else
                    {
                        SendMessage(it.Value.GetMsg());
                        it.Value.TimeoutNow();
                        Debug.Log("重新发送消息 id = " + it.Value.GetID());
                        // A resend is taken as a sign of a dead link, so the state flips to close
                        // until ReceiveCallback sees new data.
                        ConnectState = CONECTSTATE_CLOSE;
                    }
                }
            }
            foreach (var it in removeList)
            {
                ClearMsgTimer(it);
            }
        }

        public void CreateCacheMsgTimer(long id, byte[] msg)
        {
        }

        public void ClearMsgTimer(long id)
        {
            if (this._cmtList.ContainsKey(id))
            {
                this._cmtList.Remove(id);
                Debug.Log("清空 id = " + id);
            }
        }

        /// <summary>
        /// Builds seconds * 100000000 + counter. Example: 1000 seconds with counter 5 gives
        /// 100000000005. IDs created in the same second differ only in the low eight digits, so
        /// they stay unique unless more than 99999999 are made within one second.
        /// </summary>
        public long CreateCacheMsgTimerID()
        {
            if (_sendAdd >= CacheMsgTimer._idOffset)
            {
                _sendAdd = 1;
            }
            //生成时间戳
            DateTime small = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 01, 01));
            long now = (long)(DateTime.Now - small).TotalSeconds;
            long id = now * CacheMsgTimer._idOffset + _sendAdd;
            _sendAdd++;
            Debug.Log("now = [" + now + "], i = [" + id + "], _sendAdd = [" + _sendAdd + "].");
            return id;
        }

        #endregion

        //时间戳
        public void CleanMessageList()
        {
            List<long> removeList = new List<long>();
            foreach (var it in this._cmtList)
            {
                removeList.Add(it.Value.GetID());
            }
            foreach (var it in removeList)
            {
                ClearMsgTimer(it);
            }
            Debug.Log("清空Socket_list______@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@");
        }


        #region

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public long GetTimeStamp()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalSeconds);
        }
        //消息加密====================================================
        public uint ROUNDS = 16;
        public uint LOG_ROUNDS = 4;
        public uint SALT_LEN = 2;
        public uint ZERO_LEN = 7;
        public uint DELTA = 0x9E3779B9;

        // placeholder key, replace with the real 16-byte key
        public byte[] EncryptKey ={0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

        //加密
        private void TeaEncryptECB(byte[] byInBuf, byte[] byKey, byte[] byOutBuf, int iIndex)//!!!try modified to optimize speed
        {
            uint y, z, sum;
            uint[] k = new uint[4];//!!!try modified to optimize speed
            /*now encodes one byte long integers too in CON ENDIAN*/
            y = (uint)IPAddress.NetworkToHostOrder((int)(BitConverter.ToUInt32(byInBuf, 0)));
            z = (uint)IPAddress.NetworkToHostOrder((int)(BitConverter.ToUInt32(byInBuf, 4)));

            for (uint i = 0; i < 4; i++)
                k[i] = (uint)IPAddress.NetworkToHostOrder((int)(BitConverter.ToUInt32(byKey, (int)i * 4)));//!!!try modified to optimize speed

            /* coded under assumption that size_t is at least 32 bits */
            //start
            sum = 0;//!!!try modified to optimize speed
            // ROUNDS passes, each adding DELTA to sum. TeaDecryptECB relies on that final sum.
            for (uint i = 0; i < ROUNDS; i++)//!!!try modified to optimize speed
            {
                sum += DELTA;
                y += ((z << 4) + k[0]) ^ (z + sum) ^ ((z >> 5) + k[1]);
                z += ((y << 4) + k[2]) ^ (y + sum) ^ ((y >> 5) + k[3]);
            } /* end cycle */
            //over
            Array.Copy(BitConverter.GetBytes((uint)IPAddress.HostToNetworkOrder((int)y)), 0, byOutBuf, iIndex, 4);
            Array.Copy(BitConverter.GetBytes((uint)IPAddress.HostToNetworkOrder((int)z)), 0, byOutBuf, iIndex + 4, 4);
        }

        //解密
        private void TeaDecryptECB(byte[] byInBuf, int iIndex, byte[] byKey, byte[] byOutBuf)//!!!try modified to optimize speed			 
        {
            uint y, z, sum;
            uint[] k = new uint[4];
            y = (uint)IPAddress.NetworkToHostOrder((int)(BitConverter.ToUInt32(byInBuf, iIndex)));
            z = (uint)IPAddress.NetworkToHostOrder((int)(BitConverter.ToUInt32(byInBuf, iIndex + 4)));

            for (uint i = 0; i < 4; i++)
                k[i] = (uint)IPAddress.NetworkToHostOrder((int)(BitConverter.ToUInt32(byKey, (int)i * 4)));

            /* now decrypt data */
            /* coded under assumption that size_t is at least 32 bits */
            //start
            sum = DELTA << ((int)LOG_ROUNDS);
            for (uint i = 0; i < ROUNDS; i++)
            {
                z -= ((y << 4) + k[2]) ^ (y + sum) ^ ((y >> 5) + k[3]);
                y -= ((z << 4) + k[0]) ^ (z + sum) ^ ((z >> 5) + k[1]);
                sum -= DELTA;
            }
            //over
            Array.Copy(BitConverter.GetBytes((uint)IPAddress.HostToNetworkOrder((int)y)), 0, byOutBuf, 0, 4);
            Array.Copy(BitConverter.GetBytes((uint)IPAddress.HostToNetworkOrder((int)z)), 0, byOutBuf, 4, 4);
        }

        // 对称加密
        private void oi_symmetry_encrypt(
        byte[] byInBuf, int nInBufLen, byte[] byKey,
        byte[] byOutBuf, ref int pOutBufLen)
        {
            //首先根据原始数据长度nInBufLen计算出用于异或加密的一个8字节加密块的个数
            int nPadSaltBodyZeroLen = nInBufLen + 1 + (int)SALT_LEN + (int)ZERO_LEN; /*加密头(1byte) 和 尾部(ZERO_LEN) 的长度*/
            int nPadlen;
            // Example: 10 data bytes give 10 + 1 + 2 + 7 = 20. Since 20 % 8 is 4, 4 pad bytes are
            // needed and the output is 24 bytes.
            if ((nPadlen = nPadSaltBodyZeroLen % 8) > 0)/*要加密的长度不是8的倍数的话，就要补齐了加密*/
                nPadlen = 8 - nPadlen;

            //加密数据，这在后面解密时判断数据是否正确有用
            byte[] src_buf = new byte[8];
            byte[] zero_iv = new byte[8];
            byte[] zero_crypt = new byte[8];
            int i, j, k;
            System.Random m_ran = new System.Random();

            // The low 3 bits carry the pad count (0 to 7). The upper 5 bits are random. Decryption
            // reads the count back with & 0x07.
            src_buf[0] = (byte)(((byte)m_ran.Next(255) & 0xF8) | (byte)nPadlen);//存入nPadlen
            i = 1; /* i 指向src_buf下一个位置 */
            while (nPadlen-- > 0)
                src_buf[i++] = (byte)m_ran.Next();//得到Pad位

            /*
            *   To make the encrypted data can be decrypted correctly during decryption,
            *   we must guarantee the src_buf is divided into 8-byte blocks,
            *   then do the tea algorithm, otherwise,
            *   the encrypted data can't be decrypted correctly during decryption.
            *   In brief, the src_buf must be divided into 8-byte blocks during each running
            *   time of tea algorithm.
            *
            *   Hence, as long as the 8-byte block len isn't complete (i < 8), we continue
            *   the process of generating salt(randomly generated).
            */
            for (j = 0; j < 8; j++)//初始化向量
                zero_iv[j] = 0;
            // The first block is chained against an all-zero block.
            Array.Copy(zero_iv, 0, zero_crypt, 0, 8);

            /*
            *   为向量pOutBufLen赋初值，作为针对整个字符数组byOutBuf的计数器，目的是防止
            *   越界访问数组。每针对src_buf[8]（8-byte block）进行加密处理到密文byOutBuf[8]时，
            *   pOutBufLen就自增8。
            *
            *   After completing op src_buf[8] -> enc_buf[8], adjust pOutBufLen to point
            *   to the next op result storage position. Here we adjust to nLoop8byteCount * 8.
            */
            pOutBufLen = 0;

            /*
            *   Prepare SALT_LEN(1-byte) of nRand(between 0 to 32767) in src_buf[8]
            */
            for (j = 1; j <= SALT_LEN; /* nothing */)//2字节的SALT
            {
                /*！！！尽管当前字节的内容可能落在密文byOutBuf[8]的第nLoop8byteCount块加密时的
                 * 抹掉数据区，但是在DeCrypt过程中根据了道理仍然能正确解密。这是因为DeCrypt过程中，
                 * 解出的SALT_LEN与原始值相等
                 */
                if (i < 8)
                {
                    src_buf[i++] = (byte)m_ran.Next();
                    j++;
                }

                // Every time 8 bytes are collected, the block is chained, encrypted and emitted,
                // and i restarts at 0. The same step repeats for the data and the zero tail.
                if (i == 8)//!<--致命错误，替换成if (i % 8 == 0)出错
                {
                    /*
                    *   For storing smaller op result in byOutBuf[8] first(复制8字节到byOutBuf，ZERO_LEN的一部分可能在此次算法向量掩盖数据区中), and large
                    *   folow, we adjust pOutBufLen.
                    *
                    *   执行到此处的时候，表示src_buf[8]中已经送满了数据了，可以开始进行加密算法了。
                    *
                    *   Prepare for next new 8-byte block Op.
                    */
                    for (k = 0; k < 8; k++)
                        src_buf[k] ^= zero_crypt[k];
                    TeaEncryptECB(src_buf, byKey, byOutBuf, pOutBufLen);
                    i = 0;/* 变量i指向第src_buf，也即针对src_buf[i++]={byInBuf[8]|随机数|Zero}进行TEA加密 */
                    // The ciphertext just written becomes the chaining value for the next block.
                    Array.Copy(byOutBuf, pOutBufLen, zero_crypt, 0, 8);
                    pOutBufLen += 8;
                }
            }

            /*
            *   Prepare byInBuf[] Data in src_buf[8]
            */
            int bi = 0;
            while (nInBufLen > 0)//原文数据
            {
                if (i < 8)
                {
                    src_buf[i++] = byInBuf[bi++];
                    --nInBufLen;
                }

                if (i == 8)//!<--致命错误，替换成if (i % 8 == 0)出错
                {
                    for (j = 0; j < 8; j++)
                        src_buf[j] ^= zero_crypt[j];
                    TeaEncryptECB(src_buf, byKey, byOutBuf, pOutBufLen);
                    i = 0;
                    /* Note: Refer to step 2 Note */
                    Array.Copy(byOutBuf, pOutBufLen, zero_crypt, 0, 8);
                    pOutBufLen += 8;
                }
            }

            /*
            *   Preapare ZERO_LEN(several 0x00) in src_buf[8]
            */
            for (j = 1; j <= ZERO_LEN;)//zero
            {
                if (i < 8)
                {
                    src_buf[i++] = 0;
                    j++;
                }
                if (i == 8)//!<--致命错误，替换成if (i % 8 == 0)出错
                {
                    for (k = 0; k < 8; k++)
                        src_buf[k] ^= zero_crypt[k];
                    TeaEncryptECB(src_buf, byKey, byOutBuf, pOutBufLen);
                    i = 0;
                    /* Note: Refer to step 2 Note */
                    Array.Copy(byOutBuf, pOutBufLen, zero_crypt, 0, 8);
                    pOutBufLen += 8;
                }
            }
        }

        //解密
        private bool oi_symmetry_decrypt(
        byte[] byInBuf, int nInBufLen, byte[] byKey,
        byte[] byOutBuf, ref int pOutBufLen)
        {
            int nOffsetInInBuf = 0;
            int nOutPosInOutBuf = 0;
            byte[] zero_check = new byte[8];/* 8-byte zero-check buffer */
            byte[] zero_iv = new byte[8];
            byte[] m_prePlainText = new byte[8];
            int i, nPlainLen;
            int nCryptHeaderLen;

            if ((nInBufLen % 8) > 0 || nInBufLen < 16)
                return false;

            /*
            *   Step 1.
            */
            /* Notice: OutBufLen = InBufLen - 10 > 0 always! */
            /* get info from the first block of src, especially the Pad len */
            TeaDecryptECB(byInBuf, 0, byKey, zero_check);

            /* we do eoranxor first and then xor iv, so it could be done in parallel */
            nCryptHeaderLen = (zero_check[0] & 0x07);
            /*
             *  Now, we know the plain data length.
             */
            nPlainLen = nInBufLen - nCryptHeaderLen - 1 - (int)SALT_LEN - (int)ZERO_LEN;
            if (pOutBufLen < nPlainLen)
                return false;
            pOutBufLen = nPlainLen;
            // A pad count that is too large for the input makes the length negative, and the input
            // is rejected.
            if (pOutBufLen < 0)
                return false;

            /*
             *  Step 2.
             */
            /* set iv for src current block, notice after xor operation,
             *  src_buf[0] has new content in fact!.
             */
            Array.Copy(byInBuf, nOffsetInInBuf, m_prePlainText, 0, 8);

            /* forward 8-byte len */
            nInBufLen -= 8;
            nOffsetInInBuf += 8;

            /*
             *  Step 3.
             *  First, we jump over pad which has been process in Step 1.
             *  then, we skip salt field (2-byte) which can be safely ignored.
             */
            i = 1;
            // Skips the header byte and the pad bytes in the first block, since the data starts
            // after them.
            i += nCryptHeaderLen;

            /*
             *  The following algorithm is based on 8-byte Block OP!!! so
             *  we adjust salt len + zero len(10 bytes) to calculate i.
             *
             *  Jump over the 2-byte SaltField.
             */
            for (int j = 1; j <= SALT_LEN;)
            {
                if (i < 8)
                {
                    i++;
                    j++;
                }
                else if (i == 8)
                {
                    /* update iv */
                    TeaDecryptECB(byInBuf, nOffsetInInBuf, byKey, zero_check);
                    // Each decrypted block is XORed with the previous ciphertext block, mirroring
                    // the chaining done during encryption.
                    for (int m = 0; m < 8; m++)
                        zero_check[m] ^= m_prePlainText[m];
                    Array.Copy(byInBuf, nOffsetInInBuf, m_prePlainText, 0, 8);

                    /* forward 8-byte len */
                    nInBufLen -= 8;
                    /* forward src */
                    nOffsetInInBuf += 8;
                    i = 0;
                }
            }

            /*
             *   Well, the if branch used by SALT_LEN(first 2-byte) has prepared enough
             *   space to store the output decrypted plaintext data.
             */

            /*
             *  Step 4.
             *  Retrieve the plain text into pOutBuf[]
             */
            /* copy 8-byte output */
            int BufLen = pOutBufLen;
            while (BufLen > 0)
            {
                if (i < 8)
                {
                    byOutBuf[nOutPosInOutBuf] = zero_check[i];
                    i++;
                    nOutPosInOutBuf++; //points to next output position
                    BufLen--; //Output buffer length descreases, original = OutBufLen
                }
                else if (i == 8)
                {
                    /* update iv */
                    TeaDecryptECB(byInBuf, nOffsetInInBuf, byKey, zero_check);
                    for (int m = 0; m < 8; m++)
                        zero_check[m] ^= m_prePlainText[m];
                    Array.Copy(byInBuf, nOffsetInInBuf, m_prePlainText, 0, 8);

                    /* fowrard 8-byte len */
                    nInBufLen -= 8;
                    /* forward src */
                    nOffsetInInBuf += 8;

                    i = 0; //back to op begin of every 8-byte unit
                }
            }

            /*
             *  Step 5.
             *  Padding ZERO_LEN bytes good stuffs.
             */
            for (int j = 1; j <= ZERO_LEN;)
            {
                if (i < 8)
                {
                    // The ZERO_LEN trailing bytes must all decrypt to zero. This is the only check
                    // that the key and the data match.
                    if (0 != zero_check[i++])
                        return false;
                    j++;
                }
                else if (i == 8)
                {
                    /* update iv */
                    TeaDecryptECB(byInBuf, nOffsetInInBuf, byKey, zero_check);
                    for (int m = 0; m < 8; m++)
                        zero_check[m] ^= m_prePlainText[m];
                    Array.Copy(byInBuf, nOffsetInInBuf, m_prePlainText, 0, 8);

                    /* forward 8-byte len */
                    nInBufLen -= 8;
                    /* forward src */
                    nOffsetInInBuf += 8;

                    /* back to op begin of every 8-byte unit */
                    i = 0;
                }
            }

            /* over */
            return true;
        }
        #endregion
       

        /// <summary>
        /// 注册消息与处理函数
        /// </summary>
        /// <param name="msgID">消息类型</param>
        /// <param name="ms">读取消息的对象</param>
        /// <returns>true：查询到；false没有相应函数</returns>
        private bool RegMsgCore(uint msgID, MemoryStream ms)
        {
            bool isSuccess = true;
            switch (msgID)
            {
                #region System
                case (uint)MessageID.MESSAGE_SYSTEM_ERROR_RES:
                    DispatchEvent<CMsgSystemErrorResponse>(ms, msgID.ToString());
                    break;

                #endregion
                #region HALL
                case (uint)MessageID.MESSAGE_LOGIN_HALL_RES:
                    DispatchEvent<CMsgLoginHallResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_LEAVE_HALL_RES:
                    DispatchEvent<CMsgLeaveHallResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_LOGIN_ROOM_RES:
                    DispatchEvent<CMsgLoginRoomResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_EXCHANGE_RESOURCE_RES:
                    DispatchEvent<CMsgExchangeResourceResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_GO_ROOM_RES:
                    DispatchEvent<CMsgGoRoomResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_JOIN_GAME_RES:
                    DispatchEvent<CMsgJoinGameResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_ITEM_DATA_RES:
                    DispatchEvent<CMsgItemDataResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_ITEM_USE_RES:
                    DispatchEvent<CMsgItemUseResponse>(ms, msgID.ToString());
                    break;
                //商店购买
                case (uint)MessageID.MESSAGE_Shop_BUY_RES:
                    DispatchEvent<CMsgShopBuyResponse>(ms, msgID.ToString());
                    break;
                //改名
                case (uint)MessageID.MESSAGE_RENAME_RES:
                    DispatchEvent<CMsgRenameResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_UPDATE_RESOURCE_RES:
                    DispatchEvent<CMsgUpdateResourceResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_ALMS_RES:
                    DispatchEvent<CMsgAlmsResponse>(ms, msgID.ToString());
                    break;
               
                #endregion
                #region room
                  #region Eight
                case (uint)MessageID.MESSAGE_8BALL_ROUND_START_RES:
                    DispatchEvent<CMsg8BallRoundStartResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_8BALL_KICK_INFO_RES:
                    DispatchEvent<CMsg8BallKickInfoResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_8BALL_POSITION_RES:
                    DispatchEvent<CMsg8BallPositionResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_8BALL_END_GAME_RES:
                    DispatchEvent<CMsg8BallEndGameResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_8BALL_LEAVE_MATCH_RES:
                    DispatchEvent<CMsg8BallLeaveMatchResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_8BALL_CANNOT_CONTINUE_RES:
                    DispatchEvent<CMsg8BallCannotContinueResponse>(ms, msgID.ToString());
                    break;
                  #endregion
                  #region lucky28
                case (uint)MessageID.MESSAGE_LUCKY28_PREPARE_RES: //游戏准备
                    DispatchEvent<CMsgLucky28PrepareResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_LUCKY28_START_RES: //游戏开始
                    DispatchEvent<CMsgLucky28StartResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_LUCKY28_END_RES: //游戏结束
                    DispatchEvent<CMsgLucky28EndResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_LUCKY28_SHOT_ROLE_RES: //射击选角色通知
                    DispatchEvent<CMsgLucky28ShotRoleResponse>(ms, msgID.ToString());
                    break;
                case (uint)MessageID.MESSAGE_LUCKY28_SHOT_RESULT_RES: //射击结果消息
                    DispatchEvent<CMsgLucky28ShotResultResponse>(ms, msgID.ToString());
                    break;
                  #endregion
                #endregion
                // Unknown IDs are not consumed. Their stream is left unread.
                default:
                    isSuccess = false;
                    break;
            }
            return isSuccess;
        }
    }
}
