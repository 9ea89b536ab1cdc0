/*
 * Gives every caller the same lazily created EventDispatch and holds the string names that events
 * are registered and dispatched under. Listeners match only on the string value, so senders and
 * receivers must use the same field or literal.
 */
using wing.eventw;

public class EventManager
{
    private static EventDispatch _ins;

    /// <summary>
    /// Created on first access and returned unchanged on each later one.
    /// </summary>
    public static EventDispatch Ins
    {
        get
        {
            if (_ins == null)
            {
                _ins = new EventDispatch();
            }
            return _ins;
        }
    }

    public static string SdkLoginSucceed = "sdkloginsucceed";
    /// <summary>
    /// Dispatched by HttpManager after a reply whose errorcode equals GameEnum.Errorcode.
    /// </summary>
    public static string HttpSucceed = "httpsucceed";

    public static string XingyunSucceed = "xingyunSucceed";
    public static string XingyunFightingSucceed = "xingyunFightingSucceed";
    /// <summary>
    /// Its value ends in Fail, not Match; listeners registered with this field still receive it.
    /// </summary>
    public static string XingyunFightingMatch = "xingyunFightingFail";
    public static string LuckGunchufangjian = "LuckGunchufangjian";
    public static string MatchingSucceed = "matchingSucceed";

    public static string OnRechargeResponse = "onRechargeResponse";

	/// <summary>
	/// Names used for eight-ball game events.
	/// </summary>
	public static string EightKickBall = "eightkickball";
	public static string EightBallPosition = "eightballposition";
	public static string EightBallMyTurn = "eightballmyturn";
	public static string EightBallNoMyTurn = "eightballnomyturn";
	public static string EightBallLose = "eightballlose";
	public static string EightBallWin = "eightballwin";
	public static string Click8Ball = "click8ball";

	/// <summary>
	/// Names used for the Lucky28 game's phases and shots.
	/// </summary>
	public static string Lucky28Prepare = "lucky28prepare";
	public static string Lucky28Start = "lucky28start";
	public static string Lucky28End = "lucky28end";
	public static string Lucky28ShotRole = "lucky28shotrole";
	public static string Lucky28ShotResult = "lucky28shotresult";

    public static string UpdateResource = "updateResource";
}
