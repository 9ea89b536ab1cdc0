/*
 * Static connection settings shared by the client: ids, session strings, room target values and
 * the login host. HttpIp reads GAME_LOGIN_HOST first, then falls back to one built-in host on
 * Android, iPhone and Windows players and another on every other platform, including the editor.
 */
using System;
using UnityEngine;
using resourcemessage;


namespace Assets.Scripts.DB
{
    public class ServerConnectDb
    {
        //通用

        public static int Pid = 1;
        public static string Web = string.Empty;
        public static string Notice = string.Empty;
        public static string Uid = string.Empty;
        public static string Version = "10000";
        public static string Session = string.Empty;

        public static string HttpIp
        {
            get {

                if(Application.platform == RuntimePlatform.Android||Application.platform == RuntimePlatform.IPhonePlayer|| Application.platform == RuntimePlatform.WindowsPlayer)
                {
                    return Environment.GetEnvironmentVariable("GAME_LOGIN_HOST") ?? "203.0.113.10:10000"; //线上
                }
                else{
                    return Environment.GetEnvironmentVariable("GAME_LOGIN_HOST") ?? "192.168.0.200:88";//内网测试
                }
            } 
        }

        /// <summary>
        /// Built once when the class is first initialised, so a later change to the environment
        /// variable does not change this URL.
        /// </summary>
        public static string HttpUrl ="http://" + HttpIp + "/loginserver/ball/login.php";

        public static int RoomID = 0;

        public static int DstFE = 0;

        public static int DstID = 0;
    }
}
