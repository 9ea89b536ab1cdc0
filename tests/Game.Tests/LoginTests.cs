using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Assets.Script.SystemQ.Socket.regMsg;
using Assets.Scripts.DB;
using Assets.Scripts.Manager;
using message;
using UnityEngine;
using UnityEngine.SceneManagement;
using wing.eventw;
using wing.net.msg;
using Xunit;

namespace Game.Tests
{
    /// <summary>The stand-in server on free ports, with the settings pointing the client at it.</summary>
    public static class Server
    {
        public static readonly int Http = FreePort(), Tcp = FreePort();

        /// <summary>
        /// Runs before any test in the assembly, so the client reads these hosts the first time it
        /// looks.
        /// </summary>
        [ModuleInitializer]
        internal static void Init()
        {
            // SocketMgr waits 500 ms for a connect that completes on the thread pool: keep threads ready.
            ThreadPool.SetMinThreads(32, 32);
            Environment.SetEnvironmentVariable("GAME_LOGIN_HOST", "127.0.0.1:" + Http);
            Environment.SetEnvironmentVariable("GAME_SOCKET_HOST", "127.0.0.1:" + Tcp);
            // A background thread lets the test process exit while the server still runs.
            new Thread(() => GameServer.Program.Main(new[] { "--http", Http.ToString(), "--tcp", Tcp.ToString() })) { IsBackground = true }.Start();
        }

        public static int FreePort()
        {
            // Port 0 makes the system pick a free port, which is released again at once.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Runs the host's frames until the condition holds, at most 10 s.</summary>
        public static void Until(Host host, Func<bool> done)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            while (!done() && DateTime.UtcNow < end) host.Run(0.05f);
        }

        /// <summary>A client with no connection and not marked offline. An ended connection's
        /// receive callback closes whatever socket SocketMgr holds then, so it is let end first.</summary>
        public static void Fresh()
        {
            SocketMgr.GetInstance().Disconnect();
            Thread.Sleep(300);
            PlayerData.Ins.IsOffLine = false;
        }

        /// <summary>A fresh SocketMgr connected to a bare listener: the listener's end of it.</summary>
        public static Stream Direct()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Fresh();
            Assert.True(SocketMgr.GetInstance().Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
            // The connection Connect made waits in the backlog, and stopping the listener after
            // the accept leaves it open.
            Stream server = listener.AcceptTcpClient().GetStream();
            listener.Stop();
            return server;
        }

        public static Host LoggedIn(string account)
        {
            Fresh();
            Host host = new Host(false);
            host.Start();
            host.Command("type account " + account);
            host.Command("click loginbtn");
            Until(host, () => SceneManager.GetActiveScene().name == "MainUI" && PlayerData.Ins.PlayerName == account);
            return host;
        }
    }

    public class LoginTests
    {
        [Fact]
        public void AccountLoginReachesTheLobbyWithTheServersRole()
        {
            Host host = Server.LoggedIn("alice");
            Assert.Equal("MainUI", SceneManager.GetActiveScene().name);
            // This is what the server gives a new role.
            Assert.Equal(10000, PlayerData.Ins.Gold);
            Assert.Equal(100, PlayerData.Ins.Diamond);
            Assert.True(PlayerData.Ins.RoleID > 0);
            Assert.NotNull(host.Find("UIRoot/MainUI"));
        }

        [Fact]
        public void EmptyAccountIsRefusedAndTheViewStaysForALoginThatGoesThrough()
        {
            Server.Fresh();
            Host host = new Host(false);
            host.Start();
            int before = Debug.Lines.Count;
            host.Command("click loginbtn");
            // The server answers an empty account with 400, which the client logs as HttpError.
            Server.Until(host, () => Debug.Lines.FindIndex(before, l => l.Contains("HttpError:")) >= 0);
            Assert.Contains(Debug.Lines.GetRange(before, Debug.Lines.Count - before), l => l.Contains("HttpError:400"));
            host.Run(1f);
            Assert.Equal("Login", SceneManager.GetActiveScene().name);

            host.Command("type account carol");
            host.Command("click loginbtn");
            Server.Until(host, () => SceneManager.GetActiveScene().name == "MainUI" && PlayerData.Ins.PlayerName == "carol");
            host.Run(0.5f);
            Assert.Equal("carol", host.Find("playerNameInMainUI").GetComponent<UnityEngine.UI.Text>().text);
            // The refused attempt never reached the socket, so only one hall login is sent.
            Assert.Single(Debug.Lines.GetRange(before, Debug.Lines.Count - before), l => l.Contains("SendMessage") && l.Contains("CMsgLoginHallRequest"));
        }

        [Fact]
        public void PhoneLoginUsesTheSocketSettingAndKeepsTheServersRoleId()
        {
            Server.Fresh();
            PlayerData.Ins.RoleID = 0;
            ServerConnectDb.Uid = "";
            Host host = new Host(true);
            host.Start();
            host.Command("click loginBtn");
            Server.Until(host, () => SceneManager.GetActiveScene().name == "MainUI" && PlayerData.Ins.RoleID != 0);
            Assert.Equal("MainUI", SceneManager.GetActiveScene().name);
            // The role id kept is the server's, the same as EntityID.
            Assert.Equal(PlayerData.Ins.EntityID, (int)PlayerData.Ins.RoleID);
        }

        [Fact]
        public void ALoadingBarStartedTwiceBeforeItShowsLeavesNothingOnScreenAfterItsEnd()
        {
            Host host = new Host(false);
            // Two starts before the first frame, then one End; the sleep and DoDelayDo run the
            // delayed teardown.
            SceneLoading.StartLoading();
            SceneLoading.StartLoading();
            host.Run(0.1f);
            SceneLoading.SceneLoadingMyself.End();
            Thread.Sleep(600);
            Assets.Scripts.Tools.DelayDo.DoDelayDo();
            host.Run(0.1f);
            Assert.DoesNotContain(Engine.Roots(), r => r.name.StartsWith("LoadingUI"));
        }
    }

    public class FramingTests
    {
        private static byte[] Frame(int leaveType)
        {
            MemoryStream ms = new MemoryStream();
            // Writes the same bytes Hall.Send puts on a socket, so they can be cut and joined
            // freely.
            GameServer.Hall.Send(new GameServer.Conn { Stream = ms }, (int)CMsgLeaveHallResponse.Msg.MsgID, new CMsgLeaveHallResponse { LeaveType = leaveType });
            return ms.ToArray();
        }

        [Fact]
        public void FramesSplitOrJoinedInReadsAreParsedAndALongBodyGoesOutWhole()
        {
            Stream server = Server.Direct();
            SocketMgr socket = SocketMgr.GetInstance();
            var got = new List<int>();
            ListenerW heard = e => got.Add(((MsgS2CEventW<CMsgLeaveHallResponse>)e).MsgBody.LeaveType);
            socket.AddMsgHandle((int)CMsgLeaveHallResponse.Msg.MsgID, heard);
            try
            {
                byte[] two = wing.core.ixvator.helper.ByteHelper.connectByte(Frame(1), Frame(2)), c = Frame(3);
                server.Write(two, 0, two.Length);
                // Only the first 5 bytes of the third frame: nothing may dispatch until the rest
                // arrives.
                server.Write(c, 0, 5);
                Thread.Sleep(200);
                socket.Updata();
                Assert.Equal(new[] { 1, 2 }, got);
                server.Write(c, 5, c.Length - 5);
                Thread.Sleep(200);
                socket.Updata();
                Assert.Equal(new[] { 1, 2, 3 }, got);

                // A body over 1024 bytes goes out whole.
                Assert.True(socket.SendMsg(new CMsgRenameRequest { RoleName = new string('x', 2000) }, (uint)CMsgRenameRequest.Msg.MsgID));
                byte[] head = new byte[6];
                server.Read(head, 0, 6);
                // The total frame length is at bytes 0 and 1, and the head length is at bytes 4
                // and 5.
                int total = BitConverter.ToUInt16(head, 0), headLen = BitConverter.ToUInt16(head, 4);
                byte[] rest = new byte[total - 6];
                // Read may return fewer bytes than asked, so it loops until the frame is complete.
                for (int n = 0; n < rest.Length;) n += server.Read(rest, n, rest.Length - n);
                Assert.Equal(0, total % 8);
                // The two bytes after the head hold the body length, which is 2003 for this
                // 2000-character name.
                Assert.Equal(2003, BitConverter.ToUInt16(rest, headLen));
            }
            finally
            {
                socket.RemoveMsgHandle((int)CMsgLeaveHallResponse.Msg.MsgID, heard);
                socket.Disconnect();
            }
        }

        [Fact]
        public void AConnectRefusedAtOnceFailsWithoutThrowing()
        {
            Server.Fresh();
            // A port that was just freed has no listener, so the connect is refused and Connect
            // returns false.
            Assert.False(SocketMgr.GetInstance().Connect("127.0.0.1", Server.FreePort()));
        }
    }
}
