/// <summary>
/// Resource paths for the 8-ball turn, first-break, foul and ball-group prompt images, held as
/// static strings for other code to load.
/// </summary>
public class CommonURL
{
    public CommonURL()
	{
	}

    /// <summary>
    /// These are mutable static fields, not const, so a reassignment is seen by every later reader.
    /// </summary>
    public static string YouTurn = "Textures/ui/8ball/20160307";
    public static string YouFirst = "Textures/ui/8ball/ui_nixiankaiqiu";
    public static string OtherFirst = "Textures/ui/8ball/ui_duishouxiankaiqiu";
    public static string TimeOutChange = "Textures/ui/8ball/ui_caozuochaoshi";
    public static string FanguiChange = "Textures/ui/8ball/ui_jiqiufangui";
    public static string NormalChange = "Textures/ui/8ball/ui_zhengchangjiqiu";
    public static string ColorBall = "Textures/ui/8ball/ui_daqiutishi1";
    public static string FullBall = "Textures/ui/8ball/ui_daqiutishi2";
}
