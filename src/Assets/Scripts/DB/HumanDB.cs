/*
 * Keeps the local player's client state in one lazily created PlayerData reached through Ins,
 * whose constructor is private: balances, bag items, avatar, opponent data and per-game ball and
 * shot state. SetPlayerData and the BagItems setter take incoming resource and item messages, and
 * the setter also passes equipped items to SkinManager. Init must run before a game because it
 * creates CurrentBalls, Main_Balls and Other_Balls, which ResetBalls and CheckCurrentBalls read.
 * ColliderFunction reads BallFlag from the same instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using resourcemessage;
using roommessage;
using Assets.Scripts.Manager;
using Assets.Scripts.DB;
using Assets.Resources.Config;

namespace Assets.Scripts.DB
{
	public class PlayerData
	{
		public List<int> HeadListEnable=new List<int>();
		public List<int> HeadListDisable=new List<int>();

		public bool IsNeedRename = false;		//是否要进行改名操作 是否改名的判断功能
		public int RoomType = 0;  //新手场0 普通场1 初级1
		public int HeadIndex = 0;
		public int IsFenQiu = -1;
		public int BallStartFlag = -1;
		public bool IsShowAnnounce=true;
		public int EnemyHead = 0;
		//FirstEnterController
		public int MyRankScore = -1;
		public int MyRankGold = -1;

		//CalculateInfo
		public long EnemyRoleId = 0;
		private static PlayerData _data;
		//MainController
		public bool IsEnterBall=false;
		public bool IsShot = false;
		public bool IsRobot = false;//初始化认为不是机器人AI
		public bool IsSelf = false;

		public bool IsOffLine = false; //代表是否是离线请求
		public long RoleID;

		//ServerConnect
		public string PlayerName = "XXX";
		public string EnemyName = "一个对手";
		public int EntityID = 0;
		/// <summary>
		/// Loaded by a field initialiser, so the first Ins access also loads this sprite through
		/// LoadManager.
		/// </summary>
		public Sprite MyCurrentHeadUrl = LoadManager.Ins.LoadSprite("Textures/ui/touxiang/touxiangnv_1");
		//随机球的坐标
		public List<int> ShotRandomX;
		public List<int> ShotRandomY;
		public System.Collections.Generic.Dictionary<long, PlayerVo> Players = new Dictionary<long, PlayerVo>();
		//ui
		public long Gold = 0;
		public long Diamond = 0;

		public long WinGold = 0;
		public long LoseGold = 0;
		public static bool IsShowNine = false;
		public static bool IsQiuGanRotate;
		
		//玩家球信息
		public List<int> Main_Balls;
		public List<int> Other_Balls;
		

		public int ShotBall = 0;
		public int ShotNum = 0;
		public bool BallFlag;
		public int IsLianji = 0;
		public bool GameType = false;//false执行进球 true 进行立即结算

		public float englishX = 0;
		public float englishY = 0;
		
		public bool IsMoveWhiteBall = false;
		
		private PlayerData ()
		{
			PlayerVo = new PlayerVo ();
		}
		
		public static PlayerData Ins {
			get {
				if (_data == null) {
					
					_data = new PlayerData ();
				}
				return _data;
			}
		}

		public List<int> CurrentBalls;
		public int FirstShotBall; 
		public FightType Type = FightType.Player;
		public int RangNum = 0;
		public bool ShowResult = false;  
		public bool Win = false;
		
		public PlayerVo PlayerVo { get; private set; }
		
		private List<resourcemessage.PBItem> _bagItems = new List<resourcemessage.PBItem> ();

		/// <summary>
		/// Assigning stores the given list itself rather than a copy, then scans it: each item with
		/// Status 1 counts as equipped, and its TempID goes to CurQiuganTempId when qType is 1 and
		/// to CurTableClothTempId when qType is 2. Other qType values are skipped. Adding to the
		/// list later does not run this sync.
		/// </summary>
		public List<resourcemessage.PBItem> BagItems {
			get{ return _bagItems; }
			set {
				_bagItems = value;
				foreach (var item in _bagItems) {
					
					var vo= DBTableMgr.Ins.GetDBItemVObyKey (item.TempID);
					if(item.Status==1)//这个物品是当前的皮肤 同步皮肤名称
					{
						switch (vo.qType)
						{
						case 1:
							SkinManager.Ins ().CurQiuganTempId=item.TempID;
							break;
						case 2:
							SkinManager.Ins ().CurTableClothTempId=item.TempID;
							break;
						default:
							break;
						}
						
					}
				}
			}
		}
		//物品id  在列表中的索引
		public int FindItemIndexInItems (int itemid)
		{
			for (int i = 0; i < BagItems.Count; i++) {
				var item=BagItems[i];
				
				if(item.TempID==itemid)
					return i;
			}
			return -1;
		}
		
		/// <summary>
		/// Overwrites, rather than adds to, the matching balance with resource.num; any other
		/// resource type leaves state unchanged.
		/// </summary>
		public void SetPlayerData (PBUpdateResource resource)
		{
			switch (resource.type) {
			case EResourceType.EResourceType_Diamond:
				Diamond = resource.num;
				break;
			case EResourceType.EResourceType_Gold:
				Gold = resource.num;
				break;
			default:
				break;
			}
		}
		
		/// <summary>
		/// Puts 1–7 into Main_Balls and 9–15 into Other_Balls, so 8 is in neither, and starts
		/// CurrentBalls empty. Also resets shot, spin and flag state, including the statics
		/// IsShowNine, IsQiuGanRotate and MainUpdate.IsMoving.
		/// </summary>
		public void Init ()
		{

			CurrentBalls = new List<int>();
			Main_Balls = new List<int>();
			for (int m = 1; m < 8; m++)
			{
				Main_Balls.Add(m);
			}
			Other_Balls = new List<int>();
			for (int n = 9; n < 16; n++)
			{
				Other_Balls.Add(n);
			}
			ShotBall = 0;
			ShotNum = 0;
			BallFlag = true;
			IsLianji = 0;
			englishX = 0;
			englishY = 0;
			IsShowNine = false;
			IsQiuGanRotate = true;
			MainUpdate.IsMoving = false;
			GameType = false;
			IsMoveWhiteBall = false;  
			IsEnterBall = false;//当前母球进球状态
			IsFenQiu = -1;
			BallStartFlag = -1;
		}
		
		/// <summary>
		/// Only a ColorBall result swaps the groups; any other result leaves them as they are.
		/// Example: Main 1–7 and Other 9–15 become Main 9–15, which is the former Other list object
		/// itself, and Other a fresh copy of 1–7.
		/// </summary>
		public void ResetBalls(Define.GameResult type)
		{
			if (type == Define.GameResult.ColorBall)
			{
				List<int> tempList=new List<int>();
				for (int i = 0; i < Main_Balls.Count; i++)
				{
					tempList.Add(Main_Balls[i]);
				}
				Main_Balls = Other_Balls;
				Other_Balls = new List<int>();
				for (int j = 0; j < tempList.Count; j++)
				{
					Other_Balls.Add(tempList[j]);
				}
			}
		}

        public bool AdjustSomeItemIsinBag(int id)//确认真实数据
        {
            PBItem pitem = PlayerData.Ins.BagItems.Find(item => item.TempID == id);
            return  pitem == null;
        }

        public PBItem GetItemById(int itemId)
        {
           
            PBItem pitem = PlayerData.Ins.BagItems.Find(item => item.TempID == itemId);
            return pitem;
            
        }

		public bool CheckCurrentBalls (int ballNum)
		{
			for (int i = 0; i < CurrentBalls.Count; i++)
			{
				if (CurrentBalls[i] == ballNum)
				{
					return true;
				}
			}
			return false;
		}

		public enum FightType
		{
			Player,AI,Self
		}
	}

	public class PlayerVo
	{
		public long ID;
		public string Name;
		public int HeadIndex;
	}
}
