// Stand-in for the game server: the lucky-28 room, room types 5-8 (tiers 1-4 of the client's own
// Lucky28 table). Three seats; the seats no other client takes within a short wait go to stand-in
// players, who take their turns on their own. Each seat starts with one hidden ball; a shoot takes
// the stake and deals a random ball that is left, "no ball" takes the stake only, give up leaves
// the game. Seen balls that reach 28 put a seat out (the client's rule). After the tier's rounds, or
// when one seat is left, the seat in with the most points takes the pot.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Assets.Resources.Config;
using ProtoBuf;
using resourcemessage;
using roommessage;

namespace GameServer
{
    public static class Lucky28
    {
        /// <summary>The Notify codes: gold below the tier's qmingold at login-room, and before a next game.</summary>
        private const int GoldBelowRoom = -2801, CannotContinue = -2802;
        // The waits: for other clients to take the seats, from prepare to start, a stand-in's turn,
        // and a client's turn (the client's own 14 s timer and a second).
        private const int SeatWaitMs = 3000, PrepareMs = 3000, StandInMs = 2000, TurnMs = 15000;

        private class Seat
        {
            public Role Role;
            public bool StandIn, Out, Settled;
            public long Bet;
            public List<int> Balls = new List<int>();
            public int Seen { get { return Balls.Skip(1).Sum(); } }
        }

        private class Room
        {
            public int Id, Type, Round, Turn, Stake, Seq;
            public DBLucky28VO Row;
            public bool Matched, Playing;
            public List<Seat> Seats = new List<Seat>();
            public List<int> Left = new List<int>();
            // The timer of the step to come, held so that it is not collected.
            public Timer Timer;
            public IEnumerable<Seat> Clients { get { return Seats.Where(s => !s.StandIn); } }
        }

        private static readonly List<Room> Rooms = new List<Room>();
        private static readonly System.Random Rand = new System.Random();
        private static int _nextRoom = 1;
        private static long _nextStandIn = 1000001;

        /// <summary>Answers a lucky-28 room message; false for any other message id or room type.</summary>
        public static bool Handle(Conn conn, int id, MemoryStream body)
        {
            Role role = conn.Role;
            if (role == null)
            {
                return false;
            }
            Room room = Rooms.Find(r => r.Seats.Exists(s => s.Role == role && !s.StandIn));
            Seat seat = room == null ? null : room.Seats.Find(s => s.Role == role && !s.StandIn);
            long at = body.Position;
            switch (id)
            {
                case (int)CMsgLoginRoomRequest.Msg.MsgID:
                    int type = Serializer.Deserialize<CMsgLoginRoomRequest>(body).RoomType;
                    if (type < 5 || type > 8)
                    {
                        break;
                    }
                    if (room != null)
                    {
                        Leave(room, seat);
                    }
                    LoginRoom(conn, type);
                    return true;
                case (int)CMsg8BallLeaveMatchRequest.Msg.MsgID:
                    enRoomType leaveType = Serializer.Deserialize<CMsg8BallLeaveMatchRequest>(body).roomtype;
                    if (leaveType < enRoomType.RT_LUCKY28_LV1 || leaveType > enRoomType.RT_LUCKY28_LV4)
                    {
                        break;
                    }
                    // Only a seat still waiting leaves; the leave-match that PickUI sends as it closes on a
                    // match is let be.
                    if (room != null && !room.Matched)
                    {
                        Leave(room, seat);
                        Hall.Send(conn, (int)CMsg8BallLeaveMatchResponse.Msg.MsgID, new CMsg8BallLeaveMatchResponse { result = 0, roomtype = leaveType });
                    }
                    return true;
                case (int)CMsgJoinGameRequest.Msg.MsgID:
                    if (room == null || !room.Matched)
                    {
                        break;
                    }
                    CMsgJoinGameResponse join = new CMsgJoinGameResponse { Result = 0, GoRoomType = EGoRoomType.EGoRoomType_Room, RoomType = (enRoomType)room.Type };
                    join.RoleInfos.AddRange(room.Seats.Select(s => new PBRoleInfo { RoleID = s.Role.Id, Name = s.Role.Name, HeadID = s.Role.Head, Gold = s.Role.Gold }));
                    Hall.Send(conn, (int)CMsgJoinGameResponse.Msg.MsgID, join);
                    seat.Settled = true;
                    // The table view registers its listeners on its first frame: prepare a little later.
                    if (room.Clients.All(s => s.Settled)) Schedule(room, 1000, () => Prepare(room));
                    return true;
                case (int)CMsgLucky28ShotRequest.Msg.MsgID:
                    CMsgLucky28ShotRequest shot = Serializer.Deserialize<CMsgLucky28ShotRequest>(body);
                    if (room == null)
                    {
                        break;
                    }
                    if (room.Playing && room.Seats[room.Turn] == seat)
                    {
                        Shot(room, seat, shot.shottype, shot.bettype);
                    }
                    return true;
                case (int)CMsgLucky28SettlementEndRequest.Msg.MsgID:
                    if (room == null)
                    {
                        break;
                    }
                    seat.Settled = true;
                    if (!room.Playing && room.Clients.All(s => s.Settled)) Prepare(room);
                    return true;
                case (int)CMsgLeaveRoomRequest.Msg.MsgID:
                    if (room == null)
                    {
                        break;
                    }
                    Leave(room, seat);
                    return true;
            }
            body.Position = at;
            return false;
        }

        /// <summary>Seats the role in a waiting room of the type (a new one fills its empty seats after SeatWaitMs); a negative Result when its gold is below the tier's qmingold.</summary>
        private static void LoginRoom(Conn conn, int type)
        {
            DBLucky28VO row = DBTableMgr.Ins.GetDBLucky28VObyKey(type - 4);
            if (conn.Role.Gold < row.qmingold)
            {
                Hall.Send(conn, (int)CMsgLoginRoomResponse.Msg.MsgID, new CMsgLoginRoomResponse { Result = GoldBelowRoom });
                return;
            }
            Hall.Send(conn, (int)CMsgLoginRoomResponse.Msg.MsgID, new CMsgLoginRoomResponse { Result = 0 });
            Room room = Rooms.Find(r => r.Type == type && !r.Matched);
            if (room == null)
            {
                room = new Room { Id = _nextRoom++, Type = type, Row = row };
                Rooms.Add(room);
                Room waiting = room;
                Schedule(room, SeatWaitMs, () => Match(waiting));
            }
            room.Seats.Add(new Seat { Role = conn.Role });
            if (room.Seats.Count == 3)
            {
                Match(room);
            }
        }

        /// <summary>Fills the empty seats with stand-in players and sends each client to the room.</summary>
        private static void Match(Room room)
        {
            var names = DBTableMgr.Ins.DBPlayernameVODic.Values.ToList();
            while (room.Seats.Count < 3)
            {
                DBPlayernameVO name = names[Rand.Next(names.Count)];
                room.Seats.Add(new Seat { StandIn = true, Role = new Role
                {
                    Id = _nextStandIn++, Name = name.qplayernamexing + name.qplayernameming,
                    Head = Rand.Next(1, DBTableMgr.Ins.DBPlayericonVODic.Count + 1), Gold = StandInGold(room.Row)
                } });
            }
            room.Matched = true;
            foreach (Seat s in room.Clients)
            {
                Send(s, (int)CMsgGoRoomResponse.Msg.MsgID, new CMsgGoRoomResponse { RoomID = room.Id, RoomServerID = 1, RoomType = (enRoomType)room.Type });
            }
        }

        private static long StandInGold(DBLucky28VO row)
        {
            return Rand.Next(row.qmingold * 10, Math.Max(row.qmingold * 10, row.qmaxgold) + 1);
        }

        /// <summary>Before each game: a client whose gold is below the tier's qmingold cannot continue; stand-ins short of it get new gold.</summary>
        private static void Prepare(Room room)
        {
            foreach (Seat s in room.Seats.ToList())
            {
                if (s.StandIn && s.Role.Gold < room.Row.qmingold)
                {
                    s.Role.Gold = StandInGold(room.Row);
                }
                else if (!s.StandIn && (s.Role.Conn == null || s.Role.Gold < room.Row.qmingold))
                {
                    Send(s, (int)CMsg8BallCannotContinueResponse.Msg.MsgID, new CMsg8BallCannotContinueResponse { roomtype = (enRoomType)room.Type, result = CannotContinue });
                    Ghost(s);
                }
            }
            if (!room.Clients.Any())
            {
                Close(room);
                return;
            }
            foreach (Seat s in room.Clients)
            {
                Send(s, (int)CMsgLucky28PrepareResponse.Msg.MsgID, new CMsgLucky28PrepareResponse());
            }
            Schedule(room, PrepareMs, () => Start(room));
        }

        /// <summary>Deals each seat its hidden ball from 1-15 and gives the first seat its shot.</summary>
        private static void Start(Room room)
        {
            room.Left = Enumerable.Range(1, 15).ToList();
            foreach (Seat s in room.Seats)
            {
                s.Balls = new List<int> { Deal(room) };
                s.Bet = 0;
                s.Out = false;
                s.Settled = s.StandIn;
            }
            room.Round = 1;
            room.Stake = 1;
            room.Playing = true;
            foreach (Seat s in room.Clients)
            {
                Send(s, (int)CMsgLucky28StartResponse.Msg.MsgID, new CMsgLucky28StartResponse { roundinfo = Info(room, s) });
            }
            Turn(room, 0);
        }

        private static int Deal(Room room)
        {
            int ball = room.Left[Rand.Next(room.Left.Count)];
            room.Left.Remove(ball);
            return ball;
        }

        /// <summary>The round as one client sees it: the other seats' hidden balls as 0.</summary>
        private static PBLucky28RoundInfo Info(Room room, Seat viewer)
        {
            PBLucky28RoundInfo info = new PBLucky28RoundInfo();
            foreach (Seat s in room.Seats)
            {
                PBLucky28RoleInfo r = new PBLucky28RoleInfo { roleid = s.Role.Id, betgold = s.Bet, remaingold = s.Role.Gold };
                r.balllist.AddRange(s.Balls.Select((b, i) => i == 0 && s != viewer ? 0 : b));
                info.roleinfos.Add(r);
            }
            info.leftballlist.AddRange(room.Left);
            return info;
        }

        /// <summary>Tells every client whose shot it is; a stand-in shoots after StandInMs, a client that does not shoot within TurnMs gives up.</summary>
        private static void Turn(Room room, int index)
        {
            room.Turn = index;
            Seat seat = room.Seats[index];
            foreach (Seat s in room.Clients)
            {
                Send(s, (int)CMsgLucky28ShotRoleResponse.Msg.MsgID, new CMsgLucky28ShotRoleResponse { shotroleid = seat.Role.Id, roundnum = room.Round });
            }
            if (seat.StandIn)
            {
                Schedule(room, StandInMs, () => StandInShot(room, seat));
            }
            else
            {
                Schedule(room, TurnMs, () => Shot(room, seat, eLucky28ShotType.eLucky28ShotType_GiveUp, eLucky28BetType.eLucky28BetType_None));
            }
        }

        /// <summary>A stand-in calls the table's stake: it shoots in round 1 and under 18 seen points, gives up from 24, else takes no ball.</summary>
        private static void StandInShot(Room room, Seat seat)
        {
            eLucky28ShotType type = room.Round == 1 || seat.Seen < 18 ? eLucky28ShotType.eLucky28ShotType_Yes
                : seat.Seen >= 24 ? eLucky28ShotType.eLucky28ShotType_GiveUp : eLucky28ShotType.eLucky28ShotType_No;
            Shot(room, seat, type, type == eLucky28ShotType.eLucky28ShotType_GiveUp ? eLucky28BetType.eLucky28BetType_None : (eLucky28BetType)room.Stake);
        }

        /// <summary>The stake of a bet tier: its qbetgold column, 0 for none.</summary>
        private static long Stake(DBLucky28VO row, eLucky28BetType bet)
        {
            return bet == eLucky28BetType.eLucky28BetType_None ? 0 : Convert.ToInt64(row["qbetgold" + (int)bet]);
        }

        /// <summary>
        /// Give up leaves the game; a shoot or no ball takes the stake (all that is left when the gold
        /// is short), and a shoot deals a ball that is left. Every client gets the result.
        /// </summary>
        private static void Shot(Room room, Seat seat, eLucky28ShotType type, eLucky28BetType bet)
        {
            int ball = 0;
            if (type == eLucky28ShotType.eLucky28ShotType_GiveUp)
            {
                seat.Out = true;
                bet = eLucky28BetType.eLucky28BetType_None;
            }
            else
            {
                long stake = Math.Min(Stake(room.Row, bet), seat.Role.Gold);
                seat.Role.Gold -= stake;
                seat.Bet += stake;
                room.Stake = Math.Max(room.Stake, (int)bet);
                if (type == eLucky28ShotType.eLucky28ShotType_Yes && room.Left.Count > 0)
                {
                    seat.Balls.Add(ball = Deal(room));
                    seat.Out = seat.Seen >= 28;
                }
            }
            foreach (Seat s in room.Clients)
            {
                Send(s, (int)CMsgLucky28ShotResultResponse.Msg.MsgID, new CMsgLucky28ShotResultResponse
                {
                    shotroleid = seat.Role.Id, getball = ball, shottype = type, bettype = bet, roundinfo = Info(room, s)
                });
            }
            Next(room);
        }

        /// <summary>The next seat still in, in this round or the next; the end after the tier's last round or when one seat is left.</summary>
        private static void Next(Room room)
        {
            List<Seat> inPlay = room.Seats.Where(s => !s.Out).ToList();
            if (inPlay.Count <= 1)
            {
                End(room);
                return;
            }
            int next = room.Seats.FindIndex(room.Turn + 1, s => !s.Out);
            if (next < 0)
            {
                if (++room.Round > room.Row.qmaxround)
                {
                    End(room);
                    return;
                }
                next = room.Seats.FindIndex(s => !s.Out);
            }
            Turn(room, next);
        }

        /// <summary>The seat in with the most points (hidden ball included) wins the pot: result 0 for it, 1 for the others, every ball shown.</summary>
        private static void End(Room room)
        {
            room.Playing = false;
            room.Seq++;
            Seat winner = room.Seats.Where(s => !s.Out).OrderByDescending(s => s.Balls.Sum()).FirstOrDefault();
            long pot = room.Seats.Sum(s => s.Bet);
            if (winner != null)
            {
                winner.Role.Gold += pot;
            }
            CMsgLucky28EndResponse end = new CMsgLucky28EndResponse();
            foreach (Seat s in room.Seats)
            {
                PBLuckey28EndGame r = new PBLuckey28EndGame
                {
                    roleid = s.Role.Id, addgold = s == winner ? pot : 0, totalgold = s.Role.Gold,
                    result = s == winner ? EGameResult.EGameResult_Succeed : EGameResult.EGameResult_Failure
                };
                r.balllist.AddRange(s.Balls);
                end.results.Add(r);
            }
            foreach (Seat s in room.Clients)
            {
                Send(s, (int)CMsgLucky28EndResponse.Msg.MsgID, end);
            }
        }

        /// <summary>A client leaving: a waiting seat is freed, a matched one goes on as a stand-in out of this game (so the other clients' seats stay); a room with no client closes.</summary>
        private static void Leave(Room room, Seat seat)
        {
            if (room.Matched) Ghost(seat); else room.Seats.Remove(seat);
            if (!room.Clients.Any())
            {
                Close(room);
            }
            else if (room.Playing && room.Seats[room.Turn] == seat)
            {
                Next(room);
            }
            else if (!room.Playing && room.Matched && room.Clients.All(s => s.Settled))
            {
                Prepare(room);
            }
        }

        private static void Ghost(Seat seat)
        {
            seat.StandIn = true;
            seat.Out = true;
            seat.Role = new Role { Id = seat.Role.Id, Name = seat.Role.Name, Head = seat.Role.Head, Gold = seat.Role.Gold };
        }

        private static void Close(Room room)
        {
            room.Seq++;
            Rooms.Remove(room);
        }

        private static void Send<T>(Seat seat, int id, T msg)
        {
            if (seat.Role.Conn != null)
            {
                Hall.Send(seat.Role.Conn, id, msg);
            }
        }

        /// <summary>Runs the step after the wait under the hall's lock, unless the room has moved on (a later step was scheduled, or it closed).</summary>
        private static void Schedule(Room room, int ms, Action step)
        {
            int seq = ++room.Seq;
            room.Timer = new Timer(_ =>
            {
                lock (Hall.Lock)
                {
                    if (room.Seq == seq) step();
                }
            }, null, ms, Timeout.Infinite);
        }
    }
}
