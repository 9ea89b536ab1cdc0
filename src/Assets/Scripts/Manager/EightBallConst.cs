/*
 * String keys for four eight-ball game modes; each value is the same as its constant's name.
 */
namespace Assets.Scripts.Manager
{
    public class EightBallConst
    {
        public const string EightBallCommonMode = "EightBallCommonMode";//普通8球模式
        public const string EightBallSeniorMode = "EightBallSeniorMode";//高级8球模式
        public const string EightBallAllInMode = "EightBallAllInMode";//全押8球模式
        public const string EightBallMasterMode = "EightBallMasterMode";//大师8球模式
    }
}
