/*
 * Holds the reply code HttpManager treats as success and the key appended before hashing.
 */
namespace Assets.Scripts.Manager
{
    public class GameEnum
    {
        public const int Errorcode = 200;//成功错误码
        public const string Md5Key = "YOUR_MD5_KEY";//md5密钥  
    }
}
