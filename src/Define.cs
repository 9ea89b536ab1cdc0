/*
 * Collects the shared constants, enums and small helpers for the pool table's physics and UI. The
 * collision code reads the radius, the table half-extents and the friction and cushion
 * coefficients from here. It reports each predicted hit as a BallCollision, and the constructor
 * picked for the kind of hit fills either a second ball, a cushion angle or a contact point. The
 * helpers convert between UI and table coordinates, truncate floats through fixed-point integers,
 * and forward calls to the Android activity.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 全局变量定义.
/// </summary>
public class Define : MonoBehaviour
{
		/// <summary>
		/// PlayerData.ResetBalls swaps the two ball sets only for ColorBall. The values are
		/// explicit, so reordering members keeps each number.
		/// </summary>
		public enum GameResult
		{
				    Angle = 0,
					Shot = 1,
					Lose = 2,
					Win = 3,
					MyTurn=4,
					NotMyTurn=5,
					FullBall=6,
					ColorBall=7,
					WhiteBallPos=8
		}
	public enum MoneyType{Gold,Diamond}
	public enum MoneyFrom{Refresh,Win}




	//圆周率
	public const float PI = 3.1415f;
	//1.5708 = 半圆周率(90度）
	public const float HALF_PI = 1.5708f;
	//3PI/2 （=4.7123890)
	public const float THREE_HALVES_PI = 4.71239f;
	//圆心角数量
	public const int Circle = 360;
		/// <summary>
		/// Ball radius.
		/// </summary>
		public const float Radius = 0.04f;
		public const float LookingRadiu = 0.0405f;
		//球洞的半径
		public const float PocketRadius = 0.059f;
		//减速水平运动速度 摩擦来源 桌面+球的垂直压力
		public const float COE = 0.1f;
		public const float SpeedNum = 0.001f;
		//球台长度
		public const float PositionX = 1.131f;
		//球台宽度
		public const float PositionY = 0.561f;
		/// <summary>
		/// PositionUI2Table subtracts OffSetPositionY from UI y before scaling, and
		/// PositionTable2UI adds it back after, so the two invert each other. Neither conversion
		/// reads OffSetPositionX.
		/// </summary>
		public const float OffSetPositionX = 0f;
		public const float OffSetPositionY = -55f;
		/// <summary>
		/// These UI extents scale to the table half-extents PositionX and PositionY: UI (485, 185)
		/// gives ratioY (185+55)/240 = 1 and so table (1.131, 0.561).
		/// </summary>
		public const float UIPositionX = 485f;
		public const float UIPositionY = 240f;
		//最大力度值
	public const float CUE_PROPERTIES_MAX_POWER	 = 685f;
public const float BALL_TOWARDS_POCKET_SPEED = 120f;
public const float BALL_IN_POCKET_SPEED = 1.5f;
		//球与球碰撞
		public const float Ball2Ball = 0.407f;
		//球体回旋系数
		public const float CUSHION_SPIN_RATIO = 0.54f;
		//弹性系数（反弹）
		public const float COEFFICIENT_OF_RESTITUTION = 0.804f;
		//基本系数
		public const float FIVE_DIV_TWO	= 2.5f;
		/// <summary>
		/// Two div seven value2/7.
		/// </summary>
	public const float TWO_DIV_SEVEN = 0.285714f;
		//球转动时与桌面的系数
		public const float COEFFICIENT_OF_SPINNING_FRICTION = 0.025f;
		//球滚动时与桌面的系数
		public const float COEFFICIENT_OF_ROLLING_FRICTION = 0.0111f;
		//球滑动时与桌面的系数
		public const float COEFFICIENT_OF_SLIDING_FRICTION = 0.1f;
		//重力加速度
		public const float GRAVITATIONAL_FORCE = 9.8f;
		//天然趋近于0
		public const float ALMOST_ZERO = 0.00000000001f;
		//炮球的头像的文件相对路径前缀
		public const string Ball2DPath1 = "Textures/ui/8ball/player/";
		public const string Ball2DPath2 = "Textures/ui/8ball/player/";
		//场景名
		public const string Scene_8ball = "8Ball";
		public const string Scene_MainUI = "MainUI";
		//分隔符
		public const string SplitSign = "_";

		/// <summary>
		/// Passed as the Java method name in AndroidCall, so the activity needs a method of this
		/// name that takes two strings.
		/// </summary>
		public const string CallSimple = "Call";
		public const string LoginSimple = "Login";
		public const string CreditSimple = "Credit";

      

		/// <summary>
		/// Created on the first Android call and reused by every later call.
		/// </summary>
		private static AndroidJavaClass AndroidJC = null;
		public static void AndroidCall (string methodName, string param)
		{
			// Only a real Android player continues; editors and every other platform return.
			if (Application.platform != RuntimePlatform.Android || Application.platform==RuntimePlatform.WindowsEditor || Application.platform==RuntimePlatform.OSXEditor) {
								return;
						}
								if (AndroidJC == null) {
										AndroidJC = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
								}
								// The current activity is fetched again on every call, not cached.
								AndroidJavaObject _androidJO = AndroidJC.GetStatic<AndroidJavaObject> ("currentActivity");
								_androidJO.Call (CallSimple, methodName, param);
		}
		/// <summary>
		/// Maps CLR full names to System.Type for six numeric types. The indexer throws on any
		/// other name, so unknown names need TryGetValue.
		/// </summary>
		public static Dictionary<string,System.Type> SystemTypeNameList= new Dictionary<string,System.Type>(){
				{"System.Int32",typeof(int)},
				{"System.Single",typeof(float)},
				{"System.Double",typeof(double)},
				{"System.Int64",typeof(long)},
				{"System.UInt64",typeof(ulong)},
				{"System.UInt32",typeof(uint)},
		};
		/// <summary>
		/// Fixed-point with 4 or 5 decimals, truncating toward zero. Any other num gives 0; 1.23456
		/// with 4 gives 12345.
		/// </summary>
		public static  int GetFloat2int(float value,int num)
		{
			int temp = 0;
			if(num == 4)
			{
				// The cast truncates toward zero, so -1.23456 gives -12345. Magnitudes above about
				// 214748 do not fit in int at this scale.
				temp = (int)(value *10000);
			}
			if(num == 5)
			{
				temp =  (int)(value *100000);
			}
			return temp;
		} 
		/// <summary>
		/// Reverses GetFloat2int for 4 or 5 decimals; any other num returns 0, not the value.
		/// </summary>
		public static  float GetInt2Float(int value,int num)
		{
			float temp = 0;
			if(num == 4)
			{
				temp =  value/((float)10000);
			}
			if(num == 5)
			{
				temp =  value/((float)100000);
			}
			return temp;
		}
	/// <summary>
	/// Truncates to num decimals by a round trip: 1.23456 with 4 becomes 12345 and then about
	/// 1.2345, within float precision.
	/// </summary>
	public static  float FormatFloat(float value, int num)
		{
			return GetInt2Float(GetFloat2int(value,num),num);
		}
		  
		
		
		/// <summary>
		/// UI space to table space: an x of 485 maps to 1.131, and y is shifted by the -55 offset
		/// first.
		/// </summary>
		public static Vector2 PositionUI2Table (Vector2 uiPosition)
		{
				Vector2 tablePos = new Vector2 ();
				float ratioX = uiPosition.x / UIPositionX;
				float ratioY = (uiPosition.y - OffSetPositionY) / UIPositionY;
				tablePos.x = PositionX * ratioX;
				tablePos.y = PositionY * ratioY;
				return tablePos;
		}
	
		/// <summary>
		/// table (1.131, 0) gives UI (485, -55), because the offset is added after scaling.
		/// </summary>
		public static Vector2 PositionTable2UI (Vector2 tablePos)
		{
				Vector2 uiPosition = new Vector2 ();
				float ratioX = tablePos.x / Define.PositionX;
				float ratioY = tablePos.y / Define.PositionY;
				uiPosition.x = Define.UIPositionX * ratioX;
				uiPosition.y = Define.UIPositionY * ratioY + OffSetPositionY;
				return uiPosition;
		}
	
		
		/// <summary>
		/// time orders the candidate hits, and the earliest one wins. Force is the relative speed
		/// for a ball pair and the moving ball's own speed for cushions and points.
		/// </summary>
		public class BallCollision
		{
			public float Force;
				public float time;
				public BallController ball1;
				public BallController ball2;
				public CollisionType Type;
				/// <summary>
				/// Cushion angle in radians, set only by the BallLine constructor and passed to
				/// HandleBallLine.
				/// </summary>
				public float Theta;
				/// <summary>
				/// Contact point in table coordinates, set only by the BallPoint constructor.
				/// </summary>
				public Vector2 Point;
				
				public BallCollision (float  itime, BallController iball1,
		             BallController iball2, CollisionType type, float force)
				{
						time = itime;
						ball1 = iball1;
						ball2 = iball2;
						Type = type;
					Force = force;
				}
				
				public BallCollision (float itime, BallController iball1, float theta, CollisionType type, float force)
				{
						time = itime;
						ball1 = iball1;
						Theta = theta;
						Type = type;
					Force = force;
				}
		
				public BallCollision (float itime, BallController iball1, Vector2 point, CollisionType type, float force)
				{
						time = itime;
						ball1 = iball1;
						Point = point;
						Type = type;
					Force = force;
				}
		
				public BallCollision ()
				{
						// The default object means no collision: time float.MaxValue loses every
						// earliest-time comparison.
						time = float.MaxValue;
						// Type stays 0, which is no CollisionType member, so a no-hit result shows
						// in its time or its null ball1, not in Type.
						ball1 = null;
						ball2 = null;
				}
		}
		
	/// <summary>
	/// Ball state. 球的状态
	/// </summary>
	public enum BallState{
		Normal=1,
		/// <summary>
		/// MoveBall sinks a ball only when it is In_Pocket and also a TrueBall.
		/// </summary>
		In_Pocket = 2,
		DownTable=3
	}
	
	/// <summary>
	/// Ball type. 球的类型
	/// </summary>
	public enum BallType
	{
		TrueBall = 1,
		VirtualBall = 2
	}
	
	/// <summary>
	/// 碰撞类型
	/// </summary>
	public enum CollisionType
	{
		/// <summary>
		/// Picks the handler: BallBall reads ball2, BallLine reads Theta and BallPoint reads Point.
		/// </summary>
		BallBall = 1, BallLine = 2, BallPoint = 3
	}
}
