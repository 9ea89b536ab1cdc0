/*
 * Holds the state of a three-player room screen in a lazily created singleton reached through Ins:
 * bets, results, the incoming Playerlist and the seat table XingyunPlayer. LuckPlayerSort turns
 * Playerlist into seats 0–2. It rotates the list so that the local player, matched by
 * PlayerData.Ins.RoleID, lands in seat 1. Playerlist must be assigned before that call.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Manager;
using Assets.Resources.Config;
using roommessage;

namespace Assets.Scripts.DB
{
	public class XingyunsaichangUIDB
	{
		public int Cuowuma;//判断接口是否错误
		public bool Gamevictory;//游戏胜利判断
		public long Betgold;
		public int WhoPlayer;
		public bool BallNull;//球发的数量大于10适配判断
		public bool YesOrNoZidong;//是否选择的自动
		public long PlayerShotGold;//判断玩家下注
		public bool BallDisconnect=false;//球动画
		public bool FangqiOrbaodian;//判断放弃还是爆点
		
		
		public List<roommessage.PBRoleInfo> Playerlist;
		public List<int> ZongBallList= new List<int>();
		public int LuckType = 1;//幸运类型  1为幸运星 2为幸运牛  3为幸运28

		/// <summary>
		/// Keyed by seat number 0–2. Each LuckPlayerSort replaces every seat's entry with a new
		/// object, so fields set on the old entry, such as bets or ball lists, are dropped.
		/// </summary>
		public System.Collections.Generic.Dictionary<int,XIngyunplayer> XingyunPlayer = new Dictionary<int,XIngyunplayer> ();

		/// <summary>
		/// Not reset between calls: if no entry matches the local RoleID, the value from the
		/// previous call, or 0 the first time, decides the rotation.
		/// </summary>
		private int MyWeizhi;//判断自己的位置

		public bool Allinguomei = false;//全压

		public int Roundnumber;

		public bool YesOrNoAddEventManager;//是否添加了事件监听器

		public bool YesOrNoEnd;

		private static XingyunsaichangUIDB _data;
		public static XingyunsaichangUIDB Ins {
			get {
				if (_data == null) {
					
					_data = new XingyunsaichangUIDB ();
				}
				return _data;
			}
		}
		public void  LuckPlayerSort () 
		{
			// Any count other than exactly three returns without touching the seats.
			if(Playerlist.Count != 3)
				return;

			for(int i =0 ; i < Playerlist.Count ; i++)//判断玩家自己的位置
			{
                if (Playerlist[i].RoleID ==PlayerData.Ins.RoleID)
				{
					MyWeizhi = i;
				}
			}
			// Mapping from list index to seat: case 0 gives 0→1, 1→2, 2→0; case 1 keeps each
			// index; case 2 gives 0→2, 1→0, 2→1.
			switch(MyWeizhi)
			{
				case 0:
				{
						for(int i = 0; i < Playerlist.Count; i++)
						{
							int Num = i+1;
							if( Num > 2 )
								Num = 0;
							if(Ins.XingyunPlayer.ContainsKey(Num))
							{
								Ins.XingyunPlayer.Remove(Num);
							}

							Ins.XingyunPlayer.Add(Num,new XIngyunplayer{});
							Ins.XingyunPlayer[Num].Timeid = Playerlist[i].RoleID;
							Ins.XingyunPlayer[Num].HeadID = Playerlist[i].HeadID;
							Ins.XingyunPlayer[Num].PlayerName = Playerlist[i].Name;
							Ins.XingyunPlayer[Num].PlayerGold = Playerlist[i].Gold;
							Ins.XingyunPlayer[Num].SeatState = Num;
						}
					
				}break;

				case 1:
				{
					for(int i = 0; i < Playerlist.Count; i++)
					{
						int Num = i;
						if(Ins.XingyunPlayer.ContainsKey(Num))
						{
							Ins.XingyunPlayer.Remove(Num);
						}

						Ins.XingyunPlayer.Add(Num,new XIngyunplayer{});
						Ins.XingyunPlayer[Num].Timeid = Playerlist[i].RoleID;
						Ins.XingyunPlayer[Num].HeadID = Playerlist[i].HeadID;
						Ins.XingyunPlayer[Num].PlayerName = Playerlist[i].Name;
						Ins.XingyunPlayer[Num].PlayerGold = Playerlist[i].Gold;
						Ins.XingyunPlayer[Num].SeatState = Num;
					}
				}break;

				case 2:
				{
						for(int i = 0; i < Playerlist.Count; i++)
						{
							int Num = i-1;
							if( Num < 0 )
								Num = 2;
							if(Ins.XingyunPlayer.ContainsKey(Num))
							{
								Ins.XingyunPlayer.Remove(Num);
							}
							
							Ins.XingyunPlayer.Add(Num,new XIngyunplayer{});
							Ins.XingyunPlayer[Num].Timeid = Playerlist[i].RoleID;
							Ins.XingyunPlayer[Num].HeadID = Playerlist[i].HeadID;
							Ins.XingyunPlayer[Num].PlayerName = Playerlist[i].Name;
							Ins.XingyunPlayer[Num].PlayerGold = Playerlist[i].Gold;
							Ins.XingyunPlayer[Num].SeatState = Num;
						}
				}break;

			}
		}
	}
}
