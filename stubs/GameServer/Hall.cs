// Stand-in for the game server: the TCP hall server. It speaks SocketMgr's framing (little-endian
// u16 total, u16 pad, u16 head length, CMessageHead, u16 body length, body, zero padding to a
// multiple of 8) and keeps each role in memory, with no persistence.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using message;
using ProtoBuf;
using resourcemessage;
using wing.net.msg;

namespace GameServer
{
    public class Role
    {
        public long Id;
        public string Name;
        public int Head = 1;
        public long Gold = Hall.StartGold;
        public long Diamond = Hall.StartDiamond;
        public List<PBItem> Bag = Shop.StarterBag();
        public bool Renamed;
        public Conn Conn;
    }

    /// <summary>
    /// One client connection: a stream and the role that logged in over it.
    /// </summary>
    public class Conn
    {
        public TcpClient Client;
        public Stream Stream;
        public Role Role;
    }

    public class Hall
    {
        public const long StartGold = 10000;
        public const long StartDiamond = 100;

        /// <summary>Held while a message is handled; the lucky-28 room's timers take it too.</summary>
        public static readonly object Lock = new object();
        private readonly Dictionary<string, Role> _roles = new Dictionary<string, Role>();
        private long _nextId = 10001;

        public void Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(new Conn { Client = client, Stream = client.GetStream() })) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The role of an account, made on its first login with the start gold and diamond.
        /// </summary>
        public Role RoleOf(string account)
        {
            lock (Lock)
            {
                Role role;
                if (!_roles.TryGetValue(account, out role))
                {
                    role = new Role { Id = _nextId++ };
                    role.Name = account.Length > 0 ? account : "Role" + role.Id;
                    _roles[account] = role;
                }
                return role;
            }
        }

        private void Serve(Conn conn)
        {
            Console.WriteLine("tcp connect " + conn.Client.Client.RemoteEndPoint);
            try
            {
                byte[] frame;
                while ((frame = ReadFrame(conn.Stream)) != null)
                {
                    int headLen = BitConverter.ToUInt16(frame, 4);
                    CMessageHead head = Serializer.Deserialize<CMessageHead>(new MemoryStream(frame, 6, headLen));
                    int bodyLen = BitConverter.ToUInt16(frame, 6 + headLen);
                    MemoryStream body = new MemoryStream(frame, 8 + headLen, bodyLen);
                    lock (Lock)
                    {
                        Handle(conn, head.MessageID, body);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("tcp error: " + e.Message);
            }
            lock (Lock)
            {
                if (conn.Role != null && conn.Role.Conn == conn)
                {
                    conn.Role.Conn = null;
                }
            }
            conn.Client.Close();
            Console.WriteLine("tcp closed");
        }

        /// <summary>
        /// Reads one whole frame, whose first u16 is the length of the frame itself; null at the end
        /// of the stream.
        /// </summary>
        private static byte[] ReadFrame(Stream stream)
        {
            byte[] len = new byte[2];
            if (!ReadAll(stream, len, 0, 2))
            {
                return null;
            }
            int total = BitConverter.ToUInt16(len, 0);
            if (total < 8)
            {
                throw new IOException("bad frame length " + total);
            }
            byte[] frame = new byte[total];
            Array.Copy(len, frame, 2);
            if (!ReadAll(stream, frame, 2, total - 2))
            {
                throw new IOException("frame cut short");
            }
            return frame;
        }

        private static bool ReadAll(Stream stream, byte[] buf, int offset, int count)
        {
            while (count > 0)
            {
                int n = stream.Read(buf, offset, count);
                if (n <= 0)
                {
                    return false;
                }
                offset += n;
                count -= n;
            }
            return true;
        }

        private void Handle(Conn conn, int id, MemoryStream body)
        {
            Role role = conn.Role;
            switch (id)
            {
                case (int)CMsgLoginHallRequest.Msg.MsgID:
                    CMsgLoginHallRequest login = Serializer.Deserialize<CMsgLoginHallRequest>(body);
                    role = RoleOf(login.Account ?? string.Empty);
                    Console.WriteLine("hall login account=\"" + login.Account + "\" role " + role.Id);
                    // The same account on a new connection: the older one is told and dropped.
                    if (role.Conn != null && role.Conn != conn)
                    {
                        Send(role.Conn, (int)CMsgSystemErrorResponse.Msg.MsgID, new CMsgSystemErrorResponse { Result = -1011 });
                        role.Conn.Role = null;
                        role.Conn.Client.Client.Shutdown(SocketShutdown.Send);
                    }
                    role.Conn = conn;
                    conn.Role = role;
                    CMsgLoginHallResponse reply = new CMsgLoginHallResponse
                    {
                        Result = 0, EntityID = (int)role.Id, RoleID = role.Id, RoleName = role.Name, headid = role.Head,
                        HasFirstChangeName = role.Renamed
                    };
                    reply.resources.AddRange(Resources(role));
                    reply.Items.AddRange(role.Bag);
                    Send(conn, (int)CMsgLoginHallResponse.Msg.MsgID, reply);
                    break;
                case (int)CMsgPingRequest.Msg.MsgID:
                    break;
                case (int)CMsgBackHallOKRequest.Msg.MsgID:
                    if (role != null)
                    {
                        CMsgUpdateResourceResponse update = new CMsgUpdateResourceResponse();
                        update.resources.AddRange(Resources(role));
                        Send(conn, (int)CMsgUpdateResourceResponse.Msg.MsgID, update);
                    }
                    break;
                case (int)CMsgLeaveHallRequest.Msg.MsgID:
                    CMsgLeaveHallRequest leave = Serializer.Deserialize<CMsgLeaveHallRequest>(body);
                    Send(conn, (int)CMsgLeaveHallResponse.Msg.MsgID, new CMsgLeaveHallResponse { LeaveType = leave.LeaveType });
                    break;
                case (int)CMsgRenameRequest.Msg.MsgID:
                    CMsgRenameRequest rename = Serializer.Deserialize<CMsgRenameRequest>(body);
                    if (role != null && !string.IsNullOrEmpty(rename.RoleName))
                    {
                        role.Name = rename.RoleName.TrimEnd((char)0);
                        role.Renamed = true;
                        Send(conn, (int)CMsgRenameResponse.Msg.MsgID, new CMsgRenameResponse { Result = 0, rolename = role.Name });
                    }
                    else
                    {
                        Send(conn, (int)CMsgRenameResponse.Msg.MsgID, new CMsgRenameResponse { Result = -1, rolename = rename.RoleName ?? string.Empty });
                    }
                    break;
                default:
                    if (!Shop.Handle(conn, id, body) && !EightBallRoom.Handle(conn, id, body) && !Lucky28.Handle(conn, id, body))
                    {
                        Console.WriteLine("unhandled message id " + id);
                    }
                    break;
            }
        }

        /// <summary>The role's gold and diamonds, as the resource replies carry them.</summary>
        public static PBUpdateResource[] Resources(Role role)
        {
            return new[]
            {
                new PBUpdateResource { type = EResourceType.EResourceType_Gold, num = role.Gold },
                new PBUpdateResource { type = EResourceType.EResourceType_Diamond, num = role.Diamond }
            };
        }

        /// <summary>
        /// Frames a message as SocketMgr.SendMsg does: the total length counts every byte of the
        /// frame, padding included.
        /// </summary>
        public static void Send<T>(Conn conn, int id, T msg)
        {
            MemoryStream head = new MemoryStream();
            long roleId = conn.Role != null ? conn.Role.Id : 0;
            Serializer.Serialize(head, new CMessageHead { MessageID = id, RoleID = roleId, EntityID = (int)roleId });
            MemoryStream body = new MemoryStream();
            Serializer.Serialize(body, msg);
            int len = 8 + (int)head.Length + (int)body.Length;
            int pad = (8 - len % 8) % 8;
            MemoryStream frame = new MemoryStream();
            frame.Write(BitConverter.GetBytes((ushort)(len + pad)), 0, 2);
            frame.Write(BitConverter.GetBytes((ushort)pad), 0, 2);
            frame.Write(BitConverter.GetBytes((ushort)head.Length), 0, 2);
            head.WriteTo(frame);
            frame.Write(BitConverter.GetBytes((ushort)body.Length), 0, 2);
            body.WriteTo(frame);
            frame.Write(new byte[pad], 0, pad);
            try
            {
                conn.Stream.Write(frame.GetBuffer(), 0, (int)frame.Length);
                Console.WriteLine("sent " + typeof(T).Name + " (" + id + ") to role " + roleId);
            }
            catch (Exception e)
            {
                Console.WriteLine("send failed: " + e.Message);
            }
        }
    }
}
