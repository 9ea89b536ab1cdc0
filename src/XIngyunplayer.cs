/*
 * Plain field holder for one seated player; XingyunsaichangUIDB.LuckPlayerSort fills Timeid,
 * HeadID, PlayerName, PlayerGold and SeatState.
 */
using System.Collections.Generic;

public class XIngyunplayer
{
	public long Timeid;
	public string PlayerName;
	public int HeadID;
	public long PlayerGold;
	public long PlayerShotGold;
	public int SeatState;
	public int Lucky28ShotType;
	public bool Victoryfailure;
	public long AddGold;
	public int GameJieguo;
	public List<int> PlayerBallList = new List<int>();
}
