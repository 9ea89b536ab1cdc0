/*
 * Static helpers. They load and instantiate prefabs from Resources, compute an MD5 hex digest of a
 * string, and convert between Unix-epoch seconds and local DateTime. They also format a second
 * count as text and clear the editor console through reflection.
 */
using System;

using UnityEngine;
using System.Reflection;
using System.Security.Cryptography;


public class Utils
{
    public interface IUpdata
    {
        void Updata();
    }
    public Utils()
    {
    }


    public static GameObject GetPreByUrl(string url, Vector3 v3, Quaternion q)  //通过地址获取预设
    {
        // Backslashes become forward slashes and the first "Resources/" text is cut out. For
        // example, Assets\Resources\UI\Btn becomes Assets/UI/Btn.
        url = url.Replace("\\", "/");
        if (url.Contains("Resources/"))
        {
            url = url.Replace("Resources/", string.Empty);
        }

        try
        {
            return GameObject.Instantiate(Load(url), v3, q) as GameObject;
        }
        catch (Exception ex)
        {
            // Any failure, including a null result from Load, is rethrown with the path appended.
            throw new Exception(ex + "预设地址错误：" + url);
        }
    }

    public static UnityEngine.Object Load(string url) //加载预设
    {
        return Resources.Load(url);
    }




	public static string GetMd5(string url)  //得到文件名md5
	{
		string md5 = string.Empty;
		MD5 md5scode = new MD5CryptoServiceProvider();
		byte[] md5buffer=System.Text.Encoding.UTF8.GetBytes(url);
		// Each hash byte becomes two lowercase hex digits, giving a 32-character string.
		byte[] buffer=md5scode.ComputeHash(md5buffer);
		foreach(var c in buffer)
		{
            md5 += c.ToString("x2");
		}
		return md5;
	}

		
	//获得时间
	public static string getTime(string _time) 
	{
		
		string lcTime = _time;
		DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
		// Appending seven zeros turns seconds into 100-nanosecond ticks. For example, "60" becomes
		// 600000000 ticks, one minute, added to the Unix epoch in local time.
		long lTime = long.Parse(lcTime + "0000000");
		TimeSpan toNow = new TimeSpan(lTime);
		DateTime targetDt = startTime.Add(toNow);
		string All = targetDt.ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture);
		// Written month/day/year whatever the machine's culture, then reordered into year-month-day.
		string[] b = All.Split('/');
		// Month and day keep no leading zero after the reordering.
		string time = b[2] + "-" + b[0] + "-" + b[1];
		return time;
	}
	
	
	/// <summary>
	/// This method and ConvertDateTimeInt are inverses, both measured from the Unix epoch converted
	/// to the machine's local time.
	/// </summary>
	public static DateTime ConvertIntDateTime(double d)
	{
		DateTime time = DateTime.MinValue;
		time = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddSeconds(d);
		return time;
	}  
    
    public static double ConvertDateTimeInt(DateTime time)
    {
		double intResult = 0;
		DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
		intResult = (time - startTime).TotalSeconds;
		return intResult;
    }
    
    
    
    
	//秒数-->转换成字符串
	public static string GetTimeByType(int s, string type ="0:0:-")
	{
		// For 3725 seconds: hour 1, minute 2, second 5. The default format gives "01:02", and
		// "-:0:0" gives "02:05". Hours are not capped at 24.
		float hour_f = Convert.ToInt32(Mathf.Floor(s / (60 * 60)));
		float minute_f = Convert.ToInt32(Mathf.Floor((s - hour_f * 60 * 60) / 60));
		int second_i = (int)(s - hour_f * 60 * 60 - minute_f * 60);
		string hour = hour_f.ToString();
		string minute = minute_f.ToString();
		string second = second_i.ToString();
		if (hour_f < 10)
		{
			// Only the "0小时0分钟" format leaves hours and minutes unpadded. "0时0分" pads minutes but
			// turns the hour back into a plain number.
			if (type == "0小时0分钟")
			{
				hour = hour_f.ToString();
			}
			else
			{
				hour = "0" + hour_f.ToString();
			}
		}
		if (minute_f < 10)
		{
			if (type == "0小时0分钟")
			{
				minute = minute_f.ToString();
			}
			else
			{
				minute = "0" + minute_f.ToString();
			}
		}
		if (second_i < 10)
		{
			second = "0" +second_i.ToString();
		}
		string S = string.Empty;
		if (type == "0:0:0")
		{
			S = hour + ":" + minute + ":" + second;
		}
		else if (type == "-:0:0")
		{
			S = minute + ":" + second;
		}
		else if (type == "0:0:-")
		{
			S = hour + ":" + minute;
		}
		else if (type == "0时0分")
		{
			S = Convert.ToInt32(hour) + "小时" + minute + "分钟";
		}
		else if (type == "0小时0分钟") 
		{
			S = hour + "小时" + minute + "分钟";
		}


		// An unrecognised type returns an empty string.
		return S;
	}



	public static void ConsoleClear()
	{
		// This works only in the Unity Editor, where UnityEditor.dll is loaded; elsewhere
		// Type.GetType returns null.
		Type log = Type.GetType("UnityEditorInternal.LogEntries,UnityEditor.dll");
		MethodInfo clearconsolemethod = log.GetMethod("Clear", BindingFlags.Static | BindingFlags.Public);
		clearconsolemethod.Invoke(null, null);
	}
}
