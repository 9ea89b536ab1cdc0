// Stand-in for the game server: the 8-ball 1v1 room. It pairs two roles waiting on one room type
// (1-4, a Ball1v1 row of the client's own Config tables), seats them, starts each round, relays
// the shot and the ball positions to the other player, and ends the game with gold moved.
using System;
using System.Collections.Generic;
using System.IO;
using Assets.Resources.Config;
using ProtoBuf;
using resourcemessage;
using roommessage;

namespace GameServer
{
    public static class EightBallRoom
    {
        /// <summary>Two seated roles; the one that waited first breaks.</summary>
        private class Match
        {
            public int Id, Type;
            public Role[] Players;
            public int Shooter;
            public bool[] Heard = new bool[2];
            public CMsg8BallRoundEndRequest ShooterEnd;
            public bool Over;
        }

        /// <summary>The role waiting on each room type, and since when.</summary>
        private static readonly Dictionary<int, KeyValuePair<Role, DateTime>> Waiting = new Dictionary<int, KeyValuePair<Role, DateTime>>();
        private static readonly Dictionary<Role, Match> Matches = new Dictionary<Role, Match>();
        private static int _nextRoomId = 1;

        private static Dictionary<int, DBBall1v1VO> Rows { get { return DBTableMgr.Ins.DBBall1v1VODic; } }

        /// <summary>Answers an 8-ball room message; false for any other id, for other room types and
        /// for a role in no 8-ball match (the body is left unread for the next handler).</summary>
        public static bool Handle(Conn conn, int id, MemoryStream body)
        {
            Role role = conn.Role;
            if (role == null)
            {
                return false;
            }
            Match match;
            Matches.TryGetValue(role, out match);
            switch (id)
            {
                case (int)CMsgLoginRoomRequest.Msg.MsgID:
                    int type = Serializer.Deserialize<CMsgLoginRoomRequest>(body).RoomType;
                    DBBall1v1VO row;
                    if (!Rows.TryGetValue(type, out row))
                    {
                        body.Position = 0;
                        return false;
                    }
                    int result = role.Gold < row.qmingold ? -1 : role.Gold > row.qmaxgold ? -2 : 0;
                    Hall.Send(conn, (int)CMsgLoginRoomResponse.Msg.MsgID, new CMsgLoginRoomResponse { Result = result });
                    if (result == 0)
                    {
                        Queue(role, type);
                    }
                    return true;
                case (int)CMsg8BallLeaveMatchRequest.Msg.MsgID:
                    enRoomType leaveType = Serializer.Deserialize<CMsg8BallLeaveMatchRequest>(body).roomtype;
                    if (!Rows.ContainsKey((int)leaveType))
                    {
                        body.Position = 0;
                        return false;
                    }
                    // Once matched the leave is ignored: the match goes on.
                    KeyValuePair<Role, DateTime> waiting;
                    if (Waiting.TryGetValue((int)leaveType, out waiting) && waiting.Key == role)
                    {
                        Waiting.Remove((int)leaveType);
                        Hall.Send(conn, (int)CMsg8BallLeaveMatchResponse.Msg.MsgID, new CMsg8BallLeaveMatchResponse { result = 0, roomtype = leaveType });
                    }
                    return true;
            }
            if (match == null)
            {
                return false;
            }
            int me = match.Players[0] == role ? 0 : 1;
            Role other = match.Players[1 - me];
            switch (id)
            {
                case (int)CMsgJoinGameRequest.Msg.MsgID:
                    CMsgJoinGameResponse joined = new CMsgJoinGameResponse { Result = 0, GoRoomType = EGoRoomType.EGoRoomType_Room, RoomType = (enRoomType)match.Type };
                    foreach (Role p in match.Players)
                    {
                        joined.RoleInfos.Add(new PBRoleInfo { RoleID = p.Id, Name = p.Name, HeadID = p.Head, Gold = p.Gold });
                    }
                    Hall.Send(conn, (int)CMsgJoinGameResponse.Msg.MsgID, joined);
                    return true;
                case (int)CMsg8BallStartGameRequest.Msg.MsgID:
                    if (Hear(match, me))
                    {
                        RoundStart(match, (int)eBallResult.eBallResult_None, null);
                    }
                    return true;
                case (int)CMsg8BallKickInfoRequest.Msg.MsgID:
                    PBKickBallInfo kick = Serializer.Deserialize<CMsg8BallKickInfoRequest>(body).kickinfo;
                    SendTo(other, (int)CMsg8BallKickInfoResponse.Msg.MsgID, new CMsg8BallKickInfoResponse { kickinfo = kick });
                    return true;
                case (int)CMsg8BallPositionRequest.Msg.MsgID:
                    PBBalls balls = Serializer.Deserialize<CMsg8BallPositionRequest>(body).balllist;
                    SendTo(other, (int)CMsg8BallPositionResponse.Msg.MsgID, new CMsg8BallPositionResponse { balllist = balls });
                    return true;
                case (int)CMsg8BallRoundEndRequest.Msg.MsgID:
                    CMsg8BallRoundEndRequest end = Serializer.Deserialize<CMsg8BallRoundEndRequest>(body);
                    if (me == match.Shooter)
                    {
                        match.ShooterEnd = end;
                    }
                    if (!match.Over && Hear(match, me) && match.ShooterEnd != null)
                    {
                        RoundEnd(match);
                    }
                    return true;
                case (int)CMsgLeaveRoomRequest.Msg.MsgID:
                    // Leaving a game still on loses it.
                    if (!match.Over)
                    {
                        EndGame(match, other);
                    }
                    Matches.Remove(role);
                    return true;
            }
            return false;
        }

        /// <summary>Seats the role with the one waiting on the same type, or leaves it waiting.</summary>
        private static void Queue(Role role, int type)
        {
            Matches.Remove(role);
            KeyValuePair<Role, DateTime> waiting;
            // A waiting role whose connection closed, or whose client gave up after its 40 s
            // countdown (that sends no leave), is passed over.
            if (!Waiting.TryGetValue(type, out waiting) || waiting.Key == role || waiting.Key.Conn == null
                || DateTime.UtcNow - waiting.Value > TimeSpan.FromSeconds(40))
            {
                Waiting[type] = new KeyValuePair<Role, DateTime>(role, DateTime.UtcNow);
                return;
            }
            Waiting.Remove(type);
            Role first = waiting.Key;
            Match match = new Match { Id = _nextRoomId++, Type = type, Players = new[] { first, role } };
            foreach (Role p in match.Players)
            {
                Matches[p] = match;
                SendTo(p, (int)CMsgGoRoomResponse.Msg.MsgID, new CMsgGoRoomResponse { RoomID = match.Id, RoomServerID = 1, RoomType = (enRoomType)type });
            }
        }

        /// <summary>Marks the player heard this round; true once both are, and starts the next count.</summary>
        private static bool Hear(Match match, int player)
        {
            match.Heard[player] = true;
            if (!match.Heard[0] || !match.Heard[1])
            {
                return false;
            }
            match.Heard = new bool[2];
            return true;
        }

        /// <summary>
        /// The shooter's result decides: 0 keeps the turn, 1 passes it, 2 passes it with the ball in
        /// hand, 3 ends the game won by sucroleid (the client sends its own id when it won) or else
        /// lost by the shooter.
        /// </summary>
        private static void RoundEnd(Match match)
        {
            CMsg8BallRoundEndRequest end = match.ShooterEnd;
            match.ShooterEnd = null;
            Role shooter = match.Players[match.Shooter], other = match.Players[1 - match.Shooter];
            switch (end.result)
            {
                case (int)eBallResult.eBallResult_Pot:
                    break;
                case (int)eBallResult.eBallResult_End:
                    EndGame(match, end.sucroleid == shooter.Id ? shooter : other);
                    return;
                default:
                    match.Shooter = 1 - match.Shooter;
                    break;
            }
            RoundStart(match, end.result, end);
        }

        private static void RoundStart(Match match, int lastResult, CMsg8BallRoundEndRequest end)
        {
            for (int i = 0; i < 2; i++)
            {
                CMsg8BallRoundStartResponse start = new CMsg8BallRoundStartResponse
                {
                    selfstatus = i == match.Shooter ? 0 : 1, roleid = match.Players[match.Shooter].Id, LastResult = lastResult
                };
                if (end != null)
                {
                    start.balllist = end.balllist;
                    start.ballgroup.AddRange(end.ballgroup);
                }
                SendTo(match.Players[i], (int)CMsg8BallRoundStartResponse.Msg.MsgID, start);
            }
        }

        /// <summary>The winner takes the room's stake (its Ball1v1 row's qmingold) from the loser.</summary>
        private static void EndGame(Match match, Role winner)
        {
            match.Over = true;
            long stake = Rows[match.Type].qmingold;
            CMsg8BallEndGameResponse ended = new CMsg8BallEndGameResponse();
            foreach (Role p in match.Players)
            {
                long gold = p == winner ? stake : -stake;
                p.Gold += gold;
                ended.result.Add(new PB8BallEndResult { roleid = p.Id, result = (int)(p == winner ? Define.GameResult.Win : Define.GameResult.Lose), betgold = gold });
            }
            foreach (Role p in match.Players)
            {
                SendTo(p, (int)CMsg8BallEndGameResponse.Msg.MsgID, ended);
            }
        }

        private static void SendTo<T>(Role role, int id, T msg)
        {
            if (role.Conn != null)
            {
                Hall.Send(role.Conn, id, msg);
            }
        }
    }
}
